/*
 * Gives a read-only view over a native sequence of 3D points. Count queries the native size on
 * each access, and each index read returns a fresh tellalorPoint3D that does not own its point, so
 * its X, Y and Z setters write through to native memory and disposing it frees nothing.
 */
using System;
using System.Runtime.InteropServices;

public class vecPt3D : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vecPt3D(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vecPt3D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vecPt3D() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_vecPt3D(swigCPtr);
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

  public tellalorPoint3D this[int index]  {
    get {
      return getitem(index);
    }
  }

  private uint size() {
    uint ret = milpcPINVOKE.vecPt3D_size(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Any exception recorded by the native lookup is thrown here, after the wrapper has been built.
  /// </summary>
  private tellalorPoint3D getitem(int index) {
    tellalorPoint3D ret = new tellalorPoint3D(milpcPINVOKE.vecPt3D_getitem(swigCPtr, index), false);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
