/*
 * Holds a native face-parameter object and sets its values through SetParams overloads that take
 * from zero to five arguments: three ints, then two floats. Each overload calls its own native
 * entry. None of them passes a value for the parameters it leaves out, so what those become is up
 * to that entry. Lifetime follows the same Dispose pattern as the other wrappers.
 */
using System;
using System.Runtime.InteropServices;

public class tellalorFaceParams : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal tellalorFaceParams(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(tellalorFaceParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tellalorFaceParams() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_tellalorFaceParams(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Every overload passes swigCPtr, so calling one after Dispose sends a zero handle.
  /// </summary>
  public void SetParams(int arg0, int arg1, int arg2, float arg3, float arg4) {
    milpcPINVOKE.tellalorFaceParams_SetParams__SWIG_0(swigCPtr, arg0, arg1, arg2, arg3, arg4);
  }

  public void SetParams(int arg0, int arg1, int arg2, float arg3) {
    milpcPINVOKE.tellalorFaceParams_SetParams__SWIG_1(swigCPtr, arg0, arg1, arg2, arg3);
  }

  public void SetParams(int arg0, int arg1, int arg2) {
    milpcPINVOKE.tellalorFaceParams_SetParams__SWIG_2(swigCPtr, arg0, arg1, arg2);
  }

  public void SetParams(int arg0, int arg1) {
    milpcPINVOKE.tellalorFaceParams_SetParams__SWIG_3(swigCPtr, arg0, arg1);
  }

  public void SetParams(int arg0) {
    milpcPINVOKE.tellalorFaceParams_SetParams__SWIG_4(swigCPtr, arg0);
  }

  public void SetParams() {
    milpcPINVOKE.tellalorFaceParams_SetParams__SWIG_5(swigCPtr);
  }

}
