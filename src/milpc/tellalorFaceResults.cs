/*
 * Wraps a native collection of face results. Its single getter returns the inner results vector as
 * a new non-owning vecFaceResults, or null when the pointer is zero.
 */
using System;
using System.Runtime.InteropServices;

public class tellalorFaceResults : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal tellalorFaceResults(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a native call taking it receives a null pointer
  /// instead of C# throwing.
  /// </summary>
  internal static HandleRef getCPtr(tellalorFaceResults obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tellalorFaceResults() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_tellalorFaceResults(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public vecFaceResults Results {
    get {
      IntPtr cPtr = milpcPINVOKE.tellalorFaceResults_Results_get(swigCPtr);
      vecFaceResults ret = (cPtr == IntPtr.Zero) ? null : new vecFaceResults(cPtr, false);
      return ret;
    } 
  }

}
