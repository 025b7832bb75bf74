/*
 * Wraps a native float array held by a pointer: the indexer forwards reads and writes to native
 * calls with no bounds check on this side, and Dispose frees the native array only when this
 * wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

public class ArrFlt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ArrFlt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ArrFlt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ArrFlt() {
    Dispose();
  }

  /// <summary>
  /// A second call finds the handle already zero and frees nothing; the ownership flag is cleared
  /// before the native delete, so this method never deletes the same array twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_ArrFlt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public float this[int index] {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  public float getitem(int index) {
    float ret = milpcPINVOKE.ArrFlt_getitem(swigCPtr, index);
    return ret;
  }

  public void setitem(int index, float value) {
    milpcPINVOKE.ArrFlt_setitem(swigCPtr, index, value);
  }

}
