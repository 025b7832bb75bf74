/*
 * Wraps a native sequence of strings that can be created from managed code and grown with Add,
 * with Count reporting the native size. This class has no way to read elements back.
 */
using System;
using System.Runtime.InteropServices;

public class vecString : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vecString(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vecString obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vecString() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_vecString(swigCPtr);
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

  /// <summary>
  /// Throws any exception the native append recorded.
  /// </summary>
  public void Add(string x) {
    milpcPINVOKE.vecString_Add(swigCPtr, x);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = milpcPINVOKE.vecString_size(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Creates a new native sequence and takes ownership of it, so Dispose or the finalizer deletes
  /// it.
  /// </summary>
  public vecString() : this(milpcPINVOKE.new_vecString__SWIG_0(), true) {
  }

}
