/*
 * Wraps a native face result and reads a found flag, a 3D position, a rotation and a list of 3D
 * points through getters. Each object getter builds a new wrapper around the returned pointer with
 * ownership off, so disposing that wrapper never frees the result's inner data. A zero pointer
 * yields null instead of a wrapper.
 */
using System;
using System.Runtime.InteropServices;

public class tellalorFace3DResult : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal tellalorFace3DResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(tellalorFace3DResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tellalorFace3DResult() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Ownership is cleared before the delete call, so a later Dispose or the finalizer finds
          // the flag false and skips the delete.
          milpcPINVOKE.delete_tellalorFace3DResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public bool Found {
    get {
      bool ret = milpcPINVOKE.tellalorFace3DResult_Found_get(swigCPtr);
      return ret;
    } 
  }

  public tellalorPoint3D Pos {
    get {
      IntPtr cPtr = milpcPINVOKE.tellalorFace3DResult_Pos_get(swigCPtr);
      tellalorPoint3D ret = (cPtr == IntPtr.Zero) ? null : new tellalorPoint3D(cPtr, false);
      return ret;
    } 
  }

  public tellalorQuat Rot {
    get {
      IntPtr cPtr = milpcPINVOKE.tellalorFace3DResult_Rot_get(swigCPtr);
      tellalorQuat ret = (cPtr == IntPtr.Zero) ? null : new tellalorQuat(cPtr, false);
      return ret;
    } 
  }

  public vecPt3D Face3DPts {
    get {
      IntPtr cPtr = milpcPINVOKE.tellalorFace3DResult_Face3DPts_get(swigCPtr);
      vecPt3D ret = (cPtr == IntPtr.Zero) ? null : new vecPt3D(cPtr, false);
      return ret;
    } 
  }

}
