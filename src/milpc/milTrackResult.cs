/*
 * Read-only view of one native tracking result. Flags and indices come back by value; transform,
 * size, corner, event and finger-position members come back as new non-owning wrappers built on
 * each access, or null when the native pointer is zero, so disposing them never frees the result's
 * memory.
 */
using System;
using System.Runtime.InteropServices;

public class milTrackResult : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Only internal code builds these; the pointer and whether Dispose should free it are fixed here
  /// for the wrapper's life.
  /// </summary>
  internal milTrackResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(milTrackResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~milTrackResult() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_milTrackResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each flag read is a separate native call, so reading FoundFlag twice can give different values
  /// if native code changes the field in between.
  /// </summary>
  public bool FoundFlag {
    get {
      bool ret = milpcPINVOKE.milTrackResult_FoundFlag_get(swigCPtr);
      return ret;
    } 
  }

  public bool FingerActivatedFlag {
    get {
      bool ret = milpcPINVOKE.milTrackResult_FingerActivatedFlag_get(swigCPtr);
      return ret;
    } 
  }

  public bool FoundColFlag {
    get {
      bool ret = milpcPINVOKE.milTrackResult_FoundColFlag_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Each read allocates a fresh milTransform around the native pointer, so two reads compared by
  /// reference are never equal even when the pointer is.
  /// </summary>
  public milTransform FrameT {
    get {
      IntPtr cPtr = milpcPINVOKE.milTrackResult_FrameT_get(swigCPtr);
      milTransform ret = (cPtr == IntPtr.Zero) ? null : new milTransform(cPtr, false);
      return ret;
    } 
  }

  public vecTransform MarkerT {
    get {
      IntPtr cPtr = milpcPINVOKE.milTrackResult_MarkerT_get(swigCPtr);
      vecTransform ret = (cPtr == IntPtr.Zero) ? null : new vecTransform(cPtr, false);
      return ret;
    } 
  }

  public vecSize MarkerSize {
    get {
      IntPtr cPtr = milpcPINVOKE.milTrackResult_MarkerSize_get(swigCPtr);
      vecSize ret = (cPtr == IntPtr.Zero) ? null : new vecSize(cPtr, false);
      return ret;
    } 
  }

  public vecPt2D Corners {
    get {
      IntPtr cPtr = milpcPINVOKE.milTrackResult_Corners_get(swigCPtr);
      vecPt2D ret = (cPtr == IntPtr.Zero) ? null : new vecPt2D(cPtr, false);
      return ret;
    } 
  }

  public tellalorMarkerEvents MarkerEvents {
    get {
      IntPtr cPtr = milpcPINVOKE.milTrackResult_MarkerEvents_get(swigCPtr);
      tellalorMarkerEvents ret = (cPtr == IntPtr.Zero) ? null : new tellalorMarkerEvents(cPtr, false);
      return ret;
    } 
  }

  public tellalorPoint2D FingerPos {
    get {
      IntPtr cPtr = milpcPINVOKE.milTrackResult_FingerPos_get(swigCPtr);
      tellalorPoint2D ret = (cPtr == IntPtr.Zero) ? null : new tellalorPoint2D(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// FingerRegionIdx and PageIdx are plain ints read straight from the native fields on every
  /// access.
  /// </summary>
  public int FingerRegionIdx {
    get {
      int ret = milpcPINVOKE.milTrackResult_FingerRegionIdx_get(swigCPtr);
      return ret;
    } 
  }

  public int PageIdx {
    get {
      int ret = milpcPINVOKE.milTrackResult_PageIdx_get(swigCPtr);
      return ret;
    } 
  }

}
