/*
 * Exposes a native marker-event record through two getters. TopFace is an int read on each access.
 * CubeIndexNearEvent is a non-owning vecInt wrapper, or null for a zero pointer. Lifetime follows
 * the same Dispose pattern as the other wrappers.
 */
using System;
using System.Runtime.InteropServices;

public class tellalorMarkerEvents : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal tellalorMarkerEvents(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(tellalorMarkerEvents obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer only runs Dispose, and since Dispose suppresses finalization, an object disposed
  /// explicitly is not finalized again.
  /// </summary>
  ~tellalorMarkerEvents() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_tellalorMarkerEvents(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int TopFace {
    get {
      int ret = milpcPINVOKE.tellalorMarkerEvents_TopFace_get(swigCPtr);
      return ret;
    } 
  }

  public vecInt CubeIndexNearEvent {
    get {
      IntPtr cPtr = milpcPINVOKE.tellalorMarkerEvents_CubeIndexNearEvent_get(swigCPtr);
      vecInt ret = (cPtr == IntPtr.Zero) ? null : new vecInt(cPtr, false);
      return ret;
    } 
  }

}
