/*
 * Gives read-only access to a native byte sequence, with one native call per element read and one
 * per Count read. Copying N bytes out this way takes N plus one calls if Count is read once.
 */
using System;
using System.Runtime.InteropServices;

public class vecUChar : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal vecUChar(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(vecUChar obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vecUChar() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_vecUChar(swigCPtr);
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

  public byte this[int index]  {
    get {
      return getitem(index);
    }
  }

  private uint size() {
    uint ret = milpcPINVOKE.vecUChar_size(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The byte is returned by value, but any exception the native call recorded is thrown before it
  /// is returned.
  /// </summary>
  private byte getitem(int index) {
    byte ret = milpcPINVOKE.vecUChar_getitem(swigCPtr, index);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
