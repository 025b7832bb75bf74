/*
 * Exposes a flat set of static methods that hand their arguments unchanged to the matching
 * CSharp_-prefixed entry point and return its result as is. The groups are typed array helpers for
 * double, float and int; constructors, field accessors and deletes for CalibTransform, MASRECT and
 * milGPSLoc; MILThread calls for setup, start and stop, feature toggles, image requests,
 * projection, frame loading and capture; and MIL_ calls for model training, a movie player, GPS
 * and platform paths. Objects come back from constructors as a bare IntPtr and go into accessors
 * as a HandleRef, so their state lives behind the handle, not in this class, which holds no
 * fields. No method here checks an argument, catches a failure or enforces call order, for example
 * between MILThread_Init and MILThread_Start.
 */
using System;
using System.Runtime.InteropServices;

internal partial class milpcPINVOKE {
  /// <summary>
  /// The length is passed through with no check for zero or negative values. The result is a bare
  /// pointer, while the ArrDbl methods below take a HandleRef, so the caller has to build one
  /// around it before using getitem or setitem.
  /// </summary>
  public static IntPtr new_ArrDbl(int jarg1) {
    return CSharp_new_ArrDbl(jarg1);
  }

  /// <summary>
  /// A HandleRef keeps its wrapper object reachable until the call returns, so the garbage
  /// collector cannot finalize that wrapper while the entry point is still using the handle.
  /// </summary>
  public static void delete_ArrDbl(HandleRef jarg1) {
    CSharp_delete_ArrDbl(jarg1);
  }

  /// <summary>
  /// The index is not compared with the length given to new_ArrDbl here, so any bounds check on a
  /// call such as getitem(h, 5) on a length-3 array is left to the callee.
  /// </summary>
  public static double ArrDbl_getitem(HandleRef jarg1, int jarg2) {
    return CSharp_ArrDbl_getitem(jarg1, jarg2);
  }

  public static void ArrDbl_setitem(HandleRef jarg1, int jarg2, double jarg3) {
    CSharp_ArrDbl_setitem(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// cast and frompointer share the same shape: a handle in, a bare pointer out. Nothing here
  /// converts or wraps the returned value.
  /// </summary>
  public static IntPtr ArrDbl_cast(HandleRef jarg1) {
    return CSharp_ArrDbl_cast(jarg1);
  }

  public static IntPtr ArrDbl_frompointer(HandleRef jarg1) {
    return CSharp_ArrDbl_frompointer(jarg1);
  }

  /// <summary>
  /// The ArrFlt methods repeat the six ArrDbl methods with float in place of double and the same
  /// argument order.
  /// </summary>
  public static IntPtr new_ArrFlt(int jarg1) {
    return CSharp_new_ArrFlt(jarg1);
  }

  public static void delete_ArrFlt(HandleRef jarg1) {
    CSharp_delete_ArrFlt(jarg1);
  }

  public static float ArrFlt_getitem(HandleRef jarg1, int jarg2) {
    return CSharp_ArrFlt_getitem(jarg1, jarg2);
  }

  public static void ArrFlt_setitem(HandleRef jarg1, int jarg2, float jarg3) {
    CSharp_ArrFlt_setitem(jarg1, jarg2, jarg3);
  }

  public static IntPtr ArrFlt_cast(HandleRef jarg1) {
    return CSharp_ArrFlt_cast(jarg1);
  }

  public static IntPtr ArrFlt_frompointer(HandleRef jarg1) {
    return CSharp_ArrFlt_frompointer(jarg1);
  }

  /// <summary>
  /// The ArrInt methods repeat the same six-method shape with int elements. Index and value are
  /// still passed with no range check.
  /// </summary>
  public static IntPtr new_ArrInt(int jarg1) {
    return CSharp_new_ArrInt(jarg1);
  }

  public static void delete_ArrInt(HandleRef jarg1) {
    CSharp_delete_ArrInt(jarg1);
  }

  public static int ArrInt_getitem(HandleRef jarg1, int jarg2) {
    return CSharp_ArrInt_getitem(jarg1, jarg2);
  }

  public static void ArrInt_setitem(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_ArrInt_setitem(jarg1, jarg2, jarg3);
  }

  public static IntPtr ArrInt_cast(HandleRef jarg1) {
    return CSharp_ArrInt_cast(jarg1);
  }

  public static IntPtr ArrInt_frompointer(HandleRef jarg1) {
    return CSharp_ArrInt_frompointer(jarg1);
  }

  /// <summary>
  /// Takes two handles, the transform and the value for its Data field. Nothing on this side copies
  /// the value or keeps a reference to it after the call.
  /// </summary>
  public static void CalibTransform_Data_set(HandleRef jarg1, HandleRef jarg2) {
    CSharp_CalibTransform_Data_set(jarg1, jarg2);
  }

  public static IntPtr CalibTransform_Data_get(HandleRef jarg1) {
    return CSharp_CalibTransform_Data_get(jarg1);
  }

  /// <summary>
  /// Takes no arguments and returns a bare pointer, in the same shape as the other new_ methods.
  /// </summary>
  public static IntPtr new_CalibTransform() {
    return CSharp_new_CalibTransform();
  }

  public static void delete_CalibTransform(HandleRef jarg1) {
    CSharp_delete_CalibTransform(jarg1);
  }

  /// <summary>
  /// The two MASRECT constructors differ only in arguments: none, or four floats passed in the
  /// order given.
  /// </summary>
  public static IntPtr new_MASRECT__SWIG_0() {
    return CSharp_new_MASRECT__SWIG_0();
  }

  public static IntPtr new_MASRECT__SWIG_1(float jarg1, float jarg2, float jarg3, float jarg4) {
    return CSharp_new_MASRECT__SWIG_1(jarg1, jarg2, jarg3, jarg4);
  }

  /// <summary>
  /// Each MASRECT field (fLeft, fTop, fWidth, fHeight) has a _set and _get pair that acts on the
  /// struct behind the handle. No width or height is checked for being negative.
  /// </summary>
  public static void MASRECT__fLeft_set(HandleRef jarg1, float jarg2) {
    CSharp_MASRECT__fLeft_set(jarg1, jarg2);
  }

  public static float MASRECT__fLeft_get(HandleRef jarg1) {
    return CSharp_MASRECT__fLeft_get(jarg1);
  }

  public static void MASRECT__fTop_set(HandleRef jarg1, float jarg2) {
    CSharp_MASRECT__fTop_set(jarg1, jarg2);
  }

  public static float MASRECT__fTop_get(HandleRef jarg1) {
    return CSharp_MASRECT__fTop_get(jarg1);
  }

  public static void MASRECT__fWidth_set(HandleRef jarg1, float jarg2) {
    CSharp_MASRECT__fWidth_set(jarg1, jarg2);
  }

  public static float MASRECT__fWidth_get(HandleRef jarg1) {
    return CSharp_MASRECT__fWidth_get(jarg1);
  }

  public static void MASRECT__fHeight_set(HandleRef jarg1, float jarg2) {
    CSharp_MASRECT__fHeight_set(jarg1, jarg2);
  }

  public static float MASRECT__fHeight_get(HandleRef jarg1) {
    return CSharp_MASRECT__fHeight_get(jarg1);
  }

  public static void delete_MASRECT(HandleRef jarg1) {
    CSharp_delete_MASRECT(jarg1);
  }

  /// <summary>
  /// The milGPSLoc accessors follow the same _set and _get pattern. Set is the only bool field
  /// among them.
  /// </summary>
  public static void milGPSLoc_Set_set(HandleRef jarg1, bool jarg2) {
    CSharp_milGPSLoc_Set_set(jarg1, jarg2);
  }

  public static bool milGPSLoc_Set_get(HandleRef jarg1) {
    return CSharp_milGPSLoc_Set_get(jarg1);
  }

  public static void milGPSLoc_Lat_set(HandleRef jarg1, float jarg2) {
    CSharp_milGPSLoc_Lat_set(jarg1, jarg2);
  }

  public static float milGPSLoc_Lat_get(HandleRef jarg1) {
    return CSharp_milGPSLoc_Lat_get(jarg1);
  }

  public static void milGPSLoc_Lon_set(HandleRef jarg1, float jarg2) {
    CSharp_milGPSLoc_Lon_set(jarg1, jarg2);
  }

  public static float milGPSLoc_Lon_get(HandleRef jarg1) {
    return CSharp_milGPSLoc_Lon_get(jarg1);
  }

  public static void milGPSLoc_HorizontalAccuracy_set(HandleRef jarg1, float jarg2) {
    CSharp_milGPSLoc_HorizontalAccuracy_set(jarg1, jarg2);
  }

  public static float milGPSLoc_HorizontalAccuracy_get(HandleRef jarg1) {
    return CSharp_milGPSLoc_HorizontalAccuracy_get(jarg1);
  }

  /// <summary>
  /// TimeStamp is the only double field of milGPSLoc. Lat, Lon and HorizontalAccuracy are float,
  /// and Status and Provider are int.
  /// </summary>
  public static void milGPSLoc_TimeStamp_set(HandleRef jarg1, double jarg2) {
    CSharp_milGPSLoc_TimeStamp_set(jarg1, jarg2);
  }

  public static double milGPSLoc_TimeStamp_get(HandleRef jarg1) {
    return CSharp_milGPSLoc_TimeStamp_get(jarg1);
  }

  public static void milGPSLoc_Status_set(HandleRef jarg1, int jarg2) {
    CSharp_milGPSLoc_Status_set(jarg1, jarg2);
  }

  public static int milGPSLoc_Status_get(HandleRef jarg1) {
    return CSharp_milGPSLoc_Status_get(jarg1);
  }

  public static void milGPSLoc_Provider_set(HandleRef jarg1, int jarg2) {
    CSharp_milGPSLoc_Provider_set(jarg1, jarg2);
  }

  public static int milGPSLoc_Provider_get(HandleRef jarg1) {
    return CSharp_milGPSLoc_Provider_get(jarg1);
  }

  public static IntPtr new_milGPSLoc__SWIG_0() {
    return CSharp_new_milGPSLoc__SWIG_0();
  }

  /// <summary>
  /// The four-argument constructor takes three floats and a double, the same types and order as the
  /// values SetGPS takes after its handle.
  /// </summary>
  public static IntPtr new_milGPSLoc__SWIG_1(float jarg1, float jarg2, float jarg3, double jarg4) {
    return CSharp_new_milGPSLoc__SWIG_1(jarg1, jarg2, jarg3, jarg4);
  }

  public static void milGPSLoc_SetGPS(HandleRef jarg1, float jarg2, float jarg3, float jarg4, double jarg5) {
    CSharp_milGPSLoc_SetGPS(jarg1, jarg2, jarg3, jarg4, jarg5);
  }

  /// <summary>
  /// SetErrorStatus and SetProvider each pass one int along with the handle. Unlike the Status_set
  /// and Provider_set accessors, they go through separate entry points.
  /// </summary>
  public static void milGPSLoc_SetErrorStatus(HandleRef jarg1, int jarg2) {
    CSharp_milGPSLoc_SetErrorStatus(jarg1, jarg2);
  }

  public static void milGPSLoc_SetProvider(HandleRef jarg1, int jarg2) {
    CSharp_milGPSLoc_SetProvider(jarg1, jarg2);
  }

  /// <summary>
  /// Reset takes only the handle and passes no values.
  /// </summary>
  public static void milGPSLoc_Reset(HandleRef jarg1) {
    CSharp_milGPSLoc_Reset(jarg1);
  }

  public static void delete_milGPSLoc(HandleRef jarg1) {
    CSharp_delete_milGPSLoc(jarg1);
  }

  /// <summary>
  /// The MILThread calls take no object handle, so they act on state shared across the process
  /// rather than on a per-object instance.
  /// </summary>
  public static void MILThread_SetCallBack(milLogCallback jarg1) {
    CSharp_MILThread_SetCallBack(jarg1);
  }

  /// <summary>
  /// The five Init variants share a leading int, int, int, float, int, int. Variant 0 adds int,
  /// bool, bool and int for ten arguments, and each later variant drops one trailing argument, so
  /// variant 4 passes only those six. Values for omitted arguments are chosen by the callee.
  /// </summary>
  public static void MILThread_Init__SWIG_0(int jarg1, int jarg2, int jarg3, float jarg4, int jarg5, int jarg6, int jarg7, bool jarg8, bool jarg9, int jarg10) {
    CSharp_MILThread_Init__SWIG_0(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7, jarg8, jarg9, jarg10);
  }

  public static void MILThread_Init__SWIG_1(int jarg1, int jarg2, int jarg3, float jarg4, int jarg5, int jarg6, int jarg7, bool jarg8, bool jarg9) {
    CSharp_MILThread_Init__SWIG_1(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7, jarg8, jarg9);
  }

  public static void MILThread_Init__SWIG_2(int jarg1, int jarg2, int jarg3, float jarg4, int jarg5, int jarg6, int jarg7, bool jarg8) {
    CSharp_MILThread_Init__SWIG_2(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7, jarg8);
  }

  public static void MILThread_Init__SWIG_3(int jarg1, int jarg2, int jarg3, float jarg4, int jarg5, int jarg6, int jarg7) {
    CSharp_MILThread_Init__SWIG_3(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7);
  }

  public static void MILThread_Init__SWIG_4(int jarg1, int jarg2, int jarg3, float jarg4, int jarg5, int jarg6) {
    CSharp_MILThread_Init__SWIG_4(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6);
  }

  /// <summary>
  /// Returns the callee's int as is, with no mapping to named values here.
  /// </summary>
  public static int MILThread_GetThreadMode() {
    return CSharp_MILThread_GetThreadMode();
  }

  public static void MILThread_Start() {
    CSharp_MILThread_Start();
  }

  /// <summary>
  /// Stop has a variant with one bool and one with none. Both go straight through.
  /// </summary>
  public static void MILThread_Stop__SWIG_0(bool jarg1) {
    CSharp_MILThread_Stop__SWIG_0(jarg1);
  }

  public static void MILThread_Stop__SWIG_1() {
    CSharp_MILThread_Stop__SWIG_1();
  }

  public static void MILThread_SwitchCamera() {
    CSharp_MILThread_SwitchCamera();
  }

  /// <summary>
  /// Returns a bare pointer whose layout is not described here. The caller must read it without any
  /// help from this class.
  /// </summary>
  public static IntPtr MILThread_GetSupportedResolutions() {
    return CSharp_MILThread_GetSupportedResolutions();
  }

  /// <summary>
  /// The two bool Should queries and the two int Poll calls are separate entry points. This class
  /// does not link a Should query to its Poll call, so a caller that wants both has to make both
  /// calls.
  /// </summary>
  public static bool MILThread_NFTXMLShouldTrainPoll() {
    return CSharp_MILThread_NFTXMLShouldTrainPoll();
  }

  public static bool MILThread_NFTXMLShouldLoadPoll() {
    return CSharp_MILThread_NFTXMLShouldLoadPoll();
  }

  public static int MILThread_NFTXMLTrainPoll() {
    return CSharp_MILThread_NFTXMLTrainPoll();
  }

  public static int MILThread_NFTXMLLoadPoll() {
    return CSharp_MILThread_NFTXMLLoadPoll();
  }

  /// <summary>
  /// There are thirteen SetRun setters from QRDecode to Fingertip, and each has an IsRunning getter
  /// of the same suffix further down.
  /// </summary>
  public static void MILThread_SetRunQRDecode(bool jarg1) {
    CSharp_MILThread_SetRunQRDecode(jarg1);
  }

  public static void MILThread_SetRunBarcodeDecode(bool jarg1) {
    CSharp_MILThread_SetRunBarcodeDecode(jarg1);
  }

  public static void MILThread_SetRunFrameTrack(bool jarg1) {
    CSharp_MILThread_SetRunFrameTrack(jarg1);
  }

  public static void MILThread_SetRunVideoRegion(bool jarg1) {
    CSharp_MILThread_SetRunVideoRegion(jarg1);
  }

  public static void MILThread_SetRunFaceTrack(bool jarg1) {
    CSharp_MILThread_SetRunFaceTrack(jarg1);
  }

  public static void MILThread_SetRunFace3DTrack(bool jarg1) {
    CSharp_MILThread_SetRunFace3DTrack(jarg1);
  }

  public static void MILThread_SetRunGyroStab(bool jarg1) {
    CSharp_MILThread_SetRunGyroStab(jarg1);
  }

  public static void MILThread_SetRunNFTStats(bool jarg1) {
    CSharp_MILThread_SetRunNFTStats(jarg1);
  }

  public static void MILThread_SetRunMarkerInPaint(bool jarg1) {
    CSharp_MILThread_SetRunMarkerInPaint(jarg1);
  }

  public static void MILThread_SetRunGyroTracking(bool jarg1) {
    CSharp_MILThread_SetRunGyroTracking(jarg1);
  }

  public static void MILThread_SetRunFlowTracking(bool jarg1) {
    CSharp_MILThread_SetRunFlowTracking(jarg1);
  }

  public static void MILThread_SetRunRecognition(bool jarg1) {
    CSharp_MILThread_SetRunRecognition(jarg1);
  }

  public static void MILThread_SetRunFingertip(bool jarg1) {
    CSharp_MILThread_SetRunFingertip(jarg1);
  }

  /// <summary>
  /// Each IsRunning getter reports what the callee returns. Nothing here ensures it matches the
  /// last value given to the matching SetRun call.
  /// </summary>
  public static bool MILThread_IsRunningQRDecode() {
    return CSharp_MILThread_IsRunningQRDecode();
  }

  public static bool MILThread_IsRunningBarcodeDecode() {
    return CSharp_MILThread_IsRunningBarcodeDecode();
  }

  public static bool MILThread_IsRunningFrameTrack() {
    return CSharp_MILThread_IsRunningFrameTrack();
  }

  public static bool MILThread_IsRunningVideoRegion() {
    return CSharp_MILThread_IsRunningVideoRegion();
  }

  public static bool MILThread_IsRunningFaceTrack() {
    return CSharp_MILThread_IsRunningFaceTrack();
  }

  public static bool MILThread_IsRunningFace3DTrack() {
    return CSharp_MILThread_IsRunningFace3DTrack();
  }

  public static bool MILThread_IsRunningGyroStab() {
    return CSharp_MILThread_IsRunningGyroStab();
  }

  public static bool MILThread_IsRunningNFTStats() {
    return CSharp_MILThread_IsRunningNFTStats();
  }

  public static bool MILThread_IsRunningMarkerInPaint() {
    return CSharp_MILThread_IsRunningMarkerInPaint();
  }

  public static bool MILThread_IsRunningGyroTracking() {
    return CSharp_MILThread_IsRunningGyroTracking();
  }

  public static bool MILThread_IsRunningFlowTracking() {
    return CSharp_MILThread_IsRunningFlowTracking();
  }

  public static bool MILThread_IsRunningRecognition() {
    return CSharp_MILThread_IsRunningRecognition();
  }

  public static bool MILThread_IsRunningFingertip() {
    return CSharp_MILThread_IsRunningFingertip();
  }

  /// <summary>
  /// GetSaveCamImgFlag and GetNFTLoadingFlag are read-only bool queries with no setter in this
  /// class.
  /// </summary>
  public static bool MILThread_GetSaveCamImgFlag() {
    return CSharp_MILThread_GetSaveCamImgFlag();
  }

  public static bool MILThread_GetNFTLoadingFlag() {
    return CSharp_MILThread_GetNFTLoadingFlag();
  }

  /// <summary>
  /// The four RequestImg variants take a handle plus an optional pointer and up to two ints.
  /// Variant 0 passes all four and variant 3 only the handle. The pointer is a bare address with no
  /// size, so the memory it names must stay valid for the whole call.
  /// </summary>
  public static void MILThread_RequestImg__SWIG_0(HandleRef jarg1, IntPtr jarg2, int jarg3, int jarg4) {
    CSharp_MILThread_RequestImg__SWIG_0(jarg1, jarg2, jarg3, jarg4);
  }

  public static void MILThread_RequestImg__SWIG_1(HandleRef jarg1, IntPtr jarg2, int jarg3) {
    CSharp_MILThread_RequestImg__SWIG_1(jarg1, jarg2, jarg3);
  }

  public static void MILThread_RequestImg__SWIG_2(HandleRef jarg1, IntPtr jarg2) {
    CSharp_MILThread_RequestImg__SWIG_2(jarg1, jarg2);
  }

  public static void MILThread_RequestImg__SWIG_3(HandleRef jarg1) {
    CSharp_MILThread_RequestImg__SWIG_3(jarg1);
  }

  /// <summary>
  /// SetImg passes a bare address with no length or pinning done here.
  /// </summary>
  public static void MILThread_SetImg(IntPtr jarg1) {
    CSharp_MILThread_SetImg(jarg1);
  }

  /// <summary>
  /// Passes a caller-supplied address and an int, while RequestImgPtrDirect below takes nothing and
  /// returns an address instead.
  /// </summary>
  public static void MILThread_RequestImgPtr(IntPtr jarg1, int jarg2) {
    CSharp_MILThread_RequestImgPtr(jarg1, jarg2);
  }

  public static IntPtr MILThread_RequestImgPtrDirect() {
    return CSharp_MILThread_RequestImgPtrDirect();
  }

  /// <summary>
  /// Unlike RequestImgPtr, the depth request takes a HandleRef rather than a bare pointer, along
  /// with an int.
  /// </summary>
  public static void MILThread_RequestDepthLayerPtr(HandleRef jarg1, int jarg2) {
    CSharp_MILThread_RequestDepthLayerPtr(jarg1, jarg2);
  }

  public static void MILThread_RequestMarkerInPaintMaskPtr(IntPtr jarg1) {
    CSharp_MILThread_RequestMarkerInPaintMaskPtr(jarg1);
  }

  /// <summary>
  /// The VidReg settings take an index, a debug flag, a string and a handle to points. Each goes
  /// through unchanged, with no check here that the string or points are well formed.
  /// </summary>
  public static void MILThread_SetVidRegSeqIdx(int jarg1) {
    CSharp_MILThread_SetVidRegSeqIdx(jarg1);
  }

  public static void MILThread_SetVidRegDebug(bool jarg1) {
    CSharp_MILThread_SetVidRegDebug(jarg1);
  }

  public static void MILThread_SetVidRegXML(string jarg1) {
    CSharp_MILThread_SetVidRegXML(jarg1);
  }

  public static void MILThread_SetVidRegPts(HandleRef jarg1) {
    CSharp_MILThread_SetVidRegPts(jarg1);
  }

  /// <summary>
  /// FaceRetrain, Face3DReset and Face3DSmoothReset take no arguments. The filter weight is a float
  /// with no range check here.
  /// </summary>
  public static void MILThread_FaceRetrain() {
    CSharp_MILThread_FaceRetrain();
  }

  public static void MILThread_SetFaceDebug(bool jarg1) {
    CSharp_MILThread_SetFaceDebug(jarg1);
  }

  public static void MILThread_Face3DReset() {
    CSharp_MILThread_Face3DReset();
  }

  public static void MILThread_Face3DSmoothReset() {
    CSharp_MILThread_Face3DSmoothReset();
  }

  public static void MILThread_Face3DSetFilterWeight(float jarg1) {
    CSharp_MILThread_Face3DSetFilterWeight(jarg1);
  }

  public static void MILThread_Face3DSetDebug(bool jarg1) {
    CSharp_MILThread_Face3DSetDebug(jarg1);
  }

  /// <summary>
  /// The ROI is four ints passed in the order given, with no check here that they fit inside a
  /// frame.
  /// </summary>
  public static void MILThread_SetNFTStatsThreshold(int jarg1) {
    CSharp_MILThread_SetNFTStatsThreshold(jarg1);
  }

  public static void MILThread_SetNFTStatsROI(int jarg1, int jarg2, int jarg3, int jarg4) {
    CSharp_MILThread_SetNFTStatsROI(jarg1, jarg2, jarg3, jarg4);
  }

  public static void MILThread_SetNFTStatsDebug(bool jarg1) {
    CSharp_MILThread_SetNFTStatsDebug(jarg1);
  }

  /// <summary>
  /// Expand and radius are floats passed without range checks. GetMaskOnly and Debug are plain bool
  /// switches.
  /// </summary>
  public static void MILThread_SetMarkerInPaintExpand(float jarg1) {
    CSharp_MILThread_SetMarkerInPaintExpand(jarg1);
  }

  public static void MILThread_SetMarkerInPaintRadius(float jarg1) {
    CSharp_MILThread_SetMarkerInPaintRadius(jarg1);
  }

  public static void MILThread_SetMarkerInPaintGetMaskOnly(bool jarg1) {
    CSharp_MILThread_SetMarkerInPaintGetMaskOnly(jarg1);
  }

  public static void MILThread_SetMarkerInPaintDebug(bool jarg1) {
    CSharp_MILThread_SetMarkerInPaintDebug(jarg1);
  }

  public static void MILThread_SetFlowTrackingDebug(bool jarg1) {
    CSharp_MILThread_SetFlowTrackingDebug(jarg1);
  }

  /// <summary>
  /// SetUpdateBGModel, SetCamTex and SetOrientiation each pass one value unchanged. SetOrientiation
  /// keeps its spelling to match its entry point.
  /// </summary>
  public static void MILThread_SetUpdateBGModel(bool jarg1) {
    CSharp_MILThread_SetUpdateBGModel(jarg1);
  }

  public static void MILThread_SetCamTex(int jarg1) {
    CSharp_MILThread_SetCamTex(jarg1);
  }

  public static void MILThread_SetOrientiation(int jarg1) {
    CSharp_MILThread_SetOrientiation(jarg1);
  }

  /// <summary>
  /// BindTextureByID has a variant with an int id and a variant with no arguments.
  /// </summary>
  public static void MILThread_BindTextureByID__SWIG_0(int jarg1) {
    CSharp_MILThread_BindTextureByID__SWIG_0(jarg1);
  }

  public static void MILThread_BindTextureByID__SWIG_1() {
    CSharp_MILThread_BindTextureByID__SWIG_1();
  }

  /// <summary>
  /// The three GetProjection variants share four ints and a bool. Variant 0 adds two floats,
  /// variant 1 one float and variant 2 none. Each returns a bare pointer with no length.
  /// </summary>
  public static IntPtr MILThread_GetProjection__SWIG_0(int jarg1, int jarg2, int jarg3, int jarg4, bool jarg5, float jarg6, float jarg7) {
    return CSharp_MILThread_GetProjection__SWIG_0(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7);
  }

  public static IntPtr MILThread_GetProjection__SWIG_1(int jarg1, int jarg2, int jarg3, int jarg4, bool jarg5, float jarg6) {
    return CSharp_MILThread_GetProjection__SWIG_1(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6);
  }

  public static IntPtr MILThread_GetProjection__SWIG_2(int jarg1, int jarg2, int jarg3, int jarg4, bool jarg5) {
    return CSharp_MILThread_GetProjection__SWIG_2(jarg1, jarg2, jarg3, jarg4, jarg5);
  }

  /// <summary>
  /// The six LoadFrame variants run from nine arguments, ending in two handles, down to four (int,
  /// string, string, int), each dropping one trailing argument. The bool result is passed back as
  /// is, and false is not turned into an exception.
  /// </summary>
  public static bool MILThread_LoadFrame__SWIG_0(int jarg1, string jarg2, string jarg3, int jarg4, float jarg5, bool jarg6, bool jarg7, HandleRef jarg8, HandleRef jarg9) {
    return CSharp_MILThread_LoadFrame__SWIG_0(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7, jarg8, jarg9);
  }

  public static bool MILThread_LoadFrame__SWIG_1(int jarg1, string jarg2, string jarg3, int jarg4, float jarg5, bool jarg6, bool jarg7, HandleRef jarg8) {
    return CSharp_MILThread_LoadFrame__SWIG_1(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7, jarg8);
  }

  public static bool MILThread_LoadFrame__SWIG_2(int jarg1, string jarg2, string jarg3, int jarg4, float jarg5, bool jarg6, bool jarg7) {
    return CSharp_MILThread_LoadFrame__SWIG_2(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7);
  }

  public static bool MILThread_LoadFrame__SWIG_3(int jarg1, string jarg2, string jarg3, int jarg4, float jarg5, bool jarg6) {
    return CSharp_MILThread_LoadFrame__SWIG_3(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6);
  }

  public static bool MILThread_LoadFrame__SWIG_4(int jarg1, string jarg2, string jarg3, int jarg4, float jarg5) {
    return CSharp_MILThread_LoadFrame__SWIG_4(jarg1, jarg2, jarg3, jarg4, jarg5);
  }

  public static bool MILThread_LoadFrame__SWIG_5(int jarg1, string jarg2, string jarg3, int jarg4) {
    return CSharp_MILThread_LoadFrame__SWIG_5(jarg1, jarg2, jarg3, jarg4);
  }

  /// <summary>
  /// The offset takes a handle as its third argument, and the size takes two floats. Both return
  /// the callee's bool.
  /// </summary>
  public static bool MILThread_SetFrameMarkerOffset(int jarg1, int jarg2, HandleRef jarg3) {
    return CSharp_MILThread_SetFrameMarkerOffset(jarg1, jarg2, jarg3);
  }

  public static bool MILThread_SetFrameMarkerSize(int jarg1, int jarg2, float jarg3, float jarg4) {
    return CSharp_MILThread_SetFrameMarkerSize(jarg1, jarg2, jarg3, jarg4);
  }

  /// <summary>
  /// Returns a bare pointer. Calibrate below takes a HandleRef, so a caller passing this result on
  /// has to wrap it first.
  /// </summary>
  public static IntPtr MILThread_GetCalibTransform() {
    return CSharp_MILThread_GetCalibTransform();
  }

  public static void MILThread_Calibrate(HandleRef jarg1) {
    CSharp_MILThread_Calibrate(jarg1);
  }

  /// <summary>
  /// SaveCamImg takes a path string plus five ints in variant 0 or four in variant 1. The bool
  /// result is returned unchanged.
  /// </summary>
  public static bool MILThread_SaveCamImg__SWIG_0(string jarg1, int jarg2, int jarg3, int jarg4, int jarg5, int jarg6) {
    return CSharp_MILThread_SaveCamImg__SWIG_0(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6);
  }

  public static bool MILThread_SaveCamImg__SWIG_1(string jarg1, int jarg2, int jarg3, int jarg4, int jarg5) {
    return CSharp_MILThread_SaveCamImg__SWIG_1(jarg1, jarg2, jarg3, jarg4, jarg5);
  }

  public static bool MILThread_SaveLastQRImg(string jarg1) {
    return CSharp_MILThread_SaveLastQRImg(jarg1);
  }

  /// <summary>
  /// Starts capture with a string and two ints. Stop, Retake, Pause and Resume below each have a
  /// variant taking one int and a variant taking none.
  /// </summary>
  public static bool MILThread_StartVidCapture(string jarg1, int jarg2, int jarg3) {
    return CSharp_MILThread_StartVidCapture(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// Stop returns a bare pointer rather than text or a status. Converting it is left to the caller.
  /// </summary>
  public static IntPtr MILThread_StopVidCapture__SWIG_0(int jarg1) {
    return CSharp_MILThread_StopVidCapture__SWIG_0(jarg1);
  }

  public static IntPtr MILThread_StopVidCapture__SWIG_1() {
    return CSharp_MILThread_StopVidCapture__SWIG_1();
  }

  public static bool MILThread_RetakeVidCapture__SWIG_0(int jarg1) {
    return CSharp_MILThread_RetakeVidCapture__SWIG_0(jarg1);
  }

  public static bool MILThread_RetakeVidCapture__SWIG_1() {
    return CSharp_MILThread_RetakeVidCapture__SWIG_1();
  }

  public static void MILThread_PauseVidCapture__SWIG_0(int jarg1) {
    CSharp_MILThread_PauseVidCapture__SWIG_0(jarg1);
  }

  public static void MILThread_PauseVidCapture__SWIG_1() {
    CSharp_MILThread_PauseVidCapture__SWIG_1();
  }

  public static void MILThread_ResumeVidCapture__SWIG_0(int jarg1) {
    CSharp_MILThread_ResumeVidCapture__SWIG_0(jarg1);
  }

  public static void MILThread_ResumeVidCapture__SWIG_1() {
    CSharp_MILThread_ResumeVidCapture__SWIG_1();
  }

  /// <summary>
  /// Returns a bare pointer with no count alongside it.
  /// </summary>
  public static IntPtr MILThread_GetAvailableCameras() {
    return CSharp_MILThread_GetAvailableCameras();
  }

  /// <summary>
  /// Takes two strings and an optional handle. The bool result is returned unchanged.
  /// </summary>
  public static bool MIL_TrainNFTModel__SWIG_0(string jarg1, string jarg2, HandleRef jarg3) {
    return CSharp_MIL_TrainNFTModel__SWIG_0(jarg1, jarg2, jarg3);
  }

  public static bool MIL_TrainNFTModel__SWIG_1(string jarg1, string jarg2) {
    return CSharp_MIL_TrainNFTModel__SWIG_1(jarg1, jarg2);
  }

  /// <summary>
  /// Takes a string and returns nothing, so no outcome is reported back through this method.
  /// </summary>
  public static void MIL_WatermarkCheck(string jarg1) {
    CSharp_MIL_WatermarkCheck(jarg1);
  }

  public static int MIL_GetSVNRev() {
    return CSharp_MIL_GetSVNRev();
  }

  /// <summary>
  /// The movie player calls act on shared state with no handle. Nothing here checks their order,
  /// for example that Init comes before Play or that nothing is called after Release.
  /// </summary>
  public static void MIL_MoviePlayerInit() {
    CSharp_MIL_MoviePlayerInit();
  }

  public static void MIL_MoviePlayerStop() {
    CSharp_MIL_MoviePlayerStop();
  }

  public static void MIL_MoviePlayerRelease() {
    CSharp_MIL_MoviePlayerRelease();
  }

  public static void MIL_MoviePlayerPause() {
    CSharp_MIL_MoviePlayerPause();
  }

  public static void MIL_MoviePlayerPlay() {
    CSharp_MIL_MoviePlayerPlay();
  }

  public static void MIL_MoviePlayerSetLoop(bool jarg1) {
    CSharp_MIL_MoviePlayerSetLoop(jarg1);
  }

  public static bool MIL_MoviePlayerGetLoop() {
    return CSharp_MIL_MoviePlayerGetLoop();
  }

  /// <summary>
  /// Returns the callee's int status as is, with no mapping here.
  /// </summary>
  public static int MIL_MoviePlayerGetStatus() {
    return CSharp_MIL_MoviePlayerGetStatus();
  }

  public static void MIL_MoviePlayerBindTex() {
    CSharp_MIL_MoviePlayerBindTex();
  }

  public static void MIL_MoviePlayerSetTexID(int jarg1) {
    CSharp_MIL_MoviePlayerSetTexID(jarg1);
  }

  /// <summary>
  /// Takes a string and returns a bare pointer, so any dimensions come back as memory the caller
  /// must read.
  /// </summary>
  public static IntPtr MIL_MoviePlayerGetVideoDimensions(string jarg1) {
    return CSharp_MIL_MoviePlayerGetVideoDimensions(jarg1);
  }

  /// <summary>
  /// PlayFile has a variant with a trailing bool and one without.
  /// </summary>
  public static void MIL_MoviePlayerPlayFile__SWIG_0(string jarg1, bool jarg2) {
    CSharp_MIL_MoviePlayerPlayFile__SWIG_0(jarg1, jarg2);
  }

  public static void MIL_MoviePlayerPlayFile__SWIG_1(string jarg1) {
    CSharp_MIL_MoviePlayerPlayFile__SWIG_1(jarg1);
  }

  /// <summary>
  /// The iOS path queries return bare pointers rather than strings, so turning them into text is
  /// left to the caller.
  /// </summary>
  public static IntPtr MIL_GetHomeDirIOS__SWIG_0() {
    return CSharp_MIL_GetHomeDirIOS__SWIG_0();
  }

  public static IntPtr MIL_GetHomeDirIOS__SWIG_1(string jarg1) {
    return CSharp_MIL_GetHomeDirIOS__SWIG_1(jarg1);
  }

  public static IntPtr MIL_GetAssetPathIOS(string jarg1) {
    return CSharp_MIL_GetAssetPathIOS(jarg1);
  }

  public static void MIL_WriteScreenShotToAlbumIOS(string jarg1) {
    CSharp_MIL_WriteScreenShotToAlbumIOS(jarg1);
  }

  /// <summary>
  /// GPSStart, GPSStop and GPSIsRunning take no arguments and need no handle.
  /// </summary>
  public static void MIL_GPSStart() {
    CSharp_MIL_GPSStart();
  }

  public static void MIL_GPSStop() {
    CSharp_MIL_GPSStop();
  }

  public static bool MIL_GPSIsRunning() {
    return CSharp_MIL_GPSIsRunning();
  }

  /// <summary>
  /// Returns nothing, so any location it reports can only come back through the milGPSLoc object
  /// behind the handle.
  /// </summary>
  public static void MIL_GPSGetLoc(HandleRef jarg1) {
    CSharp_MIL_GPSGetLoc(jarg1);
  }

  /// <summary>
  /// Like the iOS calls, the Android directory queries return bare pointers for the caller to
  /// convert.
  /// </summary>
  public static IntPtr MIL_GetExternalFilesDirAndroid() {
    return CSharp_MIL_GetExternalFilesDirAndroid();
  }

  public static IntPtr MIL_GetExternalStorageDirectoryAndroid() {
    return CSharp_MIL_GetExternalStorageDirectoryAndroid();
  }

  /// <summary>
  /// Returns a bare pointer with no length, so the size of whatever was read cannot be learned from
  /// this call alone.
  /// </summary>
  public static IntPtr MIL_ReadFileFromExternalStorageAndroid(string jarg1) {
    return CSharp_MIL_ReadFileFromExternalStorageAndroid(jarg1);
  }

  /// <summary>
  /// Passes the string through and reports no result, matching the iOS screenshot call.
  /// </summary>
  public static void MIL_WriteScreenShotToAlbumAndroid(string jarg1) {
    CSharp_MIL_WriteScreenShotToAlbumAndroid(jarg1);
  }
}
