/*
 * Wraps a native CalibTransform whose Data field is a float array; the public constructor creates
 * and owns a new native object, while instances made by internal code may be given a pointer they
 * do not own.
 */
using System;
using System.Runtime.InteropServices;

public class CalibTransform : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CalibTransform(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CalibTransform obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CalibTransform() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_CalibTransform(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ArrFlt Data {
    set {
      milpcPINVOKE.CalibTransform_Data_set(swigCPtr, ArrFlt.getCPtr(value));
    } 
    get {
      IntPtr cPtr = milpcPINVOKE.CalibTransform_Data_get(swigCPtr);
      // The returned ArrFlt does not own its pointer, so disposing it frees nothing; a zero
      // pointer gives null, and every read builds a new wrapper.
      ArrFlt ret = (cPtr == IntPtr.Zero) ? null : new ArrFlt(cPtr, false);
      return ret;
    } 
  }

  public CalibTransform() : this(milpcPINVOKE.new_CalibTransform(), true) {
  }

}
