/*
 * Gives read-only access to a native sequence of ints, whose size arrives as an unsigned count
 * that is cast to int for Count. Elements are returned by value, so no wrapper object or ownership
 * is involved.
 */
using System;
using System.Runtime.InteropServices;

public class vecInt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vecInt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vecInt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vecInt() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_vecInt(swigCPtr);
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

  public int this[int index]  {
    get {
      return getitem(index);
    }
  }

  private uint size() {
    uint ret = milpcPINVOKE.vecInt_size(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Checks for an exception recorded by the native lookup and throws it instead of returning the
  /// value read.
  /// </summary>
  private int getitem(int index) {
    int ret = milpcPINVOKE.vecInt_getitem(swigCPtr, index);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
