/*
 * Gives read-only access to a native sequence of floats. Count and the indexer each make one
 * native call per use with nothing cached, so reading Count once and then N items costs N plus one
 * calls.
 */
using System;
using System.Runtime.InteropServices;

public class vecFlt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vecFlt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vecFlt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vecFlt() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_vecFlt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  public float this[int index]  {
    get {
      return getitem(index);
    }
  }

  private uint size() {
    uint ret = milpcPINVOKE.vecFlt_size(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Native errors surface by checking the pending-exception slot right after the call and throwing
  /// before the value is returned.
  /// </summary>
  private float getitem(int index) {
    float ret = milpcPINVOKE.vecFlt_getitem(swigCPtr, index);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
