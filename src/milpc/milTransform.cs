/*
 * Wraps a native transform exposing Pos as a tellalorPoint3D and Rot as a tellalorQuat, both
 * returned as non-owning wrappers built on each access.
 */
using System;
using System.Runtime.InteropServices;

public class milTransform : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// There is no public constructor; milTrackResult.FrameT builds one with ownership false, so
  /// Dispose on that instance frees nothing.
  /// </summary>
  internal milTransform(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(milTransform obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~milTransform() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_milTransform(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public tellalorPoint3D Pos {
    get {
      IntPtr cPtr = milpcPINVOKE.milTransform_Pos_get(swigCPtr);
      tellalorPoint3D ret = (cPtr == IntPtr.Zero) ? null : new tellalorPoint3D(cPtr, false);
      return ret;
    } 
  }

  public tellalorQuat Rot {
    get {
      IntPtr cPtr = milpcPINVOKE.milTransform_Rot_get(swigCPtr);
      tellalorQuat ret = (cPtr == IntPtr.Zero) ? null : new tellalorQuat(cPtr, false);
      return ret;
    } 
  }

}
