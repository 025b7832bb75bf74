/*
 * Exposes static entry points into a native tracking library, each passing its arguments unchanged
 * to the CSharp_ member of the same name and returning that member's result as is. Native objects
 * go in as HandleRef and come back as IntPtr, and nothing in this class wraps, tracks or frees a
 * returned pointer. Field access follows a Type_Field_get / Type_Field_set pattern, taking the
 * object as the first argument, creation and removal go through new_ / delete_ pairs, and
 * argument-less _get methods read library-wide values. No method checks, caches or converts
 * anything, so null handles, zero sizes, empty strings and out-of-range numbers are all handled,
 * or not, by the native side.
 */
using System;
using System.Runtime.InteropServices;

internal partial class milpcPINVOKE {

  /// <summary>
  /// Differs from the single-string form below only by the trailing bool; what the one-argument
  /// form uses in its place is decided natively, not here.
  /// </summary>
  static public bool MIL_CopyAssetsToExternalFilesDirAndroid__SWIG_0(string jarg1, bool jarg2) {
    return CSharp_MIL_CopyAssetsToExternalFilesDirAndroid__SWIG_0(jarg1, jarg2);
  }

  static public bool MIL_CopyAssetsToExternalFilesDirAndroid__SWIG_1(string jarg1) {
    return CSharp_MIL_CopyAssetsToExternalFilesDirAndroid__SWIG_1(jarg1);
  }

  /// <summary>
  /// The four floats are forwarded in the order given, with no unit conversion or range check, so
  /// swapping two arguments compiles and runs but feeds the native side wrong values.
  /// </summary>
  static public void MILThread_GyroUpdate(float jarg1, float jarg2, float jarg3, float jarg4) {
    CSharp_MILThread_GyroUpdate(jarg1, jarg2, jarg3, jarg4);
  }

  /// <summary>
  /// An IntPtr.Zero result, if the native call gives one, reaches the caller unchanged, because
  /// this method does not test the pointer.
  /// </summary>
  static public IntPtr MIL_GetOptions() {
    return CSharp_MIL_GetOptions();
  }

  /// <summary>
  /// The setter takes a HandleRef while both readers return IntPtr, so feeding a read value back in
  /// means wrapping the pointer in a new HandleRef with an object that stays reachable for the
  /// call.
  /// </summary>
  static public void Options_set(HandleRef jarg1) {
    CSharp_Options_set(jarg1);
  }

  static public IntPtr Options_get() {
    return CSharp_Options_get();
  }

  /// <summary>
  /// The two forms differ in shape: this one takes four handles and returns nothing, while the next
  /// one mixes a handle, a raw pointer and six ints and reports success as a bool.
  /// </summary>
  static public void MIL_NFTPerspectiveTransform__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4) {
    CSharp_MIL_NFTPerspectiveTransform__SWIG_0(jarg1, jarg2, jarg3, jarg4);
  }

  /// <summary>
  /// The IntPtr arguments are passed as bare addresses, so any managed buffer behind them must stay
  /// pinned until this call returns or the garbage collector may move it mid-call.
  /// </summary>
  static public bool MIL_NFTPerspectiveTransform__SWIG_1(HandleRef jarg1, IntPtr jarg2, int jarg3, int jarg4, IntPtr jarg5, int jarg6, int jarg7, int jarg8) {
    return CSharp_MIL_NFTPerspectiveTransform__SWIG_1(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7, jarg8);
  }

  /// <summary>
  /// Every camera query crosses into native code again; no value is remembered here, so repeated
  /// reads in a frame loop each pay the full call cost.
  /// </summary>
  static public int MILThread_GetCamImageWidth() {
    return CSharp_MILThread_GetCamImageWidth();
  }

  static public int MILThread_GetCamImageHeight() {
    return CSharp_MILThread_GetCamImageHeight();
  }

  static public float MILThread_GetCamFps() {
    return CSharp_MILThread_GetCamFps();
  }

  static public int MILThread_GetCamPixelFormatIn() {
    return CSharp_MILThread_GetCamPixelFormatIn();
  }

  /// <summary>
  /// Both floats go through untouched; any ordering requirement between them, such as a minimum
  /// before a maximum, is enforced only on the native side, if at all.
  /// </summary>
  static public void MILThread_SetShakeRange(float jarg1, float jarg2) {
    CSharp_MILThread_SetShakeRange(jarg1, jarg2);
  }

  static public int MILThread_GetOrbPointsNumber(uint jarg1) {
    return CSharp_MILThread_GetOrbPointsNumber(jarg1);
  }

  static public void MILThread_SetTopFaceThreshold(double jarg1) {
    CSharp_MILThread_SetTopFaceThreshold(jarg1);
  }

  /// <summary>
  /// Returns a raw pointer rather than a HandleRef, so reading it through milSize_Width_get or
  /// milSize_Height_get first needs it wrapped in a HandleRef.
  /// </summary>
  static public IntPtr MILThread_GetMarkerSize(uint jarg1) {
    return CSharp_MILThread_GetMarkerSize(jarg1);
  }

  static public int MILThread_GetMarkerType(uint jarg1) {
    return CSharp_MILThread_GetMarkerType(jarg1);
  }

  static public string MILThread_GetImage() {
    return CSharp_MILThread_GetImage();
  }

  /// <summary>
  /// Recording state is held only natively; with no managed flag kept here, MILThread_IsRecording
  /// is the only way this class offers to ask whether a recording is running.
  /// </summary>
  static public void MILThread_MovieRecording(string jarg1) {
    CSharp_MILThread_MovieRecording(jarg1);
  }

  static public void MILThread_MovieStop() {
    CSharp_MILThread_MovieStop();
  }

  static public bool MILThread_IsRecording() {
    return CSharp_MILThread_IsRecording();
  }

  static public bool MILThread_IsIOS7() {
    return CSharp_MILThread_IsIOS7();
  }

  /// <summary>
  /// Start and stop are separate calls with no pairing check here, so calling stop without start,
  /// or start twice, is passed straight through.
  /// </summary>
  static public void MILThread_StartCameraForCode() {
    CSharp_MILThread_StartCameraForCode();
  }

  static public void MILThread_StopCameraForCode() {
    CSharp_MILThread_StopCameraForCode();
  }

  static public IntPtr MILThread_GetRetCode() {
    return CSharp_MILThread_GetRetCode();
  }

  /// <summary>
  /// The single-int form omits the double; the value used in its place comes from the native side.
  /// </summary>
  static public void MILThread_SetNFTSize__SWIG_0(int jarg1, double jarg2) {
    CSharp_MILThread_SetNFTSize__SWIG_0(jarg1, jarg2);
  }

  static public void MILThread_SetNFTSize__SWIG_1(int jarg1) {
    CSharp_MILThread_SetNFTSize__SWIG_1(jarg1);
  }

  static public void MILThread_init_log(string jarg1) {
    CSharp_MILThread_init_log(jarg1);
  }

  /// <summary>
  /// Ten arguments are forwarded positionally, mixing strings, a HandleRef, a raw pointer and ints;
  /// the raw pointer gets no pinning or length check, so the caller keeps the memory valid and
  /// sized for the whole call.
  /// </summary>
  static public bool MILThread_SaveTexImg(string jarg1, int jarg2, int jarg3, HandleRef jarg4, IntPtr jarg5, int jarg6, int jarg7, string jarg8, int jarg9, int jarg10) {
    return CSharp_MILThread_SaveTexImg(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7, jarg8, jarg9, jarg10);
  }

  /// <summary>
  /// Same pattern as SaveTexImg with fewer arguments: a path string, a handle, a raw pointer and
  /// four ints, with success reported as the returned bool.
  /// </summary>
  static public bool MILThread_SaveMarker(string jarg1, HandleRef jarg2, IntPtr jarg3, int jarg4, int jarg5, int jarg6, int jarg7) {
    return CSharp_MILThread_SaveMarker(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7);
  }

  /// <summary>
  /// The decoded result comes back as a raw pointer, not a string, and nothing here converts or
  /// releases it.
  /// </summary>
  static public IntPtr MILThread_QRdecode(string jarg1) {
    return CSharp_MILThread_QRdecode(jarg1);
  }

  static public void MILThread_QRencode(string jarg1, string jarg2) {
    CSharp_MILThread_QRencode(jarg1, jarg2);
  }

  static public string MILThread_GetFaceImage() {
    return CSharp_MILThread_GetFaceImage();
  }

  /// <summary>
  /// Face recording has separate start, stop and recording-with-path calls; the order they must be
  /// used in is not enforced here.
  /// </summary>
  static public void MILThread_FaceMovieRecording(string jarg1) {
    CSharp_MILThread_FaceMovieRecording(jarg1);
  }

  static public void MILThread_FaceMovieStop() {
    CSharp_MILThread_FaceMovieStop();
  }

  static public void MILThread_FaceMovieStart() {
    CSharp_MILThread_FaceMovieStart();
  }

  static public bool MILThread_FaceAppear() {
    return CSharp_MILThread_FaceAppear();
  }

  static public void MILThread_BackToCamera() {
    CSharp_MILThread_BackToCamera();
  }

  /// <summary>
  /// Both strings go through unchanged and the int result is returned as is; no sentinel values are
  /// mapped to exceptions here.
  /// </summary>
  static public int MILThread_FillingAlgorithm(string jarg1, string jarg2) {
    return CSharp_MILThread_FillingAlgorithm(jarg1, jarg2);
  }

  static public int MILThread_GetWordThinningAlgorithmScore(string jarg1, string jarg2) {
    return CSharp_MILThread_GetWordThinningAlgorithmScore(jarg1, jarg2);
  }

  /// <summary>
  /// The handle argument keeps its wrapper object reachable until the native call returns, which
  /// HandleRef guarantees for the duration of the call only.
  /// </summary>
  static public bool MILThread_NFTTrainMarkerForTextRecognition(HandleRef jarg1, string jarg2) {
    return CSharp_MILThread_NFTTrainMarkerForTextRecognition(jarg1, jarg2);
  }

  static public int MILThread_NormNFTMarkerSize(int jarg1) {
    return CSharp_MILThread_NormNFTMarkerSize(jarg1);
  }

  static public int MILThread_IsCameraInitialized() {
    return CSharp_MILThread_IsCameraInitialized();
  }

  static public void MILThread_SetTopFaceOrientiation(int jarg1) {
    CSharp_MILThread_SetTopFaceOrientiation(jarg1);
  }

  static public void MILThread_WriteLog(string jarg1) {
    CSharp_MILThread_WriteLog(jarg1);
  }

  /// <summary>
  /// This form takes three raw pointers and two ints; the other form takes a bool, one raw pointer
  /// and two ints, so callers pick by argument shape, and every pointer must stay valid through the
  /// call.
  /// </summary>
  static public void MILThread_GetYUVImageData__SWIG_0(IntPtr jarg1, IntPtr jarg2, IntPtr jarg3, int jarg4, int jarg5) {
    CSharp_MILThread_GetYUVImageData__SWIG_0(jarg1, jarg2, jarg3, jarg4, jarg5);
  }

  /// <summary>
  /// Only sets a flag on the native side; the shown code gives no matching getter for it.
  /// </summary>
  static public void MILThread_IsGetResult(bool jarg1) {
    CSharp_MILThread_IsGetResult(jarg1);
  }

  static public void MILThread_GetYUVImageData__SWIG_1(bool jarg1, IntPtr jarg2, int jarg3, int jarg4) {
    CSharp_MILThread_GetYUVImageData__SWIG_1(jarg1, jarg2, jarg3, jarg4);
  }

  static public string MILThread_GetPath(string jarg1) {
    return CSharp_MILThread_GetPath(jarg1);
  }

  /// <summary>
  /// The handle identifies the native size object to read; a handle over IntPtr.Zero is not
  /// rejected here.
  /// </summary>
  static public int milSize_Width_get(HandleRef jarg1) {
    return CSharp_milSize_Width_get(jarg1);
  }

  static public int milSize_Height_get(HandleRef jarg1) {
    return CSharp_milSize_Height_get(jarg1);
  }

  /// <summary>
  /// One form takes no arguments and the other takes two ints; both hand back a raw pointer that
  /// this class does not wrap.
  /// </summary>
  static public IntPtr new_milSize__SWIG_0() {
    return CSharp_new_milSize__SWIG_0();
  }

  static public IntPtr new_milSize__SWIG_1(int jarg1, int jarg2) {
    return CSharp_new_milSize__SWIG_1(jarg1, jarg2);
  }

  /// <summary>
  /// Passing the object as a HandleRef keeps its wrapper from being collected while the native call
  /// runs, which matters when this is reached from a finalizer.
  /// </summary>
  static public void delete_milSize(HandleRef jarg1) {
    CSharp_delete_milSize(jarg1);
  }

  /// <summary>
  /// Transform field reads return raw pointers; how long each stays usable relative to its owning
  /// object is not tracked here.
  /// </summary>
  static public IntPtr milTransform_T_get(HandleRef jarg1) {
    return CSharp_milTransform_T_get(jarg1);
  }

  static public IntPtr milTransform_Pos_get(HandleRef jarg1) {
    return CSharp_milTransform_Pos_get(jarg1);
  }

  static public IntPtr milTransform_Rot_get(HandleRef jarg1) {
    return CSharp_milTransform_Rot_get(jarg1);
  }

  static public IntPtr new_milTransform() {
    return CSharp_new_milTransform();
  }

  static public void delete_milTransform(HandleRef jarg1) {
    CSharp_delete_milTransform(jarg1);
  }

  /// <summary>
  /// Each flag is read by its own native call, so checking several flags costs one boundary
  /// crossing per flag.
  /// </summary>
  static public bool milTrackResult_FoundFlag_get(HandleRef jarg1) {
    return CSharp_milTrackResult_FoundFlag_get(jarg1);
  }

  static public bool milTrackResult_FoundFlowFlag_get(HandleRef jarg1) {
    return CSharp_milTrackResult_FoundFlowFlag_get(jarg1);
  }

  static public bool milTrackResult_FoundGyroFlag_get(HandleRef jarg1) {
    return CSharp_milTrackResult_FoundGyroFlag_get(jarg1);
  }

  static public bool milTrackResult_FingerFoundFlag_get(HandleRef jarg1) {
    return CSharp_milTrackResult_FingerFoundFlag_get(jarg1);
  }

  static public bool milTrackResult_FingerActivatedFlag_get(HandleRef jarg1) {
    return CSharp_milTrackResult_FingerActivatedFlag_get(jarg1);
  }

  static public bool milTrackResult_FoundColFlag_get(HandleRef jarg1) {
    return CSharp_milTrackResult_FoundColFlag_get(jarg1);
  }

  /// <summary>
  /// Composite fields come back as raw pointers rather than copies made here.
  /// </summary>
  static public IntPtr milTrackResult_FrameT_get(HandleRef jarg1) {
    return CSharp_milTrackResult_FrameT_get(jarg1);
  }

  static public IntPtr milTrackResult_MarkerT_get(HandleRef jarg1) {
    return CSharp_milTrackResult_MarkerT_get(jarg1);
  }

  static public IntPtr milTrackResult_MarkerSize_get(HandleRef jarg1) {
    return CSharp_milTrackResult_MarkerSize_get(jarg1);
  }

  static public IntPtr milTrackResult_Corners_get(HandleRef jarg1) {
    return CSharp_milTrackResult_Corners_get(jarg1);
  }

  static public IntPtr milTrackResult_MarkerEvents_get(HandleRef jarg1) {
    return CSharp_milTrackResult_MarkerEvents_get(jarg1);
  }

  static public IntPtr milTrackResult_FingerPos_get(HandleRef jarg1) {
    return CSharp_milTrackResult_FingerPos_get(jarg1);
  }

  /// <summary>
  /// Index fields are returned as plain ints with no mapping of negative or sentinel values.
  /// </summary>
  static public int milTrackResult_FingerRegionIdx_get(HandleRef jarg1) {
    return CSharp_milTrackResult_FingerRegionIdx_get(jarg1);
  }

  static public int milTrackResult_PageIdx_get(HandleRef jarg1) {
    return CSharp_milTrackResult_PageIdx_get(jarg1);
  }

  static public int milTrackResult_SubMarkerPageIndex_get(HandleRef jarg1) {
    return CSharp_milTrackResult_SubMarkerPageIndex_get(jarg1);
  }

  static public IntPtr new_milTrackResult() {
    return CSharp_new_milTrackResult();
  }

  static public void delete_milTrackResult(HandleRef jarg1) {
    CSharp_delete_milTrackResult(jarg1);
  }

  /// <summary>
  /// The results object exposes its fields one call at a time; reading many fields means many
  /// separate native calls against the same handle.
  /// </summary>
  static public bool milTrackResults_IsNew_get(HandleRef jarg1) {
    return CSharp_milTrackResults_IsNew_get(jarg1);
  }

  static public IntPtr milTrackResults_QRID_get(HandleRef jarg1) {
    return CSharp_milTrackResults_QRID_get(jarg1);
  }

  static public IntPtr milTrackResults_BarcodeID_get(HandleRef jarg1) {
    return CSharp_milTrackResults_BarcodeID_get(jarg1);
  }

  static public IntPtr milTrackResults_HwUnityImageData_get(HandleRef jarg1) {
    return CSharp_milTrackResults_HwUnityImageData_get(jarg1);
  }

  static public IntPtr milTrackResults_Stats_get(HandleRef jarg1) {
    return CSharp_milTrackResults_Stats_get(jarg1);
  }

  static public IntPtr milTrackResults_Faces_get(HandleRef jarg1) {
    return CSharp_milTrackResults_Faces_get(jarg1);
  }

  static public IntPtr milTrackResults_Face3D_get(HandleRef jarg1) {
    return CSharp_milTrackResults_Face3D_get(jarg1);
  }

  static public IntPtr milTrackResults_GyroStabDisplacement_get(HandleRef jarg1) {
    return CSharp_milTrackResults_GyroStabDisplacement_get(jarg1);
  }

  static public IntPtr milTrackResults_VidReg_get(HandleRef jarg1) {
    return CSharp_milTrackResults_VidReg_get(jarg1);
  }

  static public IntPtr milTrackResults_Vec_get(HandleRef jarg1) {
    return CSharp_milTrackResults_Vec_get(jarg1);
  }

  /// <summary>
  /// Returned unchanged; a caller comparing it with other IDs gets whatever the native field holds.
  /// </summary>
  static public int milTrackResults_RecognitionID_get(HandleRef jarg1) {
    return CSharp_milTrackResults_RecognitionID_get(jarg1);
  }

  /// <summary>
  /// Collection-like fields come back as raw pointers, not managed lists, so element access needs
  /// native helpers.
  /// </summary>
  static public IntPtr milTrackResults_SetRecognitionIDs_get(HandleRef jarg1) {
    return CSharp_milTrackResults_SetRecognitionIDs_get(jarg1);
  }

  static public IntPtr milTrackResults_SetMarkIds_get(HandleRef jarg1) {
    return CSharp_milTrackResults_SetMarkIds_get(jarg1);
  }

  static public IntPtr milTrackResults_setProIds_get(HandleRef jarg1) {
    return CSharp_milTrackResults_setProIds_get(jarg1);
  }

  static public IntPtr milTrackResults_RecognitionCorners_get(HandleRef jarg1) {
    return CSharp_milTrackResults_RecognitionCorners_get(jarg1);
  }

  static public int milTrackResults_RecognitionROIID_get(HandleRef jarg1) {
    return CSharp_milTrackResults_RecognitionROIID_get(jarg1);
  }

  /// <summary>
  /// Bool fields of the results object follow the same one-call-per-field pattern as the track
  /// result flags above.
  /// </summary>
  static public bool milTrackResults_IsRecognitionAim_get(HandleRef jarg1) {
    return CSharp_milTrackResults_IsRecognitionAim_get(jarg1);
  }

  static public bool milTrackResults_FoundFingertip_get(HandleRef jarg1) {
    return CSharp_milTrackResults_FoundFingertip_get(jarg1);
  }

  static public bool milTrackResults_FoundActivatedMarker_get(HandleRef jarg1) {
    return CSharp_milTrackResults_FoundActivatedMarker_get(jarg1);
  }

  static public IntPtr milTrackResults_Fingertip_get(HandleRef jarg1) {
    return CSharp_milTrackResults_Fingertip_get(jarg1);
  }

  /// <summary>
  /// Paired with delete_milTrackResults, which takes the object back as a HandleRef.
  /// </summary>
  static public IntPtr new_milTrackResults() {
    return CSharp_new_milTrackResults();
  }

  static public void delete_milTrackResults(HandleRef jarg1) {
    CSharp_delete_milTrackResults(jarg1);
  }

  /// <summary>
  /// These argument-less getters read library-wide ints; each call crosses the boundary again, so
  /// code testing many of them may read each one once and keep the value.
  /// </summary>
  static public int TELLALOR_MOBILE_ACCELERATION_get() {
    return CSharp_TELLALOR_MOBILE_ACCELERATION_get();
  }

  static public int TELLALOR_BIG_FERN_SIZE_get() {
    return CSharp_TELLALOR_BIG_FERN_SIZE_get();
  }

  static public int TELLALOR_TEXT_OPTIMIZATIONS_get() {
    return CSharp_TELLALOR_TEXT_OPTIMIZATIONS_get();
  }

  static public int TELLALOR_NEW_NFT_get() {
    return CSharp_TELLALOR_NEW_NFT_get();
  }

  static public int TELLALOR_MOBILE_OPTIMIZATIONS_get() {
    return CSharp_TELLALOR_MOBILE_OPTIMIZATIONS_get();
  }

  static public int TELLALOR_MOBILE_ENABLE_NEON_get() {
    return CSharp_TELLALOR_MOBILE_ENABLE_NEON_get();
  }

  static public int TELLALOR_MOBILE_get() {
    return CSharp_TELLALOR_MOBILE_get();
  }

  static public int TELLALOR_OPTIM_NO_DISTORTION_get() {
    return CSharp_TELLALOR_OPTIM_NO_DISTORTION_get();
  }

  static public int TELLALOR_OPTIM_NO_HOMOGENEOUS_get() {
    return CSharp_TELLALOR_OPTIM_NO_HOMOGENEOUS_get();
  }

  static public int TELLALOR_HIGH_PRECISION_get() {
    return CSharp_TELLALOR_HIGH_PRECISION_get();
  }

  /// <summary>
  /// The COMPILE_ENABLE group follows the same argument-less pattern, one native call per value
  /// read.
  /// </summary>
  static public int TELLALOR_COMPILE_ENABLE_BARCODE_get() {
    return CSharp_TELLALOR_COMPILE_ENABLE_BARCODE_get();
  }

  static public int TELLALOR_COMPILE_ENABLE_TEMPLATE_get() {
    return CSharp_TELLALOR_COMPILE_ENABLE_TEMPLATE_get();
  }

  static public int TELLALOR_COMPILE_ENABLE_QR_get() {
    return CSharp_TELLALOR_COMPILE_ENABLE_QR_get();
  }

  static public int TELLALOR_COMPILE_ENABLE_ZXING_BARCODE_get() {
    return CSharp_TELLALOR_COMPILE_ENABLE_ZXING_BARCODE_get();
  }

  static public int TELLALOR_COMPILE_ENABLE_NFT_get() {
    return CSharp_TELLALOR_COMPILE_ENABLE_NFT_get();
  }

  static public int TELLALOR_COMPILE_ENABLE_FINGERTRACK_get() {
    return CSharp_TELLALOR_COMPILE_ENABLE_FINGERTRACK_get();
  }

  static public int TELLALOR_COMPILE_ENABLE_VIDREGTRACK_get() {
    return CSharp_TELLALOR_COMPILE_ENABLE_VIDREGTRACK_get();
  }

  static public int TELLALOR_COMPILE_ENABLE_FLOWSTAB_get() {
    return CSharp_TELLALOR_COMPILE_ENABLE_FLOWSTAB_get();
  }

  static public int TELLALOR_COMPILE_ENABLE_MARKER_INPAINT_get() {
    return CSharp_TELLALOR_COMPILE_ENABLE_MARKER_INPAINT_get();
  }

  static public int TELLALOR_COMPILE_ENABLE_MARKERCAMCALIB_get() {
    return CSharp_TELLALOR_COMPILE_ENABLE_MARKERCAMCALIB_get();
  }

  static public int TELLALOR_COMPILE_ENABLE_MARKERDEFORM_get() {
    return CSharp_TELLALOR_COMPILE_ENABLE_MARKERDEFORM_get();
  }

  static public int TELLALOR_COMPILE_ENABLE_NFTTOOLS_get() {
    return CSharp_TELLALOR_COMPILE_ENABLE_NFTTOOLS_get();
  }

  static public int TELLALOR_COMPILE_ENABLE_OPENCVTOOLS_get() {
    return CSharp_TELLALOR_COMPILE_ENABLE_OPENCVTOOLS_get();
  }

  static public int TELLALOR_COMPILE_ENABLE_FACETRACK_get() {
    return CSharp_TELLALOR_COMPILE_ENABLE_FACETRACK_get();
  }

  static public int TELLALOR_COMPILE_ENABLE_FACETRACK_3D_get() {
    return CSharp_TELLALOR_COMPILE_ENABLE_FACETRACK_3D_get();
  }

  /// <summary>
  /// Returns the new database as a raw pointer; every other tellalorNFTBasedDB_ method here expects
  /// it back wrapped in a HandleRef as the first argument.
  /// </summary>
  static public IntPtr new_tellalorNFTBasedDB() {
    return CSharp_new_tellalorNFTBasedDB();
  }

  static public void delete_tellalorNFTBasedDB(HandleRef jarg1) {
    CSharp_delete_tellalorNFTBasedDB(jarg1);
  }

  /// <summary>
  /// The two forms differ only by the trailing bool; the three-argument form leaves that value to
  /// the native side.
  /// </summary>
  static public bool tellalorNFTBasedDB_AddQR__SWIG_0(HandleRef jarg1, string jarg2, string jarg3, bool jarg4) {
    return CSharp_tellalorNFTBasedDB_AddQR__SWIG_0(jarg1, jarg2, jarg3, jarg4);
  }

  static public bool tellalorNFTBasedDB_AddQR__SWIG_1(HandleRef jarg1, string jarg2, string jarg3) {
    return CSharp_tellalorNFTBasedDB_AddQR__SWIG_1(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// After the name string come three doubles and an int, then three doubles and an int again, plus
  /// an optional trailing bool, so misplacing one value shifts every later one.
  /// </summary>
  static public bool tellalorNFTBasedDB_AddGPSDMS__SWIG_0(HandleRef jarg1, string jarg2, double jarg3, double jarg4, double jarg5, int jarg6, double jarg7, double jarg8, double jarg9, int jarg10, bool jarg11) {
    return CSharp_tellalorNFTBasedDB_AddGPSDMS__SWIG_0(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7, jarg8, jarg9, jarg10, jarg11);
  }

  static public bool tellalorNFTBasedDB_AddGPSDMS__SWIG_1(HandleRef jarg1, string jarg2, double jarg3, double jarg4, double jarg5, int jarg6, double jarg7, double jarg8, double jarg9, int jarg10) {
    return CSharp_tellalorNFTBasedDB_AddGPSDMS__SWIG_1(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7, jarg8, jarg9, jarg10);
  }

  /// <summary>
  /// Same optional trailing bool as AddQR, here after the name string and two doubles.
  /// </summary>
  static public bool tellalorNFTBasedDB_AddGPSDD__SWIG_0(HandleRef jarg1, string jarg2, double jarg3, double jarg4, bool jarg5) {
    return CSharp_tellalorNFTBasedDB_AddGPSDD__SWIG_0(jarg1, jarg2, jarg3, jarg4, jarg5);
  }

  static public bool tellalorNFTBasedDB_AddGPSDD__SWIG_1(HandleRef jarg1, string jarg2, double jarg3, double jarg4) {
    return CSharp_tellalorNFTBasedDB_AddGPSDD__SWIG_1(jarg1, jarg2, jarg3, jarg4);
  }

  static public bool tellalorNFTBasedDB_AddNFT__SWIG_0(HandleRef jarg1, string jarg2, bool jarg3) {
    return CSharp_tellalorNFTBasedDB_AddNFT__SWIG_0(jarg1, jarg2, jarg3);
  }

  static public bool tellalorNFTBasedDB_AddNFT__SWIG_1(HandleRef jarg1, string jarg2) {
    return CSharp_tellalorNFTBasedDB_AddNFT__SWIG_1(jarg1, jarg2);
  }

  /// <summary>
  /// One form removes by int and the other by string; both report the outcome as a bool from native
  /// code.
  /// </summary>
  static public bool tellalorNFTBasedDB_Remove__SWIG_0(HandleRef jarg1, int jarg2) {
    return CSharp_tellalorNFTBasedDB_Remove__SWIG_0(jarg1, jarg2);
  }

  static public bool tellalorNFTBasedDB_Remove__SWIG_1(HandleRef jarg1, string jarg2) {
    return CSharp_tellalorNFTBasedDB_Remove__SWIG_1(jarg1, jarg2);
  }

  static public void tellalorNFTBasedDB_Clear(HandleRef jarg1) {
    CSharp_tellalorNFTBasedDB_Clear(jarg1);
  }

  /// <summary>
  /// Uses the same layout of three doubles and an int, twice, that AddGPSDMS takes after its name
  /// string.
  /// </summary>
  static public void tellalorNFTBasedDB_SetGPSCurrDMS(HandleRef jarg1, double jarg2, double jarg3, double jarg4, int jarg5, double jarg6, double jarg7, double jarg8, int jarg9) {
    CSharp_tellalorNFTBasedDB_SetGPSCurrDMS(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7, jarg8, jarg9);
  }

  static public void tellalorNFTBasedDB_SetGPSCurrDD(HandleRef jarg1, double jarg2, double jarg3) {
    CSharp_tellalorNFTBasedDB_SetGPSCurrDD(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// Three forms take two, one or no doubles after the handle; values left out are chosen natively.
  /// </summary>
  static public void tellalorNFTBasedDB_SetGPSLoadThresholds__SWIG_0(HandleRef jarg1, double jarg2, double jarg3) {
    CSharp_tellalorNFTBasedDB_SetGPSLoadThresholds__SWIG_0(jarg1, jarg2, jarg3);
  }

  static public void tellalorNFTBasedDB_SetGPSLoadThresholds__SWIG_1(HandleRef jarg1, double jarg2) {
    CSharp_tellalorNFTBasedDB_SetGPSLoadThresholds__SWIG_1(jarg1, jarg2);
  }

  static public void tellalorNFTBasedDB_SetGPSLoadThresholds__SWIG_2(HandleRef jarg1) {
    CSharp_tellalorNFTBasedDB_SetGPSLoadThresholds__SWIG_2(jarg1);
  }

  /// <summary>
  /// TRACKOPT values are read one native call at a time, like the constants above.
  /// </summary>
  static public int TRACKOPT_ENABLE_MIRROR_get() {
    return CSharp_TRACKOPT_ENABLE_MIRROR_get();
  }

  static public int TRACKOPT_ENABLE_ADAPTIVETHRESHOLD_get() {
    return CSharp_TRACKOPT_ENABLE_ADAPTIVETHRESHOLD_get();
  }

  static public int TRACKOPT_ENABLE_HIST_EQUALIZE_get() {
    return CSharp_TRACKOPT_ENABLE_HIST_EQUALIZE_get();
  }

  static public int TRACKOPT_ENABLE_MODEL_BASED_THRESH_get() {
    return CSharp_TRACKOPT_ENABLE_MODEL_BASED_THRESH_get();
  }

  static public int TRACKOPT_ENABLE_TRACK_NORMAL_get() {
    return CSharp_TRACKOPT_ENABLE_TRACK_NORMAL_get();
  }

  static public int TRACKOPT_ENABLE_TRACK_NFT_BASED_get() {
    return CSharp_TRACKOPT_ENABLE_TRACK_NFT_BASED_get();
  }

  static public int TRACKOPT_ENABLE_TRACK_FINGER_get() {
    return CSharp_TRACKOPT_ENABLE_TRACK_FINGER_get();
  }

  static public int TRACKOPT_ENABLE_TRACK_OPTICAL_FLOW_get() {
    return CSharp_TRACKOPT_ENABLE_TRACK_OPTICAL_FLOW_get();
  }

  static public int TRACKOPT_ENABLE_LINEFIT_get() {
    return CSharp_TRACKOPT_ENABLE_LINEFIT_get();
  }

  static public int TRACKOPT_ENABLE_CAMCALIBFROMMARKER_get() {
    return CSharp_TRACKOPT_ENABLE_CAMCALIBFROMMARKER_get();
  }

  static public int TRACKOPT_ENABLE_FINDDISTORTEDMARKER_get() {
    return CSharp_TRACKOPT_ENABLE_FINDDISTORTEDMARKER_get();
  }

  static public int TRACKOPT_ENABLE_INVERT_MARKER_COLOR_get() {
    return CSharp_TRACKOPT_ENABLE_INVERT_MARKER_COLOR_get();
  }

  /// <summary>
  /// Most options above have a DEBUG_ counterpart here; MIRROR and INVERT_MARKER_COLOR have none,
  /// while CONTOURS and CUBE_FACES appear only as DEBUG_ entries.
  /// </summary>
  static public int TRACKOPT_ENABLE_DEBUG_ADAPTIVETHRESHOLD_get() {
    return CSharp_TRACKOPT_ENABLE_DEBUG_ADAPTIVETHRESHOLD_get();
  }

  static public int TRACKOPT_ENABLE_DEBUG_HIST_EQUALIZE_get() {
    return CSharp_TRACKOPT_ENABLE_DEBUG_HIST_EQUALIZE_get();
  }

  static public int TRACKOPT_ENABLE_DEBUG_MODEL_BASED_THRESH_get() {
    return CSharp_TRACKOPT_ENABLE_DEBUG_MODEL_BASED_THRESH_get();
  }

  static public int TRACKOPT_ENABLE_DEBUG_TRACK_NORMAL_get() {
    return CSharp_TRACKOPT_ENABLE_DEBUG_TRACK_NORMAL_get();
  }

  static public int TRACKOPT_ENABLE_DEBUG_TRACK_NFT_BASED_get() {
    return CSharp_TRACKOPT_ENABLE_DEBUG_TRACK_NFT_BASED_get();
  }

  static public int TRACKOPT_ENABLE_DEBUG_TRACK_FINGER_get() {
    return CSharp_TRACKOPT_ENABLE_DEBUG_TRACK_FINGER_get();
  }

  static public int TRACKOPT_ENABLE_DEBUG_TRACK_OPTICAL_FLOW_get() {
    return CSharp_TRACKOPT_ENABLE_DEBUG_TRACK_OPTICAL_FLOW_get();
  }

  static public int TRACKOPT_ENABLE_DEBUG_LINEFIT_get() {
    return CSharp_TRACKOPT_ENABLE_DEBUG_LINEFIT_get();
  }

  static public int TRACKOPT_ENABLE_DEBUG_CAMCALIBFROMMARKER_get() {
    return CSharp_TRACKOPT_ENABLE_DEBUG_CAMCALIBFROMMARKER_get();
  }

  static public int TRACKOPT_ENABLE_DEBUG_FINDDISTORTEDMARKER_get() {
    return CSharp_TRACKOPT_ENABLE_DEBUG_FINDDISTORTEDMARKER_get();
  }

  static public int TRACKOPT_ENABLE_DEBUG_CONTOURS_get() {
    return CSharp_TRACKOPT_ENABLE_DEBUG_CONTOURS_get();
  }

  static public int TRACKOPT_ENABLE_DEBUG_CUBE_FACES_get() {
    return CSharp_TRACKOPT_ENABLE_DEBUG_CUBE_FACES_get();
  }

  /// <summary>
  /// Frame indices are written and read in separate calls, with no check here that the from index
  /// is below the to index.
  /// </summary>
  static public void tellalorNFTBootStrap_FromFrameIdx_set(HandleRef jarg1, int jarg2) {
    CSharp_tellalorNFTBootStrap_FromFrameIdx_set(jarg1, jarg2);
  }

  static public int tellalorNFTBootStrap_FromFrameIdx_get(HandleRef jarg1) {
    return CSharp_tellalorNFTBootStrap_FromFrameIdx_get(jarg1);
  }

  static public void tellalorNFTBootStrap_ToFrameIdx_set(HandleRef jarg1, int jarg2) {
    CSharp_tellalorNFTBootStrap_ToFrameIdx_set(jarg1, jarg2);
  }

  static public int tellalorNFTBootStrap_ToFrameIdx_get(HandleRef jarg1) {
    return CSharp_tellalorNFTBootStrap_ToFrameIdx_get(jarg1);
  }

  /// <summary>
  /// The offset is written by passing another native object as a handle; no matching getter for it
  /// is shown.
  /// </summary>
  static public void tellalorNFTBootStrap_Offset_set(HandleRef jarg1, HandleRef jarg2) {
    CSharp_tellalorNFTBootStrap_Offset_set(jarg1, jarg2);
  }

}
