/*
 * Wraps a native milGPSLoc record: each property reads or writes one field of the native object on
 * every access, so nothing is cached on the managed side. The parameterless constructor allocates
 * and owns a new record, which Dispose or the finalizer frees once.
 */
using System;
using System.Runtime.InteropServices;

public class milGPSLoc : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal milGPSLoc(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(milGPSLoc obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~milGPSLoc() {
    Dispose();
  }

  /// <summary>
  /// The lock keeps two threads calling Dispose at the same time from both reaching the native
  /// delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_milGPSLoc(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public float Lat {
    set {
      milpcPINVOKE.milGPSLoc_Lat_set(swigCPtr, value);
    } 
    get {
      float ret = milpcPINVOKE.milGPSLoc_Lat_get(swigCPtr);
      return ret;
    } 
  }

  public float Lon {
    set {
      milpcPINVOKE.milGPSLoc_Lon_set(swigCPtr, value);
    } 
    get {
      float ret = milpcPINVOKE.milGPSLoc_Lon_get(swigCPtr);
      return ret;
    } 
  }

  public float HorizontalAccuracy {
    set {
      milpcPINVOKE.milGPSLoc_HorizontalAccuracy_set(swigCPtr, value);
    } 
    get {
      float ret = milpcPINVOKE.milGPSLoc_HorizontalAccuracy_get(swigCPtr);
      return ret;
    } 
  }

  public double TimeStamp {
    set {
      milpcPINVOKE.milGPSLoc_TimeStamp_set(swigCPtr, value);
    } 
    get {
      double ret = milpcPINVOKE.milGPSLoc_TimeStamp_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Status and Provider cross as ints: the setter casts the enum to int and the getter casts back,
  /// so a native number with no matching enum member still comes through as that number.
  /// </summary>
  public GPSStatus Status {
    set {
      milpcPINVOKE.milGPSLoc_Status_set(swigCPtr, (int)value);
    } 
    get {
      GPSStatus ret = (GPSStatus)milpcPINVOKE.milGPSLoc_Status_get(swigCPtr);
      return ret;
    } 
  }

  public GPSProvider Provider {
    set {
      milpcPINVOKE.milGPSLoc_Provider_set(swigCPtr, (int)value);
    } 
    get {
      GPSProvider ret = (GPSProvider)milpcPINVOKE.milGPSLoc_Provider_get(swigCPtr);
      return ret;
    } 
  }

  public milGPSLoc() : this(milpcPINVOKE.new_milGPSLoc__SWIG_0(), true) {
  }

}
