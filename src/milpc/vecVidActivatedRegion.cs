/*
 * Gives a read-only view over a native sequence of activated video regions. Count reads the native
 * size on each access, and the indexer returns a new tellalorVidActivatedRegion without ownership.
 * That element's SequenceIdx, RegionIdx and Dir are then read from the native side on each access,
 * and disposing it leaves the native element alone.
 */
using System;
using System.Runtime.InteropServices;

public class vecVidActivatedRegion : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vecVidActivatedRegion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vecVidActivatedRegion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vecVidActivatedRegion() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_vecVidActivatedRegion(swigCPtr);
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

  public tellalorVidActivatedRegion this[int index]  {
    get {
      return getitem(index);
    }
  }

  private uint size() {
    uint ret = milpcPINVOKE.vecVidActivatedRegion_size(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A native exception left pending by the lookup is thrown here in place of returning the
  /// wrapper.
  /// </summary>
  private tellalorVidActivatedRegion getitem(int index) {
    tellalorVidActivatedRegion ret = new tellalorVidActivatedRegion(milpcPINVOKE.vecVidActivatedRegion_getitem(swigCPtr, index), false);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
