/*
 * Gives a read-only view over a native sequence of milSize values. Count asks the native side for
 * the size on each read, and the indexer wraps each element pointer in a new milSize that does not
 * own it, so disposing an element leaves the native data in place.
 */
using System;
using System.Runtime.InteropServices;

public class vecSize : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vecSize(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vecSize obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vecSize() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_vecSize(swigCPtr);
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

  public milSize this[int index]  {
    get {
      return getitem(index);
    }
  }

  private uint size() {
    uint ret = milpcPINVOKE.vecSize_size(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A native error recorded during the lookup is thrown after the call instead of returning the
  /// wrapper.
  /// </summary>
  private milSize getitem(int index) {
    milSize ret = new milSize(milpcPINVOKE.vecSize_getitem(swigCPtr, index), false);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
