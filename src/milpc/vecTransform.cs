/*
 * Gives a read-only view over a native sequence of milTransform values. Count re-queries the
 * native size each time, and each index read wraps the element pointer in a new milTransform
 * created without ownership, so disposing it never deletes native data.
 */
using System;
using System.Runtime.InteropServices;

public class vecTransform : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vecTransform(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vecTransform obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vecTransform() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_vecTransform(swigCPtr);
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

  public milTransform this[int index]  {
    get {
      return getitem(index);
    }
  }

  private uint size() {
    uint ret = milpcPINVOKE.vecTransform_size(swigCPtr);
    return ret;
  }

  /// <summary>
  /// If the native lookup leaves a pending exception, it is thrown here and the wrapper just built
  /// is discarded.
  /// </summary>
  private milTransform getitem(int index) {
    milTransform ret = new milTransform(milpcPINVOKE.vecTransform_getitem(swigCPtr, index), false);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
