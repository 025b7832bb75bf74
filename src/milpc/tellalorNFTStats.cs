/*
 * Wraps a native statistics object behind a handle and exposes three read-only floats, each
 * fetched from the native side on every read rather than cached. The wrapper deletes the native
 * object on Dispose or finalization only when it was created as the owner.
 */
using System;
using System.Runtime.InteropServices;

public class tellalorNFTStats : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal tellalorNFTStats(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(tellalorNFTStats obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tellalorNFTStats() {
    Dispose();
  }

  /// <summary>
  /// In effect this runs only once: the handle is reset to zero afterwards, so later calls skip the
  /// native delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_tellalorNFTStats(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public float Matches {
    get {
      float ret = milpcPINVOKE.tellalorNFTStats_Matches_get(swigCPtr);
      return ret;
    } 
  }

  public float Coverage {
    get {
      float ret = milpcPINVOKE.tellalorNFTStats_Coverage_get(swigCPtr);
      return ret;
    } 
  }

  public float Overall {
    get {
      float ret = milpcPINVOKE.tellalorNFTStats_Overall_get(swigCPtr);
      return ret;
    } 
  }

}
