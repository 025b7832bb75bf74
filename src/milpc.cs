/*
 * Exposes a native tracking, camera and media engine to managed code through one class whose
 * members each forward to a matching entry in milpcPINVOKE. Enum arguments are cast to int on the
 * way in, and int results are cast back to enums on the way out. Wrapper objects cross as handles
 * from their static getCPtr helpers, and native results come back as new vecFlt, vecUChar,
 * milSize, vecSize or CalibTransform wrappers. Many calls then check
 * milpcPINVOKE.SWIGPendingException and rethrow any error the native side recorded, so those
 * failures surface as managed exceptions only after the native call has returned. The class keeps
 * no state of its own, so any order the engine needs between Init, Start, the SetRun toggles, the
 * per-frame requests and Stop is not checked here.
 */
using System;

/// <summary>
/// Declared as an ordinary public class, but every member is static, so no instance is ever needed
/// and all state lives behind the milpcPINVOKE entries.
/// </summary>
public class milpc {
  /// <summary>
  /// Hands Handler straight to the native side and keeps no reference to it. Anything that must
  /// stay reachable so the native engine can call back later has to be held by the caller for as
  /// long as those callbacks can occur.
  /// </summary>
  public static void MILThread_SetCallBack(milLogCallback Handler) {
    milpcPINVOKE.MILThread_SetCallBack(Handler);
  }

  /// <summary>
  /// The TELLALOR_ values are static readonly initializers, so each native getter runs once, during
  /// type initialization of milpc, and the numbers are fixed for the rest of the process. If any of
  /// these getters throws, type initialization fails and every later use of milpc throws
  /// TypeInitializationException. The TRACKOPT_ properties at the end work differently and query
  /// native code on every read.
  /// </summary>
  public static readonly int TELLALOR_MOBILE_ACCELERATION = milpcPINVOKE.TELLALOR_MOBILE_ACCELERATION_get();
  public static readonly int TELLALOR_BIG_FERN_SIZE = milpcPINVOKE.TELLALOR_BIG_FERN_SIZE_get();
  public static readonly int TELLALOR_TEXT_OPTIMIZATIONS = milpcPINVOKE.TELLALOR_TEXT_OPTIMIZATIONS_get();
  public static readonly int TELLALOR_NEW_NFT = milpcPINVOKE.TELLALOR_NEW_NFT_get();
  public static readonly int TELLALOR_MOBILE_OPTIMIZATIONS = milpcPINVOKE.TELLALOR_MOBILE_OPTIMIZATIONS_get();
  public static readonly int TELLALOR_MOBILE_ENABLE_NEON = milpcPINVOKE.TELLALOR_MOBILE_ENABLE_NEON_get();
  public static readonly int TELLALOR_MOBILE = milpcPINVOKE.TELLALOR_MOBILE_get();
  public static readonly int TELLALOR_OPTIM_NO_DISTORTION = milpcPINVOKE.TELLALOR_OPTIM_NO_DISTORTION_get();
  public static readonly int TELLALOR_OPTIM_NO_HOMOGENEOUS = milpcPINVOKE.TELLALOR_OPTIM_NO_HOMOGENEOUS_get();
  public static readonly int TELLALOR_HIGH_PRECISION = milpcPINVOKE.TELLALOR_HIGH_PRECISION_get();
  /// <summary>
  /// The COMPILE_ENABLE values are read in the same way as the group above. They are snapshots
  /// taken at type initialization and cannot reflect anything that changes natively afterwards.
  /// </summary>
  public static readonly int TELLALOR_COMPILE_ENABLE_BARCODE = milpcPINVOKE.TELLALOR_COMPILE_ENABLE_BARCODE_get();
  public static readonly int TELLALOR_COMPILE_ENABLE_TEMPLATE = milpcPINVOKE.TELLALOR_COMPILE_ENABLE_TEMPLATE_get();
  public static readonly int TELLALOR_COMPILE_ENABLE_QR = milpcPINVOKE.TELLALOR_COMPILE_ENABLE_QR_get();
  public static readonly int TELLALOR_COMPILE_ENABLE_ZXING_BARCODE = milpcPINVOKE.TELLALOR_COMPILE_ENABLE_ZXING_BARCODE_get();
  public static readonly int TELLALOR_COMPILE_ENABLE_NFT = milpcPINVOKE.TELLALOR_COMPILE_ENABLE_NFT_get();
  public static readonly int TELLALOR_COMPILE_ENABLE_FINGERTRACK = milpcPINVOKE.TELLALOR_COMPILE_ENABLE_FINGERTRACK_get();
  public static readonly int TELLALOR_COMPILE_ENABLE_VIDREGTRACK = milpcPINVOKE.TELLALOR_COMPILE_ENABLE_VIDREGTRACK_get();
  public static readonly int TELLALOR_COMPILE_ENABLE_FLOWSTAB = milpcPINVOKE.TELLALOR_COMPILE_ENABLE_FLOWSTAB_get();
  public static readonly int TELLALOR_COMPILE_ENABLE_MARKER_INPAINT = milpcPINVOKE.TELLALOR_COMPILE_ENABLE_MARKER_INPAINT_get();
  public static readonly int TELLALOR_COMPILE_ENABLE_MARKERCAMCALIB = milpcPINVOKE.TELLALOR_COMPILE_ENABLE_MARKERCAMCALIB_get();
  public static readonly int TELLALOR_COMPILE_ENABLE_MARKERDEFORM = milpcPINVOKE.TELLALOR_COMPILE_ENABLE_MARKERDEFORM_get();
  public static readonly int TELLALOR_COMPILE_ENABLE_NFTTOOLS = milpcPINVOKE.TELLALOR_COMPILE_ENABLE_NFTTOOLS_get();
  public static readonly int TELLALOR_COMPILE_ENABLE_OPENCVTOOLS = milpcPINVOKE.TELLALOR_COMPILE_ENABLE_OPENCVTOOLS_get();
  public static readonly int TELLALOR_COMPILE_ENABLE_FACETRACK = milpcPINVOKE.TELLALOR_COMPILE_ENABLE_FACETRACK_get();
  public static readonly int TELLALOR_COMPILE_ENABLE_FACETRACK_3D = milpcPINVOKE.TELLALOR_COMPILE_ENABLE_FACETRACK_3D_get();
  /// <summary>
  /// This is the widest Init overload. ThreadMode, both CameraPixelFormat values and
  /// tellalorVideoRegionMode are cast to int, so their numeric values must match what the native
  /// side expects. Renumbering any of those enums changes what is sent without producing a compile
  /// error.
  /// </summary>
  public static void MILThread_Init(ThreadMode TMode, int Width, int Height, float fps, CameraPixelFormat ipixelFormatIn, CameraPixelFormat ipixelFormatOut, tellalorVideoRegionMode RegionMode, bool UseUnityWebcam, bool UseProgressPoll, int CamSelection) {
    milpcPINVOKE.MILThread_Init__SWIG_0((int)TMode, Width, Height, fps, (int)ipixelFormatIn, (int)ipixelFormatOut, (int)RegionMode, UseUnityWebcam, UseProgressPoll, CamSelection);
  }

  /// <summary>
  /// Each shorter Init overload calls its own native entry, __SWIG_1 through __SWIG_4, instead of
  /// filling in the dropped trailing arguments here. The values used for an omitted CamSelection,
  /// UseProgressPoll, UseUnityWebcam or RegionMode are therefore decided natively and cannot be
  /// read from this class.
  /// </summary>
  public static void MILThread_Init(ThreadMode TMode, int Width, int Height, float fps, CameraPixelFormat ipixelFormatIn, CameraPixelFormat ipixelFormatOut, tellalorVideoRegionMode RegionMode, bool UseUnityWebcam, bool UseProgressPoll) {
    milpcPINVOKE.MILThread_Init__SWIG_1((int)TMode, Width, Height, fps, (int)ipixelFormatIn, (int)ipixelFormatOut, (int)RegionMode, UseUnityWebcam, UseProgressPoll);
  }

  public static void MILThread_Init(ThreadMode TMode, int Width, int Height, float fps, CameraPixelFormat ipixelFormatIn, CameraPixelFormat ipixelFormatOut, tellalorVideoRegionMode RegionMode, bool UseUnityWebcam) {
    milpcPINVOKE.MILThread_Init__SWIG_2((int)TMode, Width, Height, fps, (int)ipixelFormatIn, (int)ipixelFormatOut, (int)RegionMode, UseUnityWebcam);
  }

  public static void MILThread_Init(ThreadMode TMode, int Width, int Height, float fps, CameraPixelFormat ipixelFormatIn, CameraPixelFormat ipixelFormatOut, tellalorVideoRegionMode RegionMode) {
    milpcPINVOKE.MILThread_Init__SWIG_3((int)TMode, Width, Height, fps, (int)ipixelFormatIn, (int)ipixelFormatOut, (int)RegionMode);
  }

  /// <summary>
  /// This is the narrowest Init overload, and only TMode, the frame size, fps and the two pixel
  /// formats are required. Width, Height and fps are forwarded without any range check, so zero or
  /// negative values reach native code unchanged.
  /// </summary>
  public static void MILThread_Init(ThreadMode TMode, int Width, int Height, float fps, CameraPixelFormat ipixelFormatIn, CameraPixelFormat ipixelFormatOut) {
    milpcPINVOKE.MILThread_Init__SWIG_4((int)TMode, Width, Height, fps, (int)ipixelFormatIn, (int)ipixelFormatOut);
  }

  /// <summary>
  /// The native int is cast to ThreadMode without validation. A C# enum can hold a value outside
  /// its declared members, so an unexpected native value comes back as an unnamed ThreadMode
  /// instead of raising an error.
  /// </summary>
  public static ThreadMode MILThread_GetThreadMode() {
    ThreadMode ret = (ThreadMode)milpcPINVOKE.MILThread_GetThreadMode();
    return ret;
  }

  public static void MILThread_Start() {
    milpcPINVOKE.MILThread_Start();
  }

  /// <summary>
  /// IsClearMarkers is forwarded as given. The parameterless overload below uses a separate native
  /// entry, so how it treats markers is decided natively.
  /// </summary>
  public static void MILThread_Stop(bool IsClearMarkers) {
    milpcPINVOKE.MILThread_Stop__SWIG_0(IsClearMarkers);
  }

  public static void MILThread_Stop() {
    milpcPINVOKE.MILThread_Stop__SWIG_1();
  }

  /// <summary>
  /// Plain forward with no arguments and no pending-exception check. Which camera becomes active is
  /// decided entirely on the native side.
  /// </summary>
  public static void MILThread_SwitchCamera() {
    milpcPINVOKE.MILThread_SwitchCamera();
  }

  /// <summary>
  /// The returned vecSize is wrapped with the ownership flag set to true, so the wrapper takes
  /// charge of the native vector it receives. The vecFlt, vecUChar, milSize and CalibTransform
  /// results further down are wrapped the same way.
  /// </summary>
  public static vecSize MILThread_GetSupportedResolutions() {
    vecSize ret = new vecSize(milpcPINVOKE.MILThread_GetSupportedResolutions(), true);
    return ret;
  }

  /// <summary>
  /// The two ShouldPoll queries and the two Poll calls are plain forwards with no exception check.
  /// Any pairing between them, such as asking ShouldTrainPoll before calling TrainPoll, is not
  /// enforced here. Each integer result reaches the caller unchanged.
  /// </summary>
  public static bool MILThread_NFTXMLShouldTrainPoll() {
    bool ret = milpcPINVOKE.MILThread_NFTXMLShouldTrainPoll();
    return ret;
  }

  public static bool MILThread_NFTXMLShouldLoadPoll() {
    bool ret = milpcPINVOKE.MILThread_NFTXMLShouldLoadPoll();
    return ret;
  }

  public static int MILThread_NFTXMLTrainPoll() {
    int ret = milpcPINVOKE.MILThread_NFTXMLTrainPoll();
    return ret;
  }

  public static int MILThread_NFTXMLLoadPoll() {
    int ret = milpcPINVOKE.MILThread_NFTXMLLoadPoll();
    return ret;
  }

  /// <summary>
  /// Each SetRun setter has a matching IsRunning getter further down. Both forward straight to
  /// native code, so a getter read right after a setter reports whatever the native side holds, not
  /// a value cached here.
  /// </summary>
  public static void MILThread_SetRunQRDecode(bool Run) {
    milpcPINVOKE.MILThread_SetRunQRDecode(Run);
  }

  public static void MILThread_SetRunBarcodeDecode(bool Run) {
    milpcPINVOKE.MILThread_SetRunBarcodeDecode(Run);
  }

  public static void MILThread_SetRunFrameTrack(bool Run) {
    milpcPINVOKE.MILThread_SetRunFrameTrack(Run);
  }

  public static void MILThread_SetRunVideoRegion(bool Run) {
    milpcPINVOKE.MILThread_SetRunVideoRegion(Run);
  }

  public static void MILThread_SetRunFaceTrack(bool Run) {
    milpcPINVOKE.MILThread_SetRunFaceTrack(Run);
  }

  public static void MILThread_SetRunFace3DTrack(bool Run) {
    milpcPINVOKE.MILThread_SetRunFace3DTrack(Run);
  }

  public static void MILThread_SetRunGyroStab(bool Run) {
    milpcPINVOKE.MILThread_SetRunGyroStab(Run);
  }

  public static void MILThread_SetRunNFTStats(bool Run) {
    milpcPINVOKE.MILThread_SetRunNFTStats(Run);
  }

  public static void MILThread_SetRunMarkerInPaint(bool Run) {
    milpcPINVOKE.MILThread_SetRunMarkerInPaint(Run);
  }

  public static void MILThread_SetRunGyroTracking(bool Run) {
    milpcPINVOKE.MILThread_SetRunGyroTracking(Run);
  }

  public static void MILThread_SetRunFlowTracking(bool Run) {
    milpcPINVOKE.MILThread_SetRunFlowTracking(Run);
  }

  public static void MILThread_SetRunRecognition(bool Run) {
    milpcPINVOKE.MILThread_SetRunRecognition(Run);
  }

  public static void MILThread_SetRunFingertip(bool Run) {
    milpcPINVOKE.MILThread_SetRunFingertip(Run);
  }

  /// <summary>
  /// These are the read-only counterparts of the SetRun setters. None of them checks for a pending
  /// native exception, and each one returns the native bool unchanged.
  /// </summary>
  public static bool MILThread_IsRunningQRDecode() {
    bool ret = milpcPINVOKE.MILThread_IsRunningQRDecode();
    return ret;
  }

  public static bool MILThread_IsRunningBarcodeDecode() {
    bool ret = milpcPINVOKE.MILThread_IsRunningBarcodeDecode();
    return ret;
  }

  public static bool MILThread_IsRunningFrameTrack() {
    bool ret = milpcPINVOKE.MILThread_IsRunningFrameTrack();
    return ret;
  }

  public static bool MILThread_IsRunningVideoRegion() {
    bool ret = milpcPINVOKE.MILThread_IsRunningVideoRegion();
    return ret;
  }

  public static bool MILThread_IsRunningFaceTrack() {
    bool ret = milpcPINVOKE.MILThread_IsRunningFaceTrack();
    return ret;
  }

  public static bool MILThread_IsRunningFace3DTrack() {
    bool ret = milpcPINVOKE.MILThread_IsRunningFace3DTrack();
    return ret;
  }

  public static bool MILThread_IsRunningGyroStab() {
    bool ret = milpcPINVOKE.MILThread_IsRunningGyroStab();
    return ret;
  }

  public static bool MILThread_IsRunningNFTStats() {
    bool ret = milpcPINVOKE.MILThread_IsRunningNFTStats();
    return ret;
  }

  public static bool MILThread_IsRunningMarkerInPaint() {
    bool ret = milpcPINVOKE.MILThread_IsRunningMarkerInPaint();
    return ret;
  }

  public static bool MILThread_IsRunningGyroTracking() {
    bool ret = milpcPINVOKE.MILThread_IsRunningGyroTracking();
    return ret;
  }

  public static bool MILThread_IsRunningFlowTracking() {
    bool ret = milpcPINVOKE.MILThread_IsRunningFlowTracking();
    return ret;
  }

  public static bool MILThread_IsRunningRecognition() {
    bool ret = milpcPINVOKE.MILThread_IsRunningRecognition();
    return ret;
  }

  public static bool MILThread_IsRunningFingertip() {
    bool ret = milpcPINVOKE.MILThread_IsRunningFingertip();
    return ret;
  }

  /// <summary>
  /// These flag readers return the native state on each call without caching, so two consecutive
  /// reads can differ if the native side changes the flag in between.
  /// </summary>
  public static bool MILThread_GetSaveCamImgFlag() {
    bool ret = milpcPINVOKE.MILThread_GetSaveCamImgFlag();
    return ret;
  }

  public static bool MILThread_GetNFTLoadingFlag() {
    bool ret = milpcPINVOKE.MILThread_GetNFTLoadingFlag();
    return ret;
  }

  /// <summary>
  /// Results is passed as a native handle through getCPtr, and Yimagedata as a raw pointer with
  /// width and height. The wrapper does not check the buffer size, so the caller owns Yimagedata
  /// and must keep it valid, pinned if it is managed memory, for the whole call. Any pending native
  /// exception is then rethrown.
  /// </summary>
  public static void MILThread_RequestImg(milTrackResults Results, IntPtr Yimagedata, int width, int height) {
    milpcPINVOKE.MILThread_RequestImg__SWIG_0(milTrackResults.getCPtr(Results), Yimagedata, width, height);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The shorter RequestImg overloads drop height, then width, then the buffer pointer, and each
  /// uses a separate native entry. What the native side uses in place of the missing arguments is
  /// not visible here.
  /// </summary>
  public static void MILThread_RequestImg(milTrackResults Results, IntPtr Yimagedata, int width) {
    milpcPINVOKE.MILThread_RequestImg__SWIG_1(milTrackResults.getCPtr(Results), Yimagedata, width);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void MILThread_RequestImg(milTrackResults Results, IntPtr Yimagedata) {
    milpcPINVOKE.MILThread_RequestImg__SWIG_2(milTrackResults.getCPtr(Results), Yimagedata);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void MILThread_RequestImg(milTrackResults Results) {
    milpcPINVOKE.MILThread_RequestImg__SWIG_3(milTrackResults.getCPtr(Results));
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Pixels is forwarded as a raw pointer with no length or dimensions, so how many bytes the
  /// native side reads is decided there.
  /// </summary>
  public static void MILThread_SetImg(IntPtr Pixels) {
    milpcPINVOKE.MILThread_SetImg(Pixels);
  }

  /// <summary>
  /// Passes the destination Pixels pointer and a texture width but no height. The caller keeps the
  /// buffer alive for the call.
  /// </summary>
  public static void MILThread_RequestImgPtr(IntPtr Pixels, int TexWidth) {
    milpcPINVOKE.MILThread_RequestImgPtr(Pixels, TexWidth);
  }

  /// <summary>
  /// Returns the native pointer unchanged. Nothing here records who frees it or how long it stays
  /// valid.
  /// </summary>
  public static IntPtr MILThread_RequestImgPtrDirect() {
    return milpcPINVOKE.MILThread_RequestImgPtrDirect();
  }

  /// <summary>
  /// Unlike the neighbouring calls, this one takes a SWIGTYPE_p_float wrapper instead of an IntPtr,
  /// so only its handle from getCPtr crosses.
  /// </summary>
  public static void MILThread_RequestDepthLayerPtr(SWIGTYPE_p_float Pixels, int TexWidth) {
    milpcPINVOKE.MILThread_RequestDepthLayerPtr(SWIGTYPE_p_float.getCPtr(Pixels), TexWidth);
  }

  /// <summary>
  /// Only the Pixels pointer is sent, with no width or height. The mask size is decided natively.
  /// </summary>
  public static void MILThread_RequestMarkerInPaintMaskPtr(IntPtr Pixels) {
    milpcPINVOKE.MILThread_RequestMarkerInPaintMaskPtr(Pixels);
  }

  /// <summary>
  /// SeqIdx is forwarded without a bounds check, so any int, including a negative one, reaches
  /// native code.
  /// </summary>
  public static void MILThread_SetVidRegSeqIdx(int SeqIdx) {
    milpcPINVOKE.MILThread_SetVidRegSeqIdx(SeqIdx);
  }

  public static void MILThread_SetVidRegDebug(bool RegDebug) {
    milpcPINVOKE.MILThread_SetVidRegDebug(RegDebug);
  }

  /// <summary>
  /// The Path string is marshalled to native code. Any error raised natively while handling it is
  /// rethrown here after the call returns.
  /// </summary>
  public static void MILThread_SetVidRegXML(string Path) {
    milpcPINVOKE.MILThread_SetVidRegXML(Path);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Pts crosses as a vecPt2DArrs handle, not as a copy made here. A pending native exception is
  /// rethrown after the call.
  /// </summary>
  public static void MILThread_SetVidRegPts(vecPt2DArrs Pts) {
    milpcPINVOKE.MILThread_SetVidRegPts(vecPt2DArrs.getCPtr(Pts));
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void MILThread_FaceRetrain() {
    milpcPINVOKE.MILThread_FaceRetrain();
  }

  public static void MILThread_SetFaceDebug(bool Debug) {
    milpcPINVOKE.MILThread_SetFaceDebug(Debug);
  }

  public static void MILThread_Face3DReset() {
    milpcPINVOKE.MILThread_Face3DReset();
  }

  public static void MILThread_Face3DSmoothReset() {
    milpcPINVOKE.MILThread_Face3DSmoothReset();
  }

  /// <summary>
  /// Weight is forwarded without clamping, because no range check is made in C#.
  /// </summary>
  public static void MILThread_Face3DSetFilterWeight(float Weight) {
    milpcPINVOKE.MILThread_Face3DSetFilterWeight(Weight);
  }

  public static void MILThread_Face3DSetDebug(bool Debug) {
    milpcPINVOKE.MILThread_Face3DSetDebug(Debug);
  }

  /// <summary>
  /// Threshold is forwarded as given, with no validation on the managed side.
  /// </summary>
  public static void MILThread_SetNFTStatsThreshold(int Threshold) {
    milpcPINVOKE.MILThread_SetNFTStatsThreshold(Threshold);
  }

  /// <summary>
  /// X, Y, Width and Height are forwarded as four ints with no validation. Negative or oversized
  /// values reach native code unchanged.
  /// </summary>
  public static void MILThread_SetNFTStatsROI(int X, int Y, int Width, int Height) {
    milpcPINVOKE.MILThread_SetNFTStatsROI(X, Y, Width, Height);
  }

  public static void MILThread_SetNFTStatsDebug(bool Debug) {
    milpcPINVOKE.MILThread_SetNFTStatsDebug(Debug);
  }

  /// <summary>
  /// The Expand and Radius floats for the InPaint settings are passed through without a range
  /// check.
  /// </summary>
  public static void MILThread_SetMarkerInPaintExpand(float Expand) {
    milpcPINVOKE.MILThread_SetMarkerInPaintExpand(Expand);
  }

  public static void MILThread_SetMarkerInPaintRadius(float Radius) {
    milpcPINVOKE.MILThread_SetMarkerInPaintRadius(Radius);
  }

  /// <summary>
  /// These are plain bool setters. Nothing here ties them to MILThread_RequestMarkerInPaintMaskPtr
  /// or to SetRunMarkerInPaint, so any dependency between them lives natively.
  /// </summary>
  public static void MILThread_SetMarkerInPaintGetMaskOnly(bool GetMaskOnly) {
    milpcPINVOKE.MILThread_SetMarkerInPaintGetMaskOnly(GetMaskOnly);
  }

  public static void MILThread_SetMarkerInPaintDebug(bool Debug) {
    milpcPINVOKE.MILThread_SetMarkerInPaintDebug(Debug);
  }

  public static void MILThread_SetFlowTrackingDebug(bool Set) {
    milpcPINVOKE.MILThread_SetFlowTrackingDebug(Set);
  }

  public static void MILThread_SetUpdateBGModel(bool Set) {
    milpcPINVOKE.MILThread_SetUpdateBGModel(Set);
  }

  /// <summary>
  /// TexID is an int forwarded as given. Whether it names a valid texture is not checked here.
  /// </summary>
  public static void MILThread_SetCamTex(int TexID) {
    milpcPINVOKE.MILThread_SetCamTex(TexID);
  }

  /// <summary>
  /// milOrientiation is cast to int, so its member values must match the numbering the native side
  /// uses. MILThread_SetTopFaceOrientiation converts its argument the same way.
  /// </summary>
  public static void MILThread_SetOrientiation(milOrientiation Orient) {
    milpcPINVOKE.MILThread_SetOrientiation((int)Orient);
  }

  /// <summary>
  /// The overload without cardboardID uses its own native entry, so the value used when it is
  /// omitted comes from native code.
  /// </summary>
  public static void MILThread_BindTextureByID(int cardboardID) {
    milpcPINVOKE.MILThread_BindTextureByID__SWIG_0(cardboardID);
  }

  public static void MILThread_BindTextureByID() {
    milpcPINVOKE.MILThread_BindTextureByID__SWIG_1();
  }

  /// <summary>
  /// Returns a new owning vecFlt built from the native result. The two shorter overloads reach
  /// separate native entries, so an omitted FarPlane or NearPlane is supplied natively. ScrWidth,
  /// ScrHeight, VidWidth and VidHeight are not checked for zero here.
  /// </summary>
  public static vecFlt MILThread_GetProjection(int ScrWidth, int ScrHeight, int VidWidth, int VidHeight, bool RetainAspectRatio, float NearPlane, float FarPlane) {
    vecFlt ret = new vecFlt(milpcPINVOKE.MILThread_GetProjection__SWIG_0(ScrWidth, ScrHeight, VidWidth, VidHeight, RetainAspectRatio, NearPlane, FarPlane), true);
    return ret;
  }

  public static vecFlt MILThread_GetProjection(int ScrWidth, int ScrHeight, int VidWidth, int VidHeight, bool RetainAspectRatio, float NearPlane) {
    vecFlt ret = new vecFlt(milpcPINVOKE.MILThread_GetProjection__SWIG_1(ScrWidth, ScrHeight, VidWidth, VidHeight, RetainAspectRatio, NearPlane), true);
    return ret;
  }

  public static vecFlt MILThread_GetProjection(int ScrWidth, int ScrHeight, int VidWidth, int VidHeight, bool RetainAspectRatio) {
    vecFlt ret = new vecFlt(milpcPINVOKE.MILThread_GetProjection__SWIG_2(ScrWidth, ScrHeight, VidWidth, VidHeight, RetainAspectRatio), true);
    return ret;
  }

  /// <summary>
  /// This is the widest LoadFrame overload. SubMarkers and ColFlagRegion cross as handles and the
  /// two strings are marshalled. The bool result is captured first, and then any pending native
  /// exception is thrown instead of returning it, so a caller gets either the exception or the
  /// bool, never both.
  /// </summary>
  public static bool MILThread_LoadFrame(int FrameIndex, string ImgPath, string FingerPath, int CubeIdx, float CubeSize, bool HighRes, bool IsAsset, vecSubMarker SubMarkers, tellalorColFlagRegion ColFlagRegion) {
    bool ret = milpcPINVOKE.MILThread_LoadFrame__SWIG_0(FrameIndex, ImgPath, FingerPath, CubeIdx, CubeSize, HighRes, IsAsset, vecSubMarker.getCPtr(SubMarkers), tellalorColFlagRegion.getCPtr(ColFlagRegion));
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each shorter LoadFrame drops one more trailing parameter, from ColFlagRegion down to CubeSize,
  /// and calls its own native entry. FrameIndex, ImgPath, FingerPath and CubeIdx are required in
  /// every overload.
  /// </summary>
  public static bool MILThread_LoadFrame(int FrameIndex, string ImgPath, string FingerPath, int CubeIdx, float CubeSize, bool HighRes, bool IsAsset, vecSubMarker SubMarkers) {
    bool ret = milpcPINVOKE.MILThread_LoadFrame__SWIG_1(FrameIndex, ImgPath, FingerPath, CubeIdx, CubeSize, HighRes, IsAsset, vecSubMarker.getCPtr(SubMarkers));
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool MILThread_LoadFrame(int FrameIndex, string ImgPath, string FingerPath, int CubeIdx, float CubeSize, bool HighRes, bool IsAsset) {
    bool ret = milpcPINVOKE.MILThread_LoadFrame__SWIG_2(FrameIndex, ImgPath, FingerPath, CubeIdx, CubeSize, HighRes, IsAsset);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool MILThread_LoadFrame(int FrameIndex, string ImgPath, string FingerPath, int CubeIdx, float CubeSize, bool HighRes) {
    bool ret = milpcPINVOKE.MILThread_LoadFrame__SWIG_3(FrameIndex, ImgPath, FingerPath, CubeIdx, CubeSize, HighRes);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool MILThread_LoadFrame(int FrameIndex, string ImgPath, string FingerPath, int CubeIdx, float CubeSize) {
    bool ret = milpcPINVOKE.MILThread_LoadFrame__SWIG_4(FrameIndex, ImgPath, FingerPath, CubeIdx, CubeSize);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool MILThread_LoadFrame(int FrameIndex, string ImgPath, string FingerPath, int CubeIdx) {
    bool ret = milpcPINVOKE.MILThread_LoadFrame__SWIG_5(FrameIndex, ImgPath, FingerPath, CubeIdx);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Offset crosses as a vecFlt handle, and its length is not checked here. Unlike
  /// SetFrameMarkerSize below, this call checks for a pending native exception before returning.
  /// </summary>
  public static bool MILThread_SetFrameMarkerOffset(int FrameIdx, int MarkIdx, vecFlt Offset) {
    bool ret = milpcPINVOKE.MILThread_SetFrameMarkerOffset(FrameIdx, MarkIdx, vecFlt.getCPtr(Offset));
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports only through its bool and has no pending-exception check. Width and Height are
  /// forwarded without validation.
  /// </summary>
  public static bool MILThread_SetFrameMarkerSize(int FrameIdx, int MarkIdx, float Width, float Height) {
    bool ret = milpcPINVOKE.MILThread_SetFrameMarkerSize(FrameIdx, MarkIdx, Width, Height);
    return ret;
  }

  /// <summary>
  /// Returns a CalibTransform wrapper that owns its native result. MILThread_Calibrate below
  /// accepts the same type by handle.
  /// </summary>
  public static CalibTransform MILThread_GetCalibTransform() {
    CalibTransform ret = new CalibTransform(milpcPINVOKE.MILThread_GetCalibTransform(), true);
    return ret;
  }

  public static void MILThread_Calibrate(CalibTransform Calibration) {
    milpcPINVOKE.MILThread_Calibrate(CalibTransform.getCPtr(Calibration));
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// X, Y, Width, Height and Orientation are all plain ints. Orientation here is not a
  /// milOrientiation, so no enum conversion happens. The shorter overload omits Orientation and
  /// uses its own native entry.
  /// </summary>
  public static bool MILThread_SaveCamImg(string Path, int X, int Y, int Width, int Height, int Orientation) {
    bool ret = milpcPINVOKE.MILThread_SaveCamImg__SWIG_0(Path, X, Y, Width, Height, Orientation);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool MILThread_SaveCamImg(string Path, int X, int Y, int Width, int Height) {
    bool ret = milpcPINVOKE.MILThread_SaveCamImg__SWIG_1(Path, X, Y, Width, Height);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The bool result is returned only when no native exception is pending afterwards.
  /// </summary>
  public static bool MILThread_SaveLastQRImg(string Path) {
    bool ret = milpcPINVOKE.MILThread_SaveLastQRImg(Path);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both enums are cast to int. The Stop, Retake, Pause and Resume calls below each either take a
  /// CameraCaptureObject or omit it, and the overloads that omit it use separate native entries.
  /// </summary>
  public static bool MILThread_StartVidCapture(string Path, CameraCaptureObject CaptureObject, CameraCaptureType CaptureType) {
    bool ret = milpcPINVOKE.MILThread_StartVidCapture(Path, (int)CaptureObject, (int)CaptureType);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns bytes as an owning vecUChar. What the bytes hold is not interpreted here, and this
  /// call does not check for a pending exception.
  /// </summary>
  public static vecUChar MILThread_StopVidCapture(CameraCaptureObject CaptureObject) {
    vecUChar ret = new vecUChar(milpcPINVOKE.MILThread_StopVidCapture__SWIG_0((int)CaptureObject), true);
    return ret;
  }

  public static vecUChar MILThread_StopVidCapture() {
    vecUChar ret = new vecUChar(milpcPINVOKE.MILThread_StopVidCapture__SWIG_1(), true);
    return ret;
  }

  public static bool MILThread_RetakeVidCapture(CameraCaptureObject CaptureObject) {
    bool ret = milpcPINVOKE.MILThread_RetakeVidCapture__SWIG_0((int)CaptureObject);
    return ret;
  }

  public static bool MILThread_RetakeVidCapture() {
    bool ret = milpcPINVOKE.MILThread_RetakeVidCapture__SWIG_1();
    return ret;
  }

  public static void MILThread_PauseVidCapture(CameraCaptureObject CaptureObject) {
    milpcPINVOKE.MILThread_PauseVidCapture__SWIG_0((int)CaptureObject);
  }

  public static void MILThread_PauseVidCapture() {
    milpcPINVOKE.MILThread_PauseVidCapture__SWIG_1();
  }

  public static void MILThread_ResumeVidCapture(CameraCaptureObject CaptureObject) {
    milpcPINVOKE.MILThread_ResumeVidCapture__SWIG_0((int)CaptureObject);
  }

  public static void MILThread_ResumeVidCapture() {
    milpcPINVOKE.MILThread_ResumeVidCapture__SWIG_1();
  }

  /// <summary>
  /// The camera list comes back as a vecUChar byte vector, not as strings or objects, so decoding
  /// it is left to the caller.
  /// </summary>
  public static vecUChar MILThread_GetAvailableCameras() {
    vecUChar ret = new vecUChar(milpcPINVOKE.MILThread_GetAvailableCameras(), true);
    return ret;
  }

  /// <summary>
  /// The shorter overload omits SubMarkers and uses its own native entry. Both overloads rethrow a
  /// pending native exception before returning the bool.
  /// </summary>
  public static bool MIL_TrainNFTModel(string ImgFile, string ModelPath, vecSubMarker SubMarkers) {
    bool ret = milpcPINVOKE.MIL_TrainNFTModel__SWIG_0(ImgFile, ModelPath, vecSubMarker.getCPtr(SubMarkers));
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool MIL_TrainNFTModel(string ImgFile, string ModelPath) {
    bool ret = milpcPINVOKE.MIL_TrainNFTModel__SWIG_1(ImgFile, ModelPath);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing, so the only outcome that can reach the caller here is a rethrown pending
  /// exception.
  /// </summary>
  public static void MIL_WatermarkCheck(string Str) {
    milpcPINVOKE.MIL_WatermarkCheck(Str);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
  }

  public static int MIL_GetSVNRev() {
    int ret = milpcPINVOKE.MIL_GetSVNRev();
    return ret;
  }

  /// <summary>
  /// The MoviePlayer calls share native player state. Init, Play, Pause, Stop and Release are
  /// separate entries, and no order between them is checked here.
  /// </summary>
  public static void MIL_MoviePlayerInit() {
    milpcPINVOKE.MIL_MoviePlayerInit();
  }

  public static void MIL_MoviePlayerStop() {
    milpcPINVOKE.MIL_MoviePlayerStop();
  }

  public static void MIL_MoviePlayerRelease() {
    milpcPINVOKE.MIL_MoviePlayerRelease();
  }

  public static void MIL_MoviePlayerPause() {
    milpcPINVOKE.MIL_MoviePlayerPause();
  }

  public static void MIL_MoviePlayerPlay() {
    milpcPINVOKE.MIL_MoviePlayerPlay();
  }

  public static void MIL_MoviePlayerSetLoop(bool Loop) {
    milpcPINVOKE.MIL_MoviePlayerSetLoop(Loop);
  }

  public static bool MIL_MoviePlayerGetLoop() {
    bool ret = milpcPINVOKE.MIL_MoviePlayerGetLoop();
    return ret;
  }

  /// <summary>
  /// The native int is cast to VideoStatus without validation, in the same way as
  /// MILThread_GetThreadMode.
  /// </summary>
  public static VideoStatus MIL_MoviePlayerGetStatus() {
    VideoStatus ret = (VideoStatus)milpcPINVOKE.MIL_MoviePlayerGetStatus();
    return ret;
  }

  public static void MIL_MoviePlayerBindTex() {
    milpcPINVOKE.MIL_MoviePlayerBindTex();
  }

  /// <summary>
  /// ID is forwarded as given. MIL_MoviePlayerBindTex above takes no arguments, so whichever
  /// texture it uses is chosen natively.
  /// </summary>
  public static void MIL_MoviePlayerSetTexID(int ID) {
    milpcPINVOKE.MIL_MoviePlayerSetTexID(ID);
  }

  /// <summary>
  /// The milSize wrapper is created before the pending-exception check. When an exception is
  /// thrown, the wrapper is dropped without being returned.
  /// </summary>
  public static milSize MIL_MoviePlayerGetVideoDimensions(string FilePath) {
    milSize ret = new milSize(milpcPINVOKE.MIL_MoviePlayerGetVideoDimensions(FilePath), true);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload without ForceInitAudioSessionIOS uses a separate native entry, so the flag's
  /// omitted value is chosen natively.
  /// </summary>
  public static void MIL_MoviePlayerPlayFile(string FilePath, bool ForceInitAudioSessionIOS) {
    milpcPINVOKE.MIL_MoviePlayerPlayFile__SWIG_0(FilePath, ForceInitAudioSessionIOS);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void MIL_MoviePlayerPlayFile(string FilePath) {
    milpcPINVOKE.MIL_MoviePlayerPlayFile__SWIG_1(FilePath);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Directory and asset paths come back as vecUChar byte vectors rather than strings, so
  /// converting them to text is left to the caller. This holds for the Android directory getters
  /// below as well.
  /// </summary>
  public static vecUChar MIL_GetHomeDirIOS() {
    vecUChar ret = new vecUChar(milpcPINVOKE.MIL_GetHomeDirIOS__SWIG_0(), true);
    return ret;
  }

  public static vecUChar MIL_GetHomeDirIOS(string Path) {
    vecUChar ret = new vecUChar(milpcPINVOKE.MIL_GetHomeDirIOS__SWIG_1(Path), true);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static vecUChar MIL_GetAssetPathIOS(string Path) {
    vecUChar ret = new vecUChar(milpcPINVOKE.MIL_GetAssetPathIOS(Path), true);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void MIL_WriteScreenShotToAlbumIOS(string Path) {
    milpcPINVOKE.MIL_WriteScreenShotToAlbumIOS(Path);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The GPS calls forward directly, with no managed state. MIL_GPSIsRunning reports the native
  /// flag.
  /// </summary>
  public static void MIL_GPSStart() {
    milpcPINVOKE.MIL_GPSStart();
  }

  public static void MIL_GPSStop() {
    milpcPINVOKE.MIL_GPSStop();
  }

  public static bool MIL_GPSIsRunning() {
    bool ret = milpcPINVOKE.MIL_GPSIsRunning();
    return ret;
  }

  /// <summary>
  /// Returns void and takes Results by handle, so any location data reaches the caller through that
  /// object. A pending native exception is rethrown afterwards.
  /// </summary>
  public static void MIL_GPSGetLoc(milGPSLoc Results) {
    milpcPINVOKE.MIL_GPSGetLoc(milGPSLoc.getCPtr(Results));
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
  }

  public static vecUChar MIL_GetExternalFilesDirAndroid() {
    vecUChar ret = new vecUChar(milpcPINVOKE.MIL_GetExternalFilesDirAndroid(), true);
    return ret;
  }

  public static vecUChar MIL_GetExternalStorageDirectoryAndroid() {
    vecUChar ret = new vecUChar(milpcPINVOKE.MIL_GetExternalStorageDirectoryAndroid(), true);
    return ret;
  }

  /// <summary>
  /// The file contents come back as an owning vecUChar and are not decoded here. A pending native
  /// exception is thrown only after the wrapper has been built.
  /// </summary>
  public static vecUChar MIL_ReadFileFromExternalStorageAndroid(string Path) {
    vecUChar ret = new vecUChar(milpcPINVOKE.MIL_ReadFileFromExternalStorageAndroid(Path), true);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void MIL_WriteScreenShotToAlbumAndroid(string Path) {
    milpcPINVOKE.MIL_WriteScreenShotToAlbumAndroid(Path);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overload without ForceCopy uses its own native entry, so what it does about files that
  /// already exist is decided natively.
  /// </summary>
  public static bool MIL_CopyAssetsToExternalFilesDirAndroid(string Path, bool ForceCopy) {
    bool ret = milpcPINVOKE.MIL_CopyAssetsToExternalFilesDirAndroid__SWIG_0(Path, ForceCopy);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool MIL_CopyAssetsToExternalFilesDirAndroid(string Path) {
    bool ret = milpcPINVOKE.MIL_CopyAssetsToExternalFilesDirAndroid__SWIG_1(Path);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards four floats in x, y, z, w order, with no normalization or validation here.
  /// </summary>
  public static void MILThread_GyroUpdate(float x, float y, float z, float w){
  	milpcPINVOKE.MILThread_GyroUpdate(x,y,z,w);
  }
  
  /// <summary>
  /// Wraps the native pointer with the ownership flag false, so the returned tellalorTrackOptions
  /// does not take charge of the native object. It wraps the pointer without a zero test, whereas
  /// the Options getter below returns null for IntPtr.Zero.
  /// </summary>
  public static tellalorTrackOptions MIL_GetOptions(){
    tellalorTrackOptions ret = new tellalorTrackOptions(milpcPINVOKE.MIL_GetOptions(), false);
  	return ret;
  }
  
  /// <summary>
  /// A static property over native option storage. The setter passes the handle of value. The
  /// getter wraps the current pointer without ownership and returns null when the native pointer is
  /// IntPtr.Zero. Each get builds a new wrapper, so two reads are never the same reference even
  /// when both refer to the same native object.
  /// </summary>
  public static tellalorTrackOptions Options {
    set {
  	  milpcPINVOKE.Options_set(tellalorTrackOptions.getCPtr(value));
  	}
  	get {
      IntPtr cPtr = milpcPINVOKE.Options_get();
      tellalorTrackOptions ret = (cPtr == IntPtr.Zero) ? null : new tellalorTrackOptions(cPtr, false);
  	  return ret;
  	}
  }

  /// <summary>
  /// All four point vectors cross as handles and nothing is returned, so any output has to come
  /// back through one of the passed vectors.
  /// </summary>
  public static void MIL_NFTPerspectiveTransform(vecPt2D srcCorners, vecPt2D dstCorners, vecPt2D srcPoints, vecPt2D dstPoints) {
    milpcPINVOKE.MIL_NFTPerspectiveTransform__SWIG_0(vecPt2D.getCPtr(srcCorners), vecPt2D.getCPtr(dstCorners), vecPt2D.getCPtr(srcPoints), vecPt2D.getCPtr(dstPoints));
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Raw source and destination pixel pointers are sent with their width, height and Channels. No
  /// sizes are checked here, so the caller keeps both buffers valid and large enough for the whole
  /// call.
  /// </summary>
  public static bool MIL_NFTPerspectiveTransform(vecPt2D Corners, IntPtr SrcPixels, int SrcWidth, int SrcHeight, IntPtr DstPixels, int DstWidth, int DstHeight, int Channels) {
    bool ret = milpcPINVOKE.MIL_NFTPerspectiveTransform__SWIG_1(vecPt2D.getCPtr(Corners), SrcPixels, SrcWidth, SrcHeight, DstPixels, DstWidth, DstHeight, Channels);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These camera getters read native values on every call. Each one returns exactly what native
  /// code reports.
  /// </summary>
  public static int MILThread_GetCamImageWidth() {
    int ret = milpcPINVOKE.MILThread_GetCamImageWidth();
    return ret;
  }

  public static int MILThread_GetCamImageHeight() {
    int ret = milpcPINVOKE.MILThread_GetCamImageHeight();
    return ret;
  }

  public static float MILThread_GetCamFps() {
    float ret = milpcPINVOKE.MILThread_GetCamFps();
    return ret;
  }

  /// <summary>
  /// Returns a raw int, even though Init takes CameraPixelFormat. Casting it to that enum is left
  /// to the caller and, like any C# enum cast, is not range-checked.
  /// </summary>
  public static int MILThread_GetCamPixelFormatIn() {
    int ret = milpcPINVOKE.MILThread_GetCamPixelFormatIn();
    return ret;
  }

  public static void MILThread_SetShakeRange(float PosRange, float RotRange) {
    milpcPINVOKE.MILThread_SetShakeRange(PosRange, RotRange);
  }

  /// <summary>
  /// index is a uint, so negative values cannot be passed. The other bound is checked only
  /// natively, if at all.
  /// </summary>
  public static int MILThread_GetOrbPointsNumber(uint index) {
    int ret = milpcPINVOKE.MILThread_GetOrbPointsNumber(index);
    return ret;
  }

  public static void MILThread_SetTopFaceThreshold(double t) {
    milpcPINVOKE.MILThread_SetTopFaceThreshold(t);
  }

  /// <summary>
  /// Returns an owning milSize for the marker at Index. MILThread_GetMarkerType takes the same uint
  /// index.
  /// </summary>
  public static milSize MILThread_GetMarkerSize(uint Index) {
    milSize ret = new milSize(milpcPINVOKE.MILThread_GetMarkerSize(Index), true);
    return ret;
  }

  public static int MILThread_GetMarkerType(uint Index) {
    int ret = milpcPINVOKE.MILThread_GetMarkerType(Index);
    return ret;
  }

  /// <summary>
  /// The string is marshalled back from native code, and no pending-exception check follows.
  /// </summary>
  public static string MILThread_GetImage() {
    string ret = milpcPINVOKE.MILThread_GetImage();
    return ret;
  }

  /// <summary>
  /// The path is marshalled and a pending native exception is rethrown. MILThread_MovieStop and
  /// MILThread_IsRecording forward without any check.
  /// </summary>
  public static void MILThread_MovieRecording(string path) {
    milpcPINVOKE.MILThread_MovieRecording(path);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void MILThread_MovieStop() {
    milpcPINVOKE.MILThread_MovieStop();
  }

  public static bool MILThread_IsRecording() {
    bool ret = milpcPINVOKE.MILThread_IsRecording();
    return ret;
  }

  public static bool MILThread_IsIOS7() {
    bool ret = milpcPINVOKE.MILThread_IsIOS7();
    return ret;
  }

  public static void MILThread_StartCameraForCode() {
    milpcPINVOKE.MILThread_StartCameraForCode();
  }

  public static void MILThread_StopCameraForCode() {
    milpcPINVOKE.MILThread_StopCameraForCode();
  }

  /// <summary>
  /// The code comes back as an owning vecUChar of bytes and is not interpreted here.
  /// </summary>
  public static vecUChar MILThread_GetRetCode() {
    vecUChar ret = new vecUChar(milpcPINVOKE.MILThread_GetRetCode(), true);
    return ret;
  }

  /// <summary>
  /// The overload without Scale calls its own native entry, so the default scale is chosen
  /// natively.
  /// </summary>
  public static void MILThread_SetNFTSize(int Size, double Scale) {
    milpcPINVOKE.MILThread_SetNFTSize__SWIG_0(Size, Scale);
  }

  public static void MILThread_SetNFTSize(int Size) {
    milpcPINVOKE.MILThread_SetNFTSize__SWIG_1(Size);
  }

  /// <summary>
  /// Path is marshalled for the native log setup. MILThread_WriteLog below passes fm through
  /// without an exception check.
  /// </summary>
  public static void MILThread_init_log(string Path) {
    milpcPINVOKE.MILThread_init_log(Path);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Combines two paths, a texture size, a corner vector, a raw source buffer and a marker size.
  /// Only the strings and the vector are converted; the other arguments go through as given.
  /// </summary>
  public static bool MILThread_SaveTexImg(string Path, int TexWidth, int TexHeight, vecPt2D Corners, IntPtr SrcPixels, int SrcWidth, int SrcHeight, string Path2, int MarkerWidth, int MarkerHeight) {
    bool ret = milpcPINVOKE.MILThread_SaveTexImg(Path, TexWidth, TexHeight, vecPt2D.getCPtr(Corners), SrcPixels, SrcWidth, SrcHeight, Path2, MarkerWidth, MarkerHeight);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool MILThread_SaveMarker(string Path, vecPt2D Corners, IntPtr SrcPixels, int SrcWidth, int SrcHeight, int MarkerWidth, int MarkerHeight) {
    bool ret = milpcPINVOKE.MILThread_SaveMarker(Path, vecPt2D.getCPtr(Corners), SrcPixels, SrcWidth, SrcHeight, MarkerWidth, MarkerHeight);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The decoded result comes back as bytes in an owning vecUChar. The string path is marshalled
  /// and a pending exception is rethrown.
  /// </summary>
  public static vecUChar MILThread_QRdecode(string Path) {
    vecUChar ret = new vecUChar(milpcPINVOKE.MILThread_QRdecode(Path), true);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both strings are marshalled and nothing is returned, so success or failure shows only through
  /// a rethrown exception.
  /// </summary>
  public static void MILThread_QRencode(string Path, string QRstring) {
    milpcPINVOKE.MILThread_QRencode(Path, QRstring);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
  }

  public static string MILThread_GetFaceImage() {
    string ret = milpcPINVOKE.MILThread_GetFaceImage();
    return ret;
  }

  public static void MILThread_FaceMovieRecording(string path) {
    milpcPINVOKE.MILThread_FaceMovieRecording(path);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void MILThread_FaceMovieStop() {
    milpcPINVOKE.MILThread_FaceMovieStop();
  }

  public static void MILThread_FaceMovieStart() {
    milpcPINVOKE.MILThread_FaceMovieStart();
  }

  public static bool MILThread_FaceAppear() {
    bool ret = milpcPINVOKE.MILThread_FaceAppear();
    return ret;
  }

  public static void MILThread_BackToCamera() {
    milpcPINVOKE.MILThread_BackToCamera();
  }

  /// <summary>
  /// Takes two path strings but, unlike most string-taking calls here, does not check for a pending
  /// native exception. The int is returned unchanged.
  /// </summary>
  public static int MILThread_FillingAlgorithm(string imagepath, string imagepath2) {
    int ret = milpcPINVOKE.MILThread_FillingAlgorithm(imagepath, imagepath2);
    return ret;
  }

  public static int MILThread_GetWordThinningAlgorithmScore(string imagepath, string imagepath1) {
    int ret = milpcPINVOKE.MILThread_GetWordThinningAlgorithmScore(imagepath, imagepath1);
    return ret;
  }

  /// <summary>
  /// The image file list crosses as a vecString handle, and the model path is marshalled as a
  /// string.
  /// </summary>
  public static bool MILThread_NFTTrainMarkerForTextRecognition(vecString strFullPathImageFile, string strFullModelPathFile) {
    bool ret = milpcPINVOKE.MILThread_NFTTrainMarkerForTextRecognition(vecString.getCPtr(strFullPathImageFile), strFullModelPathFile);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int MILThread_NormNFTMarkerSize(int Src) {
    int ret = milpcPINVOKE.MILThread_NormNFTMarkerSize(Src);
    return ret;
  }

  /// <summary>
  /// Returns the native int unchanged rather than converting it to a bool.
  /// </summary>
  public static int MILThread_IsCameraInitialized() {
    int ret = milpcPINVOKE.MILThread_IsCameraInitialized();
    return ret;
  }

  public static void MILThread_SetTopFaceOrientiation(milOrientiation Orient) {
    milpcPINVOKE.MILThread_SetTopFaceOrientiation((int)Orient);
  }

  public static void MILThread_WriteLog(string fm) {
    milpcPINVOKE.MILThread_WriteLog(fm);
  }

  /// <summary>
  /// Sends three separate plane pointers with width and height. The other overload sends one
  /// combined buffer plus an IsARFoundation flag. Both are plain forwards with no size checks.
  /// </summary>
  public static void MILThread_GetYUVImageData(IntPtr Yimagedata, IntPtr UimageData, IntPtr VimageData, int width, int height) {
    milpcPINVOKE.MILThread_GetYUVImageData__SWIG_0(Yimagedata, UimageData, VimageData, width, height);
  }

  public static void MILThread_IsGetResult(bool isTrue) {
    milpcPINVOKE.MILThread_IsGetResult(isTrue);
  }

  public static void MILThread_GetYUVImageData(bool IsARFoundation, IntPtr YUVImageData, int width, int height) {
    milpcPINVOKE.MILThread_GetYUVImageData__SWIG_1(IsARFoundation, YUVImageData, width, height);
  }

  /// <summary>
  /// The returned string comes straight from native code. A pending exception raised while handling
  /// path replaces the return value.
  /// </summary>
  public static string MILThread_GetPath(string path) {
    string ret = milpcPINVOKE.MILThread_GetPath(path);
    if (milpcPINVOKE.SWIGPendingException.Pending) throw milpcPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the static readonly TELLALOR_ fields, each TRACKOPT_ property calls its native getter
  /// on every read. Values are never cached here, and every read costs a native call.
  /// </summary>
  public static int TRACKOPT_ENABLE_MIRROR {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_MIRROR_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_ADAPTIVETHRESHOLD {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_ADAPTIVETHRESHOLD_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_HIST_EQUALIZE {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_HIST_EQUALIZE_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_MODEL_BASED_THRESH {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_MODEL_BASED_THRESH_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_TRACK_NORMAL {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_TRACK_NORMAL_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_TRACK_NFT_BASED {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_TRACK_NFT_BASED_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_TRACK_FINGER {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_TRACK_FINGER_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_TRACK_OPTICAL_FLOW {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_TRACK_OPTICAL_FLOW_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_LINEFIT {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_LINEFIT_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_CAMCALIBFROMMARKER {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_CAMCALIBFROMMARKER_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_FINDDISTORTEDMARKER {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_FINDDISTORTEDMARKER_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_INVERT_MARKER_COLOR {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_INVERT_MARKER_COLOR_get();
      return ret;
    } 
  }

  /// <summary>
  /// The DEBUG_ variants follow the same pattern, with one native call per read and no caching.
  /// </summary>
  public static int TRACKOPT_ENABLE_DEBUG_ADAPTIVETHRESHOLD {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_DEBUG_ADAPTIVETHRESHOLD_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_DEBUG_HIST_EQUALIZE {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_DEBUG_HIST_EQUALIZE_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_DEBUG_MODEL_BASED_THRESH {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_DEBUG_MODEL_BASED_THRESH_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_DEBUG_TRACK_NORMAL {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_DEBUG_TRACK_NORMAL_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_DEBUG_TRACK_NFT_BASED {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_DEBUG_TRACK_NFT_BASED_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_DEBUG_TRACK_FINGER {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_DEBUG_TRACK_FINGER_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_DEBUG_TRACK_OPTICAL_FLOW {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_DEBUG_TRACK_OPTICAL_FLOW_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_DEBUG_LINEFIT {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_DEBUG_LINEFIT_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_DEBUG_CAMCALIBFROMMARKER {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_DEBUG_CAMCALIBFROMMARKER_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_DEBUG_FINDDISTORTEDMARKER {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_DEBUG_FINDDISTORTEDMARKER_get();
      return ret;
    } 
  }

  /// <summary>
  /// These final two properties are read the same way and return the native int unchanged.
  /// </summary>
  public static int TRACKOPT_ENABLE_DEBUG_CONTOURS {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_DEBUG_CONTOURS_get();
      return ret;
    } 
  }

  public static int TRACKOPT_ENABLE_DEBUG_CUBE_FACES {
    get {
      int ret = milpcPINVOKE.TRACKOPT_ENABLE_DEBUG_CUBE_FACES_get();
      return ret;
    } 
  }

}
