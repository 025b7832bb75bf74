/*
 * Presents a native four-component quaternion as the read-only doubles r, i, j and k, each read
 * straight from the native object; there are no setters on the managed side. Dispose deletes the
 * native object only when this wrapper owns it, then clears the handle so repeat calls do nothing
 * native.
 */
using System;
using System.Runtime.InteropServices;

public class tellalorQuat : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal tellalorQuat(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, and that is what native calls receive when null is
  /// passed.
  /// </summary>
  internal static HandleRef getCPtr(tellalorQuat obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tellalorQuat() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_tellalorQuat(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double r {
    get {
      double ret = milpcPINVOKE.tellalorQuat_r_get(swigCPtr);
      return ret;
    } 
  }

  public double i {
    get {
      double ret = milpcPINVOKE.tellalorQuat_i_get(swigCPtr);
      return ret;
    } 
  }

  public double j {
    get {
      double ret = milpcPINVOKE.tellalorQuat_j_get(swigCPtr);
      return ret;
    } 
  }

  public double k {
    get {
      double ret = milpcPINVOKE.tellalorQuat_k_get(swigCPtr);
      return ret;
    } 
  }

}
