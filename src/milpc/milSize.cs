/*
 * Read-only wrapper over a native size: Width and Height are fetched on each access, and this type
 * has no public constructor, so instances come only from internal code that supplies a pointer and
 * an ownership flag.
 */
using System;
using System.Runtime.InteropServices;

public class milSize : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal milSize(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(milSize obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~milSize() {
    Dispose();
  }

  /// <summary>
  /// When owned, the native size is freed exactly once, because the flag is cleared before the
  /// delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_milSize(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Width {
    get {
      int ret = milpcPINVOKE.milSize_Width_get(swigCPtr);
      return ret;
    } 
  }

  public int Height {
    get {
      int ret = milpcPINVOKE.milSize_Height_get(swigCPtr);
      return ret;
    } 
  }

}
