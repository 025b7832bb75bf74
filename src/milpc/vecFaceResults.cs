/*
 * Gives read-only access to a native sequence of face results. Count asks the native side for its
 * size each time, and the indexer wraps the element pointer in a new non-owning
 * tellalorFaceResult. Disposing an element never frees it; only an owning vector wrapper deletes
 * the native sequence.
 */
using System;
using System.Runtime.InteropServices;

public class vecFaceResults : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vecFaceResults(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vecFaceResults obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vecFaceResults() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_vecFaceResults(swigCPtr);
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

  public tellalorFaceResult this[int index]  {
    get {
      return getitem(index);
    }
  }

  private uint size() {
    uint ret = milpcPINVOKE.vecFaceResults_size(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The wrapper is built first; if the native lookup then records an exception, that exception is
  /// thrown here and the wrapper is discarded.
  /// </summary>
  private tellalorFaceResult getitem(int index) {
    tellalorFaceResult ret = new tellalorFaceResult(milpcPINVOKE.vecFaceResults_getitem(swigCPtr, index), false);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
