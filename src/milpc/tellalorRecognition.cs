/*
 * Controls a native recognition object: it loads a marker from a string argument, clears it, and
 * sets an aim point from two integers, each forwarded directly to the native side.
 */
using System;
using System.Runtime.InteropServices;

public class tellalorRecognition : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal tellalorRecognition(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(tellalorRecognition obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tellalorRecognition() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_tellalorRecognition(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns the native result, but if the native call recorded an exception, that exception is
  /// thrown here as a managed exception instead.
  /// </summary>
  public bool loadMarker(string arg0) {
    bool ret = milpcPINVOKE.tellalorRecognition_loadMarker(swigCPtr, arg0);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void clearMarker() {
    milpcPINVOKE.tellalorRecognition_clearMarker(swigCPtr);
  }

  public void setAim(int arg0, int arg1) {
    milpcPINVOKE.tellalorRecognition_setAim(swigCPtr, arg0, arg1);
  }

}
