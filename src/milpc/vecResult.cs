/*
 * Wraps a native sequence of tracking results with Count, Capacity and a read-only indexer that
 * returns non-owning milTrackResult wrappers. Reading Capacity returns the native capacity;
 * setting it reserves space natively after checking that the new value is not below the current
 * size.
 */
using System;
using System.Runtime.InteropServices;

public class vecResult : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vecResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vecResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vecResult() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_vecResult(swigCPtr);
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

  public int Capacity {
    get {
      return (int)capacity();
    }
    // The int value is compared with the unsigned size as a long, so negative values also throw.
    // For example, with 5 items, setting 3 throws and setting 10 calls reserve(10).
    set {
      if (value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  public milTrackResult this[int index]  {
    get {
      return getitem(index);
    }
  }

  private uint size() {
    uint ret = milpcPINVOKE.vecResult_size(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = milpcPINVOKE.vecResult_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    milpcPINVOKE.vecResult_reserve(swigCPtr, n);
  }

  /// <summary>
  /// Any pending native exception is rethrown here instead of returning the wrapper.
  /// </summary>
  private milTrackResult getitem(int index) {
    milTrackResult ret = new milTrackResult(milpcPINVOKE.vecResult_getitem(swigCPtr, index), false);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
