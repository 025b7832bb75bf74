/*
 * Read-only view of one native face result: an int ID, an int size, and a 2D and a 3D position.
 * The int fields come back by value. Each position getter wraps a fresh non-owning object around
 * the returned pointer, or gives null for a zero pointer, so two reads give two distinct wrappers.
 */
using System;
using System.Runtime.InteropServices;

public class tellalorFaceResult : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; the getters in these wrappers
  /// pass false, so objects handed out that way are never deleted from C#.
  /// </summary>
  internal tellalorFaceResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(tellalorFaceResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tellalorFaceResult() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_tellalorFaceResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int ID {
    get {
      int ret = milpcPINVOKE.tellalorFaceResult_ID_get(swigCPtr);
      return ret;
    } 
  }

  public tellalorPoint2D Pos {
    get {
      IntPtr cPtr = milpcPINVOKE.tellalorFaceResult_Pos_get(swigCPtr);
      tellalorPoint2D ret = (cPtr == IntPtr.Zero) ? null : new tellalorPoint2D(cPtr, false);
      return ret;
    } 
  }

  public tellalorPoint3D Pos3D {
    get {
      IntPtr cPtr = milpcPINVOKE.tellalorFaceResult_Pos3D_get(swigCPtr);
      tellalorPoint3D ret = (cPtr == IntPtr.Zero) ? null : new tellalorPoint3D(cPtr, false);
      return ret;
    } 
  }

  public int Size {
    get {
      int ret = milpcPINVOKE.tellalorFaceResult_Size_get(swigCPtr);
      return ret;
    } 
  }

}
