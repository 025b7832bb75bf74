/*
 * Wraps a native database filled through AddQR, AddGPSDD and AddNFT, each taking a string first
 * and returning a bool, and emptied with Clear; SetGPSCurrDD and SetGPSLoadThresholds pass doubles
 * to it. Only the Add methods check SWIGPendingException after the native call, so only they can
 * turn a pending exception into a thrown C# exception; the other methods return nothing to
 * inspect. Each overload with fewer arguments calls its own entry and supplies no value for the
 * ones it drops.
 */
using System;
using System.Runtime.InteropServices;

public class tellalorNFTBasedDB : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal tellalorNFTBasedDB(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(tellalorNFTBasedDB obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tellalorNFTBasedDB() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_tellalorNFTBasedDB(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public bool AddQR(string arg0, string arg1, bool arg2) {
    bool ret = milpcPINVOKE.tellalorNFTBasedDB_AddQR__SWIG_0(swigCPtr, arg0, arg1, arg2);
    // If an exception was left pending during the call, it is thrown here and the bool result is
    // discarded; the same check follows every Add overload.
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddQR(string arg0, string arg1) {
    bool ret = milpcPINVOKE.tellalorNFTBasedDB_AddQR__SWIG_1(swigCPtr, arg0, arg1);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddGPSDD(string arg0, double arg1, double arg2, bool arg3) {
    bool ret = milpcPINVOKE.tellalorNFTBasedDB_AddGPSDD__SWIG_0(swigCPtr, arg0, arg1, arg2, arg3);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddGPSDD(string arg0, double arg1, double arg2) {
    bool ret = milpcPINVOKE.tellalorNFTBasedDB_AddGPSDD__SWIG_1(swigCPtr, arg0, arg1, arg2);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddNFT(string arg0, bool arg1) {
    bool ret = milpcPINVOKE.tellalorNFTBasedDB_AddNFT__SWIG_0(swigCPtr, arg0, arg1);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddNFT(string arg0) {
    bool ret = milpcPINVOKE.tellalorNFTBasedDB_AddNFT__SWIG_1(swigCPtr, arg0);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Clear takes no argument beyond the handle and reports nothing back.
  /// </summary>
  public void Clear() {
    milpcPINVOKE.tellalorNFTBasedDB_Clear(swigCPtr);
  }

  public void SetGPSCurrDD(double arg0, double arg1) {
    milpcPINVOKE.tellalorNFTBasedDB_SetGPSCurrDD(swigCPtr, arg0, arg1);
  }

  /// <summary>
  /// Three overloads, taking two, one or no doubles, each reach a separate entry.
  /// </summary>
  public void SetGPSLoadThresholds(double arg0, double arg1) {
    milpcPINVOKE.tellalorNFTBasedDB_SetGPSLoadThresholds__SWIG_0(swigCPtr, arg0, arg1);
  }

  public void SetGPSLoadThresholds(double arg0) {
    milpcPINVOKE.tellalorNFTBasedDB_SetGPSLoadThresholds__SWIG_1(swigCPtr, arg0);
  }

  public void SetGPSLoadThresholds() {
    milpcPINVOKE.tellalorNFTBasedDB_SetGPSLoadThresholds__SWIG_2(swigCPtr);
  }

}
