/*
 * Exposes a native record of an activated video region as three read-only integers (a sequence
 * index, a region index and a direction value), each read from the native object on every access.
 * Elements handed out by vecVidActivatedRegion are non-owning, so disposing them leaves the native
 * record in place.
 */
using System;
using System.Runtime.InteropServices;

public class tellalorVidActivatedRegion : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal tellalorVidActivatedRegion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(tellalorVidActivatedRegion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tellalorVidActivatedRegion() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_tellalorVidActivatedRegion(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int SequenceIdx {
    get {
      int ret = milpcPINVOKE.tellalorVidActivatedRegion_SequenceIdx_get(swigCPtr);
      return ret;
    } 
  }

  public int RegionIdx {
    get {
      int ret = milpcPINVOKE.tellalorVidActivatedRegion_RegionIdx_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Returned as the raw native int, with no mapping to named directions here.
  /// </summary>
  public int Dir {
    get {
      int ret = milpcPINVOKE.tellalorVidActivatedRegion_Dir_get(swigCPtr);
      return ret;
    } 
  }

}
