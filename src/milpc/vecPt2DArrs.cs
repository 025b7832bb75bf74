/*
 * Holds a handle to a native collection of 2D point arrays and provides no element access. Its
 * only behavior is lifetime control: it deletes the native collection on Dispose or finalization
 * when this wrapper owns it, and otherwise only clears the handle.
 */
using System;
using System.Runtime.InteropServices;

public class vecPt2DArrs : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vecPt2DArrs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vecPt2DArrs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vecPt2DArrs() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_vecPt2DArrs(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}
