/*
 * Gives a read-only view over a native sequence of 2D points. Each index read returns a new
 * tellalorPoint2D that does not own its native point, so setting x or y on it writes through that
 * pointer, and disposing it deletes nothing.
 */
using System;
using System.Runtime.InteropServices;

public class vecPt2D : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vecPt2D(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vecPt2D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vecPt2D() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_vecPt2D(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  public tellalorPoint2D this[int index]  {
    get {
      return getitem(index);
    }
  }

  private uint size() {
    uint ret = milpcPINVOKE.vecPt2D_size(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The wrapper is built before the check for a native exception; if one is pending, it is thrown
  /// and the wrapper is discarded.
  /// </summary>
  private tellalorPoint2D getitem(int index) {
    tellalorPoint2D ret = new tellalorPoint2D(milpcPINVOKE.vecPt2D_getitem(swigCPtr, index), false);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
