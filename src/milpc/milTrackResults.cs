/*
 * Wraps a native milTrackResults object: IsNew, RecognitionID and IsRecognitionAim read scalar
 * fields, and the other properties return non-owning wrappers for nested native data such as the
 * QR and barcode bytes, face data, statistics, video-region activations and the vecResult list in
 * Vec. The public constructor allocates and owns a new native object; wrappers handed out by the
 * properties never free what they point to.
 */
using System;
using System.Runtime.InteropServices;

public class milTrackResults : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal milTrackResults(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(milTrackResults obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~milTrackResults() {
    Dispose();
  }

  /// <summary>
  /// After Dispose the handle is zero, so later property reads pass a zero handle to native code.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          milpcPINVOKE.delete_milTrackResults(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public bool IsNew {
    get {
      bool ret = milpcPINVOKE.milTrackResults_IsNew_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// QRID and BarcodeID arrive as vecUChar byte vectors, not strings; turning them into text is
  /// left to the caller.
  /// </summary>
  public vecUChar QRID {
    get {
      IntPtr cPtr = milpcPINVOKE.milTrackResults_QRID_get(swigCPtr);
      vecUChar ret = (cPtr == IntPtr.Zero) ? null : new vecUChar(cPtr, false);
      return ret;
    } 
  }

  public vecUChar BarcodeID {
    get {
      IntPtr cPtr = milpcPINVOKE.milTrackResults_BarcodeID_get(swigCPtr);
      vecUChar ret = (cPtr == IntPtr.Zero) ? null : new vecUChar(cPtr, false);
      return ret;
    } 
  }

  public tellalorNFTStats Stats {
    get {
      IntPtr cPtr = milpcPINVOKE.milTrackResults_Stats_get(swigCPtr);
      tellalorNFTStats ret = (cPtr == IntPtr.Zero) ? null : new tellalorNFTStats(cPtr, false);
      return ret;
    } 
  }

  public tellalorFaceResults Faces {
    get {
      IntPtr cPtr = milpcPINVOKE.milTrackResults_Faces_get(swigCPtr);
      tellalorFaceResults ret = (cPtr == IntPtr.Zero) ? null : new tellalorFaceResults(cPtr, false);
      return ret;
    } 
  }

  public tellalorFace3DResult Face3D {
    get {
      IntPtr cPtr = milpcPINVOKE.milTrackResults_Face3D_get(swigCPtr);
      tellalorFace3DResult ret = (cPtr == IntPtr.Zero) ? null : new tellalorFace3DResult(cPtr, false);
      return ret;
    } 
  }

  public tellalorPoint3D GyroStabDisplacement {
    get {
      IntPtr cPtr = milpcPINVOKE.milTrackResults_GyroStabDisplacement_get(swigCPtr);
      tellalorPoint3D ret = (cPtr == IntPtr.Zero) ? null : new tellalorPoint3D(cPtr, false);
      return ret;
    } 
  }

  public vecVidActivatedRegion VidReg {
    get {
      IntPtr cPtr = milpcPINVOKE.milTrackResults_VidReg_get(swigCPtr);
      vecVidActivatedRegion ret = (cPtr == IntPtr.Zero) ? null : new vecVidActivatedRegion(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Each access builds a new non-owning vecResult, so reading Vec inside a loop allocates one
  /// wrapper per read.
  /// </summary>
  public vecResult Vec {
    get {
      IntPtr cPtr = milpcPINVOKE.milTrackResults_Vec_get(swigCPtr);
      vecResult ret = (cPtr == IntPtr.Zero) ? null : new vecResult(cPtr, false);
      return ret;
    } 
  }

  public int RecognitionID {
    get {
      int ret = milpcPINVOKE.milTrackResults_RecognitionID_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// SetRecognitionIDs and setProIds are both vecInt lists; null comes back only when the native
  /// pointer is zero.
  /// </summary>
  public vecInt SetRecognitionIDs {
    get {
      IntPtr cPtr = milpcPINVOKE.milTrackResults_SetRecognitionIDs_get(swigCPtr);
      vecInt ret = (cPtr == IntPtr.Zero) ? null : new vecInt(cPtr, false);
      return ret;
    } 
  }

  public vecInt setProIds {
    get {
      IntPtr cPtr = milpcPINVOKE.milTrackResults_setProIds_get(swigCPtr);
      vecInt ret = (cPtr == IntPtr.Zero) ? null : new vecInt(cPtr, false);
      return ret;
    } 
  }

  public bool IsRecognitionAim {
    get {
      bool ret = milpcPINVOKE.milTrackResults_IsRecognitionAim_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Passing true makes this wrapper the owner, so Dispose or the finalizer deletes the native
  /// object it created.
  /// </summary>
  public milTrackResults() : this(milpcPINVOKE.new_milTrackResults(), true) {
  }

}
