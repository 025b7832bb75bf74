/*
 * Exposes a native two-component point through x and y properties whose getters and setters read
 * and write the native fields directly, so a change is seen by any other wrapper over the same
 * pointer. Instances made with ownership delete the native point on Dispose or finalization; the
 * others only drop the handle.
 */
using System;
using System.Runtime.InteropServices;

public class tellalorPoint2D : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal tellalorPoint2D(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(tellalorPoint2D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tellalorPoint2D() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_tellalorPoint2D(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double x {
    set {
      milpcPINVOKE.tellalorPoint2D_x_set(swigCPtr, value);
    } 
    get {
      double ret = milpcPINVOKE.tellalorPoint2D_x_get(swigCPtr);
      return ret;
    } 
  }

  public double y {
    set {
      milpcPINVOKE.tellalorPoint2D_y_set(swigCPtr, value);
    } 
    get {
      double ret = milpcPINVOKE.tellalorPoint2D_y_get(swigCPtr);
      return ret;
    } 
  }

}
