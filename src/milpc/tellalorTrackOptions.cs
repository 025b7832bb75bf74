/*
 * Configures a native tracking-options object. Scalar properties read and write native fields
 * directly, and enum properties cross the boundary as int. Object-valued properties pass the other
 * wrapper's handle when set; when read, they wrap the returned pointer in a new non-owning
 * wrapper, or return null for a zero pointer, so no read ever frees the native object. The
 * remaining methods forward to native calls that update, clear or query option state, including
 * flag tests and raw option-bit reads.
 */
using System;
using System.Runtime.InteropServices;

public class tellalorTrackOptions : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal tellalorTrackOptions(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(tellalorTrackOptions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tellalorTrackOptions() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_tellalorTrackOptions(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double FilterRotWeight {
    set {
      milpcPINVOKE.tellalorTrackOptions_FilterRotWeight_set(swigCPtr, value);
    } 
    get {
      double ret = milpcPINVOKE.tellalorTrackOptions_FilterRotWeight_get(swigCPtr);
      return ret;
    } 
  }

  public double FilterTransWeight {
    set {
      milpcPINVOKE.tellalorTrackOptions_FilterTransWeight_set(swigCPtr, value);
    } 
    get {
      double ret = milpcPINVOKE.tellalorTrackOptions_FilterTransWeight_get(swigCPtr);
      return ret;
    } 
  }

  public bool PoseCalibration {
    set {
      milpcPINVOKE.tellalorTrackOptions_PoseCalibration_set(swigCPtr, value);
    } 
    get {
      bool ret = milpcPINVOKE.tellalorTrackOptions_PoseCalibration_get(swigCPtr);
      return ret;
    } 
  }

  public tellalorNFTBasedMode NFTBasedMode {
    set {
      // The enum is cast to int for the native call and the getter casts back, so an int with no
      // matching member still yields an enum value carrying that number.
      milpcPINVOKE.tellalorTrackOptions_NFTBasedMode_set(swigCPtr, (int)value);
    } 
    get {
      tellalorNFTBasedMode ret = (tellalorNFTBasedMode)milpcPINVOKE.tellalorTrackOptions_NFTBasedMode_get(swigCPtr);
      return ret;
    } 
  }

  public tellalorNFTBasedDB NFTBasedDB {
    set {
      // A null value sends a zero pointer through getCPtr; otherwise the native side receives the
      // other wrapper's pointer, and this wrapper's ownership flag is left unchanged.
      milpcPINVOKE.tellalorTrackOptions_NFTBasedDB_set(swigCPtr, tellalorNFTBasedDB.getCPtr(value));
    } 
    get {
      IntPtr cPtr = milpcPINVOKE.tellalorTrackOptions_NFTBasedDB_get(swigCPtr);
      // The wrapper is created with ownership false, so disposing the returned object never
      // deletes the native one; two reads give two distinct wrapper objects.
      tellalorNFTBasedDB ret = (cPtr == IntPtr.Zero) ? null : new tellalorNFTBasedDB(cPtr, false);
      return ret;
    } 
  }

  public tellalorVidRegParams VidRegParams {
    set {
      milpcPINVOKE.tellalorTrackOptions_VidRegParams_set(swigCPtr, tellalorVidRegParams.getCPtr(value));
    } 
    get {
      IntPtr cPtr = milpcPINVOKE.tellalorTrackOptions_VidRegParams_get(swigCPtr);
      tellalorVidRegParams ret = (cPtr == IntPtr.Zero) ? null : new tellalorVidRegParams(cPtr, false);
      return ret;
    } 
  }

  public tellalorFaceParams FaceParams {
    set {
      milpcPINVOKE.tellalorTrackOptions_FaceParams_set(swigCPtr, tellalorFaceParams.getCPtr(value));
    } 
    get {
      IntPtr cPtr = milpcPINVOKE.tellalorTrackOptions_FaceParams_get(swigCPtr);
      tellalorFaceParams ret = (cPtr == IntPtr.Zero) ? null : new tellalorFaceParams(cPtr, false);
      return ret;
    } 
  }

  public tellalorRecognition Recognizer {
    set {
      milpcPINVOKE.tellalorTrackOptions_Recognizer_set(swigCPtr, tellalorRecognition.getCPtr(value));
    } 
    get {
      IntPtr cPtr = milpcPINVOKE.tellalorTrackOptions_Recognizer_get(swigCPtr);
      tellalorRecognition ret = (cPtr == IntPtr.Zero) ? null : new tellalorRecognition(cPtr, false);
      return ret;
    } 
  }

  public bool IsColAR {
    set {
      milpcPINVOKE.tellalorTrackOptions_IsColAR_set(swigCPtr, value);
    } 
    get {
      bool ret = milpcPINVOKE.tellalorTrackOptions_IsColAR_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Both integers go to the native update unchanged; no range checks are done in managed code.
  /// </summary>
  public void UpdateTrackOptions(int arg0, int arg1) {
    milpcPINVOKE.tellalorTrackOptions_UpdateTrackOptions(swigCPtr, arg0, arg1);
  }

  public void Clear() {
    milpcPINVOKE.tellalorTrackOptions_Clear(swigCPtr);
  }

  /// <summary>
  /// Each of the three overloads maps to its own native entry point, one per number of supplied
  /// arguments; the shorter ones leave the omitted values to the native side.
  /// </summary>
  public void SetNFTBasedParams(tellalorNFTBasedMode arg0, int arg1) {
    milpcPINVOKE.tellalorTrackOptions_SetNFTBasedParams__SWIG_0(swigCPtr, (int)arg0, arg1);
  }

  public void SetNFTBasedParams(tellalorNFTBasedMode arg0) {
    milpcPINVOKE.tellalorTrackOptions_SetNFTBasedParams__SWIG_1(swigCPtr, (int)arg0);
  }

  public void SetNFTBasedParams() {
    milpcPINVOKE.tellalorTrackOptions_SetNFTBasedParams__SWIG_2(swigCPtr);
  }

  /// <summary>
  /// Returns the native option bits as an unsigned value; the TRACKOPT_IS_ methods below test their
  /// conditions on the native side instead of decoding the bits here.
  /// </summary>
  public uint GetTrackOptions() {
    uint ret = milpcPINVOKE.tellalorTrackOptions_GetTrackOptions(swigCPtr);
    return ret;
  }

  public uint GetDebugOptions() {
    uint ret = milpcPINVOKE.tellalorTrackOptions_GetDebugOptions(swigCPtr);
    return ret;
  }

  public bool TRACKOPT_IS_MIRROR() {
    bool ret = milpcPINVOKE.tellalorTrackOptions_TRACKOPT_IS_MIRROR(swigCPtr);
    return ret;
  }

  public bool TRACKOPT_IS_TRACK_NORMAL() {
    bool ret = milpcPINVOKE.tellalorTrackOptions_TRACKOPT_IS_TRACK_NORMAL(swigCPtr);
    return ret;
  }

  public bool TRACKOPT_IS_TRACK_NFT_BASED() {
    bool ret = milpcPINVOKE.tellalorTrackOptions_TRACKOPT_IS_TRACK_NFT_BASED(swigCPtr);
    return ret;
  }

}
