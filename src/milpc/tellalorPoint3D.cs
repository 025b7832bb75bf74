/*
 * Exposes a native three-component point through X, Y and Z properties that read and write the
 * native fields on each access, with nothing cached in managed code. Dispose deletes the native
 * point only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

public class tellalorPoint3D : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal tellalorPoint3D(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef ties the wrapper to the pointer, so the garbage collector keeps this object, and
    // its finalizer, from running while a native call is using the handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(tellalorPoint3D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tellalorPoint3D() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_tellalorPoint3D(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double X {
    set {
      milpcPINVOKE.tellalorPoint3D_X_set(swigCPtr, value);
    } 
    get {
      double ret = milpcPINVOKE.tellalorPoint3D_X_get(swigCPtr);
      return ret;
    } 
  }

  public double Y {
    set {
      milpcPINVOKE.tellalorPoint3D_Y_set(swigCPtr, value);
    } 
    get {
      double ret = milpcPINVOKE.tellalorPoint3D_Y_get(swigCPtr);
      return ret;
    } 
  }

  public double Z {
    set {
      milpcPINVOKE.tellalorPoint3D_Z_set(swigCPtr, value);
    } 
    get {
      double ret = milpcPINVOKE.tellalorPoint3D_Z_get(swigCPtr);
      return ret;
    } 
  }

}
