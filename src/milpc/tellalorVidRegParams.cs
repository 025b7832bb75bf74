/*
 * Wraps native video-region parameters whose only operation besides disposal is
 * SetParamTrackMotion2, offered as seven overloads taking from six arguments down to none. Each
 * overload calls its own native entry point, so supplying fewer arguments relies on defaults
 * chosen on the native side rather than in this class.
 */
using System;
using System.Runtime.InteropServices;

public class tellalorVidRegParams : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal tellalorVidRegParams(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(tellalorVidRegParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tellalorVidRegParams() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_tellalorVidRegParams(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The argument order is fixed as an int, two doubles, then three ints. Shorter overloads drop
  /// arguments from the end; for example, the three-argument form supplies only the int and both
  /// doubles.
  /// </summary>
  public void SetParamTrackMotion2(int arg0, double arg1, double arg2, int arg3, int arg4, int arg5) {
    milpcPINVOKE.tellalorVidRegParams_SetParamTrackMotion2__SWIG_0(swigCPtr, arg0, arg1, arg2, arg3, arg4, arg5);
  }

  public void SetParamTrackMotion2(int arg0, double arg1, double arg2, int arg3, int arg4) {
    milpcPINVOKE.tellalorVidRegParams_SetParamTrackMotion2__SWIG_1(swigCPtr, arg0, arg1, arg2, arg3, arg4);
  }

  public void SetParamTrackMotion2(int arg0, double arg1, double arg2, int arg3) {
    milpcPINVOKE.tellalorVidRegParams_SetParamTrackMotion2__SWIG_2(swigCPtr, arg0, arg1, arg2, arg3);
  }

  public void SetParamTrackMotion2(int arg0, double arg1, double arg2) {
    milpcPINVOKE.tellalorVidRegParams_SetParamTrackMotion2__SWIG_3(swigCPtr, arg0, arg1, arg2);
  }

  public void SetParamTrackMotion2(int arg0, double arg1) {
    milpcPINVOKE.tellalorVidRegParams_SetParamTrackMotion2__SWIG_4(swigCPtr, arg0, arg1);
  }

  public void SetParamTrackMotion2(int arg0) {
    milpcPINVOKE.tellalorVidRegParams_SetParamTrackMotion2__SWIG_5(swigCPtr, arg0);
  }

  /// <summary>
  /// With no arguments, every value comes from the native defaults.
  /// </summary>
  public void SetParamTrackMotion2() {
    milpcPINVOKE.tellalorVidRegParams_SetParamTrackMotion2__SWIG_6(swigCPtr);
  }

}
