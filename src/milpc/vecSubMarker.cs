/*
 * Wraps a native sub-marker sequence with no element access. The public constructor creates a new
 * native sequence owned by this wrapper, which Dispose or finalization then deletes; instances
 * built from an existing pointer without ownership only drop their handle.
 */
using System;
using System.Runtime.InteropServices;

public class vecSubMarker : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vecSubMarker(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vecSubMarker obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vecSubMarker() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_vecSubMarker(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public vecSubMarker() : this(milpcPINVOKE.new_vecSubMarker__SWIG_0(), true) {
  }

}
