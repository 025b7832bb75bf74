/*
 * Exposes one static managed method for each field access, constructor, destructor and operation
 * of the tracking, recognition, segmentation and geometry types. Each method forwards its
 * arguments, in the same order, to the CSharp_-prefixed method of the same name on this class and
 * returns that method's result unchanged. Objects are addressed by HandleRef, which pairs a
 * managed wrapper with its pointer, while constructors and pointer-valued getters return bare
 * IntPtr values. The class declares no fields, so calls share no managed state here. Any ordering
 * or lifetime rules come from the new_ and delete_ pairs and from whatever the receiving side
 * enforces.
 */
using System;
using System.Runtime.InteropServices;

internal partial class milpcPINVOKE {

  /// <summary>
  /// Every setter in this file takes the target object as jarg1 and the new value as jarg2, with no
  /// range or null check. Out-of-range values reach the other side as they are.
  /// </summary>
  public static void tellalorTrackOptions_NFTBasedMode_set(HandleRef jarg1, int jarg2) {
    milpcPINVOKE.CSharp_tellalorTrackOptions_NFTBasedMode_set(jarg1, jarg2);
  }

  /// <summary>
  /// The local ret only holds the forwarded value before returning it. Getters add no conversion,
  /// caching or error handling, so each call reads the current field again.
  /// </summary>
  public static int tellalorTrackOptions_NFTBasedMode_get(HandleRef jarg1) {
    int ret = milpcPINVOKE.CSharp_tellalorTrackOptions_NFTBasedMode_get(jarg1);
    return ret;
  }

  /// <summary>
  /// HandleRef keeps jarg2's managed wrapper reachable only until this call returns. Nothing in
  /// this method extends jarg2's lifetime beyond that or links it to jarg1.
  /// </summary>
  public static void tellalorTrackOptions_NFTBasedDB_set(HandleRef jarg1, HandleRef jarg2) {
    milpcPINVOKE.CSharp_tellalorTrackOptions_NFTBasedDB_set(jarg1, jarg2);
  }

  /// <summary>
  /// Returns a bare IntPtr with no owner attached. Nothing here ties it to jarg1's wrapper, so the
  /// caller must keep jarg1 alive for as long as it uses this pointer.
  /// </summary>
  public static IntPtr tellalorTrackOptions_NFTBasedDB_get(HandleRef jarg1) {
    IntPtr ret = milpcPINVOKE.CSharp_tellalorTrackOptions_NFTBasedDB_get(jarg1);
    return ret;
  }

  public static void tellalorTrackOptions_NFTBasedDBMinKeyPts_set(HandleRef jarg1, int jarg2) {
    milpcPINVOKE.CSharp_tellalorTrackOptions_NFTBasedDBMinKeyPts_set(jarg1, jarg2);
  }

  public static int tellalorTrackOptions_NFTBasedDBMinKeyPts_get(HandleRef jarg1) {
    int ret = milpcPINVOKE.CSharp_tellalorTrackOptions_NFTBasedDBMinKeyPts_get(jarg1);
    return ret;
  }

  /// <summary>
  /// Both minimum-area fields take a double passed through without conversion. A zero or negative
  /// value is not rejected in this wrapper.
  /// </summary>
  public static void tellalorTrackOptions_QRLoadMinArea_set(HandleRef jarg1, double jarg2) {
    milpcPINVOKE.CSharp_tellalorTrackOptions_QRLoadMinArea_set(jarg1, jarg2);
  }

  public static double tellalorTrackOptions_QRLoadMinArea_get(HandleRef jarg1) {
    double ret = milpcPINVOKE.CSharp_tellalorTrackOptions_QRLoadMinArea_get(jarg1);
    return ret;
  }

  public static void tellalorTrackOptions_MarkerLoadMinArea_set(HandleRef jarg1, double jarg2) {
    milpcPINVOKE.CSharp_tellalorTrackOptions_MarkerLoadMinArea_set(jarg1, jarg2);
  }

  public static double tellalorTrackOptions_MarkerLoadMinArea_get(HandleRef jarg1) {
    double ret = milpcPINVOKE.CSharp_tellalorTrackOptions_MarkerLoadMinArea_get(jarg1);
    return ret;
  }

  /// <summary>
  /// VidRegParams and FaceParams are swapped in as whole objects by handle. The fields of
  /// VidRegParams can only be read individually through the getters further down.
  /// </summary>
  public static void tellalorTrackOptions_VidRegParams_set(HandleRef jarg1, HandleRef jarg2) {
    milpcPINVOKE.CSharp_tellalorTrackOptions_VidRegParams_set(jarg1, jarg2);
  }

  public static IntPtr tellalorTrackOptions_VidRegParams_get(HandleRef jarg1) {
    IntPtr ret = milpcPINVOKE.CSharp_tellalorTrackOptions_VidRegParams_get(jarg1);
    return ret;
  }

  public static void tellalorTrackOptions_FaceParams_set(HandleRef jarg1, HandleRef jarg2) {
    milpcPINVOKE.CSharp_tellalorTrackOptions_FaceParams_set(jarg1, jarg2);
  }

  public static IntPtr tellalorTrackOptions_FaceParams_get(HandleRef jarg1) {
    IntPtr ret = milpcPINVOKE.CSharp_tellalorTrackOptions_FaceParams_get(jarg1);
    return ret;
  }

  /// <summary>
  /// GyroFilterWeight is a plain double. No check limits it to any range such as 0 to 1 here.
  /// </summary>
  public static void tellalorTrackOptions_GyroFilterWeight_set(HandleRef jarg1, double jarg2) {
    milpcPINVOKE.CSharp_tellalorTrackOptions_GyroFilterWeight_set(jarg1, jarg2);
  }

  public static double tellalorTrackOptions_GyroFilterWeight_get(HandleRef jarg1) {
    double ret = milpcPINVOKE.CSharp_tellalorTrackOptions_GyroFilterWeight_get(jarg1);
    return ret;
  }

  public static void tellalorTrackOptions_CubeTopIdx_set(HandleRef jarg1, int jarg2) {
    milpcPINVOKE.CSharp_tellalorTrackOptions_CubeTopIdx_set(jarg1, jarg2);
  }

  public static int tellalorTrackOptions_CubeTopIdx_get(HandleRef jarg1) {
    int ret = milpcPINVOKE.CSharp_tellalorTrackOptions_CubeTopIdx_get(jarg1);
    return ret;
  }

  /// <summary>
  /// The boolean fields follow the same set/get pattern as the numeric ones, with the flag passed
  /// straight through.
  /// </summary>
  public static void tellalorTrackOptions_MarkerFingerUseDeprecated_set(HandleRef jarg1, bool jarg2) {
    milpcPINVOKE.CSharp_tellalorTrackOptions_MarkerFingerUseDeprecated_set(jarg1, jarg2);
  }

  public static bool tellalorTrackOptions_MarkerFingerUseDeprecated_get(HandleRef jarg1) {
    bool ret = milpcPINVOKE.CSharp_tellalorTrackOptions_MarkerFingerUseDeprecated_get(jarg1);
    return ret;
  }

  public static void tellalorTrackOptions_FeatureTrackUseDeprecated_set(HandleRef jarg1, bool jarg2) {
    milpcPINVOKE.CSharp_tellalorTrackOptions_FeatureTrackUseDeprecated_set(jarg1, jarg2);
  }

  public static bool tellalorTrackOptions_FeatureTrackUseDeprecated_get(HandleRef jarg1) {
    bool ret = milpcPINVOKE.CSharp_tellalorTrackOptions_FeatureTrackUseDeprecated_get(jarg1);
    return ret;
  }

  /// <summary>
  /// Recognizer is assigned by handle like the other nested objects. The getter below returns only
  /// a pointer, so reading it back does not give back the wrapper that was passed in.
  /// </summary>
  public static void tellalorTrackOptions_Recognizer_set(HandleRef jarg1, HandleRef jarg2) {
    milpcPINVOKE.CSharp_tellalorTrackOptions_Recognizer_set(jarg1, jarg2);
  }

  public static IntPtr tellalorTrackOptions_Recognizer_get(HandleRef jarg1) {
    IntPtr ret = milpcPINVOKE.CSharp_tellalorTrackOptions_Recognizer_get(jarg1);
    return ret;
  }

  public static void tellalorTrackOptions_IsColAR_set(HandleRef jarg1, bool jarg2) {
    milpcPINVOKE.CSharp_tellalorTrackOptions_IsColAR_set(jarg1, jarg2);
  }

  public static bool tellalorTrackOptions_IsColAR_get(HandleRef jarg1) {
    bool ret = milpcPINVOKE.CSharp_tellalorTrackOptions_IsColAR_get(jarg1);
    return ret;
  }

  /// <summary>
  /// Orientiation is carried as a raw int, not an enum. The caller must supply whatever integer the
  /// other side expects.
  /// </summary>
  public static void tellalorTrackOptions_Orientiation_set(HandleRef jarg1, int jarg2) {
    milpcPINVOKE.CSharp_tellalorTrackOptions_Orientiation_set(jarg1, jarg2);
  }

  public static int tellalorTrackOptions_Orientiation_get(HandleRef jarg1) {
    int ret = milpcPINVOKE.CSharp_tellalorTrackOptions_Orientiation_get(jarg1);
    return ret;
  }

  /// <summary>
  /// Only a destroy entry point appears for tellalorTrackOptions. After this call, jarg1's pointer
  /// should not be passed to any other method here.
  /// </summary>
  public static void delete_tellalorTrackOptions(HandleRef jarg1) {
    milpcPINVOKE.CSharp_delete_tellalorTrackOptions(jarg1);
  }

  /// <summary>
  /// The four ROI fields are written by four separate calls. Between those calls the object holds a
  /// partly updated rectangle, so set all four before anything reads it.
  /// </summary>
  public static void tellalorRecognitionMarker_roiX_set(HandleRef jarg1, float jarg2) {
    milpcPINVOKE.CSharp_tellalorRecognitionMarker_roiX_set(jarg1, jarg2);
  }

  public static float tellalorRecognitionMarker_roiX_get(HandleRef jarg1) {
    float ret = milpcPINVOKE.CSharp_tellalorRecognitionMarker_roiX_get(jarg1);
    return ret;
  }

  public static void tellalorRecognitionMarker_roiY_set(HandleRef jarg1, float jarg2) {
    milpcPINVOKE.CSharp_tellalorRecognitionMarker_roiY_set(jarg1, jarg2);
  }

  public static float tellalorRecognitionMarker_roiY_get(HandleRef jarg1) {
    float ret = milpcPINVOKE.CSharp_tellalorRecognitionMarker_roiY_get(jarg1);
    return ret;
  }

  public static void tellalorRecognitionMarker_roiWidth_set(HandleRef jarg1, float jarg2) {
    milpcPINVOKE.CSharp_tellalorRecognitionMarker_roiWidth_set(jarg1, jarg2);
  }

  public static float tellalorRecognitionMarker_roiWidth_get(HandleRef jarg1) {
    float ret = milpcPINVOKE.CSharp_tellalorRecognitionMarker_roiWidth_get(jarg1);
    return ret;
  }

  public static void tellalorRecognitionMarker_roiHeight_set(HandleRef jarg1, float jarg2) {
    milpcPINVOKE.CSharp_tellalorRecognitionMarker_roiHeight_set(jarg1, jarg2);
  }

  public static float tellalorRecognitionMarker_roiHeight_get(HandleRef jarg1) {
    float ret = milpcPINVOKE.CSharp_tellalorRecognitionMarker_roiHeight_get(jarg1);
    return ret;
  }

  /// <summary>
  /// normalizedWidth and normalizedHeight are ints, unlike the float ROI fields.
  /// </summary>
  public static void tellalorRecognitionMarker_normalizedWidth_set(HandleRef jarg1, int jarg2) {
    milpcPINVOKE.CSharp_tellalorRecognitionMarker_normalizedWidth_set(jarg1, jarg2);
  }

  public static int tellalorRecognitionMarker_normalizedWidth_get(HandleRef jarg1) {
    int ret = milpcPINVOKE.CSharp_tellalorRecognitionMarker_normalizedWidth_get(jarg1);
    return ret;
  }

  public static void tellalorRecognitionMarker_normalizedHeight_set(HandleRef jarg1, int jarg2) {
    milpcPINVOKE.CSharp_tellalorRecognitionMarker_normalizedHeight_set(jarg1, jarg2);
  }

  public static int tellalorRecognitionMarker_normalizedHeight_get(HandleRef jarg1) {
    int ret = milpcPINVOKE.CSharp_tellalorRecognitionMarker_normalizedHeight_get(jarg1);
    return ret;
  }

  /// <summary>
  /// imageIndex is a uint, so a negative int cannot be passed without a cast. For example, an
  /// unchecked cast of -1 arrives as 4294967295.
  /// </summary>
  public static void tellalorRecognitionMarker_imageIndex_set(HandleRef jarg1, uint jarg2) {
    milpcPINVOKE.CSharp_tellalorRecognitionMarker_imageIndex_set(jarg1, jarg2);
  }

  public static uint tellalorRecognitionMarker_imageIndex_get(HandleRef jarg1) {
    uint ret = milpcPINVOKE.CSharp_tellalorRecognitionMarker_imageIndex_get(jarg1);
    return ret;
  }

  /// <summary>
  /// Constructors return a bare IntPtr. Before it can be used with the HandleRef-taking methods,
  /// the caller must wrap it, typically as new HandleRef(owner, ptr).
  /// </summary>
  public static IntPtr new_tellalorRecognitionMarker() {
    IntPtr ret = milpcPINVOKE.CSharp_new_tellalorRecognitionMarker();
    return ret;
  }

  /// <summary>
  /// Counterpart of new_tellalorRecognitionMarker for the same type. Once called, the handle's
  /// pointer is spent.
  /// </summary>
  public static void delete_tellalorRecognitionMarker(HandleRef jarg1) {
    milpcPINVOKE.CSharp_delete_tellalorRecognitionMarker(jarg1);
  }

  public static IntPtr new_tellalorRecognition() {
    IntPtr ret = milpcPINVOKE.CSharp_new_tellalorRecognition();
    return ret;
  }

  public static void delete_tellalorRecognition(HandleRef jarg1) {
    milpcPINVOKE.CSharp_delete_tellalorRecognition(jarg1);
  }

  /// <summary>
  /// The bool result is the only failure signal. This wrapper raises no exception, so a false
  /// return from training must be checked by the caller.
  /// </summary>
  public static bool tellalorRecognition_trainMarker(HandleRef jarg1, HandleRef jarg2, string jarg3, HandleRef jarg4) {
    bool ret = milpcPINVOKE.CSharp_tellalorRecognition_trainMarker(jarg1, jarg2, jarg3, jarg4);
    return ret;
  }

  /// <summary>
  /// Takes only a string after the recognizer handle and reports success as a bool, handled the
  /// same way as trainMarker.
  /// </summary>
  public static bool tellalorRecognition_loadMarker(HandleRef jarg1, string jarg2) {
    bool ret = milpcPINVOKE.CSharp_tellalorRecognition_loadMarker(jarg1, jarg2);
    return ret;
  }

  public static void tellalorRecognition_clearMarker(HandleRef jarg1) {
    milpcPINVOKE.CSharp_tellalorRecognition_clearMarker(jarg1);
  }

  /// <summary>
  /// All ten arguments are forwarded in position. Four HandleRefs, two ints and two bools share
  /// types, so swapped arguments still compile and would only fail at run time.
  /// </summary>
  public static int tellalorRecognition_startQueryHw(HandleRef jarg1, string jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6, bool jarg7, int jarg8, int jarg9, bool jarg10) {
    int ret = milpcPINVOKE.CSharp_tellalorRecognition_startQueryHw(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7, jarg8, jarg9, jarg10);
    return ret;
  }

  /// <summary>
  /// The two startQuery overloads differ only in the trailing bool jarg7. startQuery__SWIG_1 omits
  /// it, so whatever happens without it is decided on the other side.
  /// </summary>
  public static int tellalorRecognition_startQuery__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6, bool jarg7) {
    int ret = milpcPINVOKE.CSharp_tellalorRecognition_startQuery__SWIG_0(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7);
    return ret;
  }

  public static int tellalorRecognition_startQuery__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6) {
    int ret = milpcPINVOKE.CSharp_tellalorRecognition_startQuery__SWIG_1(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6);
    return ret;
  }

  /// <summary>
  /// stopQuery takes only the recognizer handle and returns nothing, so no stop failure is visible
  /// here.
  /// </summary>
  public static void tellalorRecognition_stopQuery(HandleRef jarg1) {
    milpcPINVOKE.CSharp_tellalorRecognition_stopQuery(jarg1);
  }

  public static int tellalorRecognition_getROIIndex(HandleRef jarg1) {
    int ret = milpcPINVOKE.CSharp_tellalorRecognition_getROIIndex(jarg1);
    return ret;
  }

  /// <summary>
  /// setAim takes two ints, but getAim returns only a bool. The coordinates set here cannot be read
  /// back through this class.
  /// </summary>
  public static void tellalorRecognition_setAim(HandleRef jarg1, int jarg2, int jarg3) {
    milpcPINVOKE.CSharp_tellalorRecognition_setAim(jarg1, jarg2, jarg3);
  }

  public static bool tellalorRecognition_getAim(HandleRef jarg1) {
    bool ret = milpcPINVOKE.CSharp_tellalorRecognition_getAim(jarg1);
    return ret;
  }

  /// <summary>
  /// GetOutwarpDesc and GetKeyPoint return raw pointers with no length. The only size accessor here
  /// is GetOutwarpDescSize.
  /// </summary>
  public static IntPtr tellalorRecognition_GetOutwarpDesc(HandleRef jarg1) {
    IntPtr ret = milpcPINVOKE.CSharp_tellalorRecognition_GetOutwarpDesc(jarg1);
    return ret;
  }

  public static IntPtr tellalorRecognition_GetKeyPoint(HandleRef jarg1) {
    IntPtr ret = milpcPINVOKE.CSharp_tellalorRecognition_GetKeyPoint(jarg1);
    return ret;
  }

  /// <summary>
  /// Returns void, so its result has to be read from the objects passed in. Besides the recognizer
  /// itself, jarg2 is the only one.
  /// </summary>
  public static void tellalorRecognition_GetOutwarpDescSize(HandleRef jarg1, HandleRef jarg2) {
    milpcPINVOKE.CSharp_tellalorRecognition_GetOutwarpDescSize(jarg1, jarg2);
  }

  /// <summary>
  /// isArcored is a plain bool field on the recognizer, set and read like the track options flags.
  /// </summary>
  public static void tellalorRecognition_isArcored_set(HandleRef jarg1, bool jarg2) {
    milpcPINVOKE.CSharp_tellalorRecognition_isArcored_set(jarg1, jarg2);
  }

  public static bool tellalorRecognition_isArcored_get(HandleRef jarg1) {
    bool ret = milpcPINVOKE.CSharp_tellalorRecognition_isArcored_get(jarg1);
    return ret;
  }

  /// <summary>
  /// impl is exposed as a pointer field: set by handle, read back as a bare IntPtr.
  /// </summary>
  public static void tellalorGrabcut_impl_set(HandleRef jarg1, HandleRef jarg2) {
    milpcPINVOKE.CSharp_tellalorGrabcut_impl_set(jarg1, jarg2);
  }

  public static IntPtr tellalorGrabcut_impl_get(HandleRef jarg1) {
    IntPtr ret = milpcPINVOKE.CSharp_tellalorGrabcut_impl_get(jarg1);
    return ret;
  }

  /// <summary>
  /// One of two constructors; it builds from a single string. new_tellalorGrabcut__SWIG_1 builds
  /// from a raw pointer plus two ints.
  /// </summary>
  public static IntPtr new_tellalorGrabcut__SWIG_0(string jarg1) {
    IntPtr ret = milpcPINVOKE.CSharp_new_tellalorGrabcut__SWIG_0(jarg1);
    return ret;
  }

  /// <summary>
  /// jarg1 is a bare IntPtr, not a HandleRef, so nothing keeps the memory behind it alive. If it
  /// points into a managed array, that array must stay pinned at least until the call returns.
  /// </summary>
  public static IntPtr new_tellalorGrabcut__SWIG_1(IntPtr jarg1, int jarg2, int jarg3) {
    IntPtr ret = milpcPINVOKE.CSharp_new_tellalorGrabcut__SWIG_1(jarg1, jarg2, jarg3);
    return ret;
  }

  public static void delete_tellalorGrabcut(HandleRef jarg1) {
    milpcPINVOKE.CSharp_delete_tellalorGrabcut(jarg1);
  }

  /// <summary>
  /// The four ints go through in the order given, with no check that width or height is positive or
  /// that the rectangle is inside any image. The bool result is the only report.
  /// </summary>
  public static bool tellalorGrabcut_setRect(HandleRef jarg1, int jarg2, int jarg3, int jarg4, int jarg5) {
    bool ret = milpcPINVOKE.CSharp_tellalorGrabcut_setRect(jarg1, jarg2, jarg3, jarg4, jarg5);
    return ret;
  }

  /// <summary>
  /// The background and foreground setters each take one object by handle and report success as a
  /// bool.
  /// </summary>
  public static bool tellalorGrabcut_setBackground(HandleRef jarg1, HandleRef jarg2) {
    bool ret = milpcPINVOKE.CSharp_tellalorGrabcut_setBackground(jarg1, jarg2);
    return ret;
  }

  public static bool tellalorGrabcut_setForeground(HandleRef jarg1, HandleRef jarg2) {
    bool ret = milpcPINVOKE.CSharp_tellalorGrabcut_setForeground(jarg1, jarg2);
    return ret;
  }

  /// <summary>
  /// reset returns a bool like the setters, so a failed reset is visible only through that value.
  /// </summary>
  public static bool tellalorGrabcut_reset(HandleRef jarg1) {
    bool ret = milpcPINVOKE.CSharp_tellalorGrabcut_reset(jarg1);
    return ret;
  }

  /// <summary>
  /// cut returns a bare IntPtr. As with the constructors, the caller must wrap it before passing it
  /// to a HandleRef-taking method.
  /// </summary>
  public static IntPtr tellalorGrabcut_cut(HandleRef jarg1) {
    IntPtr ret = milpcPINVOKE.CSharp_tellalorGrabcut_cut(jarg1);
    return ret;
  }

  /// <summary>
  /// saveModel takes two strings and reports success only through its bool result.
  /// </summary>
  public static bool tellalorGrabcut_saveModel(HandleRef jarg1, string jarg2, string jarg3) {
    bool ret = milpcPINVOKE.CSharp_tellalorGrabcut_saveModel(jarg1, jarg2, jarg3);
    return ret;
  }

  /// <summary>
  /// The SubMarker ROI fields follow the same four-call pattern as RecognitionMarker, with the same
  /// partly updated state between calls.
  /// </summary>
  public static void tellalorSubMarker_roiX_set(HandleRef jarg1, float jarg2) {
    milpcPINVOKE.CSharp_tellalorSubMarker_roiX_set(jarg1, jarg2);
  }

  public static float tellalorSubMarker_roiX_get(HandleRef jarg1) {
    float ret = milpcPINVOKE.CSharp_tellalorSubMarker_roiX_get(jarg1);
    return ret;
  }

  public static void tellalorSubMarker_roiY_set(HandleRef jarg1, float jarg2) {
    milpcPINVOKE.CSharp_tellalorSubMarker_roiY_set(jarg1, jarg2);
  }

  public static float tellalorSubMarker_roiY_get(HandleRef jarg1) {
    float ret = milpcPINVOKE.CSharp_tellalorSubMarker_roiY_get(jarg1);
    return ret;
  }

  public static void tellalorSubMarker_roiWidth_set(HandleRef jarg1, float jarg2) {
    milpcPINVOKE.CSharp_tellalorSubMarker_roiWidth_set(jarg1, jarg2);
  }

  public static float tellalorSubMarker_roiWidth_get(HandleRef jarg1) {
    float ret = milpcPINVOKE.CSharp_tellalorSubMarker_roiWidth_get(jarg1);
    return ret;
  }

  public static void tellalorSubMarker_roiHeight_set(HandleRef jarg1, float jarg2) {
    milpcPINVOKE.CSharp_tellalorSubMarker_roiHeight_set(jarg1, jarg2);
  }

  public static float tellalorSubMarker_roiHeight_get(HandleRef jarg1) {
    float ret = milpcPINVOKE.CSharp_tellalorSubMarker_roiHeight_get(jarg1);
    return ret;
  }

  /// <summary>
  /// pageIndex is an int, while RecognitionMarker's imageIndex is a uint, so a negative page index
  /// passes here without a cast.
  /// </summary>
  public static void tellalorSubMarker_pageIndex_set(HandleRef jarg1, int jarg2) {
    milpcPINVOKE.CSharp_tellalorSubMarker_pageIndex_set(jarg1, jarg2);
  }

  public static int tellalorSubMarker_pageIndex_get(HandleRef jarg1) {
    int ret = milpcPINVOKE.CSharp_tellalorSubMarker_pageIndex_get(jarg1);
    return ret;
  }

  public static IntPtr new_tellalorSubMarker() {
    IntPtr ret = milpcPINVOKE.CSharp_new_tellalorSubMarker();
    return ret;
  }

  public static void delete_tellalorSubMarker(HandleRef jarg1) {
    milpcPINVOKE.CSharp_delete_tellalorSubMarker(jarg1);
  }

  /// <summary>
  /// The ColFlagRegion rectangle fields are floats, each set and read by its own call.
  /// </summary>
  public static void tellalorColFlagRegion_x_set(HandleRef jarg1, float jarg2) {
    milpcPINVOKE.CSharp_tellalorColFlagRegion_x_set(jarg1, jarg2);
  }

  public static float tellalorColFlagRegion_x_get(HandleRef jarg1) {
    float ret = milpcPINVOKE.CSharp_tellalorColFlagRegion_x_get(jarg1);
    return ret;
  }

  public static void tellalorColFlagRegion_y_set(HandleRef jarg1, float jarg2) {
    milpcPINVOKE.CSharp_tellalorColFlagRegion_y_set(jarg1, jarg2);
  }

  public static float tellalorColFlagRegion_y_get(HandleRef jarg1) {
    float ret = milpcPINVOKE.CSharp_tellalorColFlagRegion_y_get(jarg1);
    return ret;
  }

  public static void tellalorColFlagRegion_width_set(HandleRef jarg1, float jarg2) {
    milpcPINVOKE.CSharp_tellalorColFlagRegion_width_set(jarg1, jarg2);
  }

  public static float tellalorColFlagRegion_width_get(HandleRef jarg1) {
    float ret = milpcPINVOKE.CSharp_tellalorColFlagRegion_width_get(jarg1);
    return ret;
  }

  public static void tellalorColFlagRegion_height_set(HandleRef jarg1, float jarg2) {
    milpcPINVOKE.CSharp_tellalorColFlagRegion_height_set(jarg1, jarg2);
  }

  public static float tellalorColFlagRegion_height_get(HandleRef jarg1) {
    float ret = milpcPINVOKE.CSharp_tellalorColFlagRegion_height_get(jarg1);
    return ret;
  }

  public static IntPtr new_tellalorColFlagRegion() {
    IntPtr ret = milpcPINVOKE.CSharp_new_tellalorColFlagRegion();
    return ret;
  }

  public static void delete_tellalorColFlagRegion(HandleRef jarg1) {
    milpcPINVOKE.CSharp_delete_tellalorColFlagRegion(jarg1);
  }

  /// <summary>
  /// Point2D exposes x and y as doubles with per-field access.
  /// </summary>
  public static void tellalorPoint2D_x_set(HandleRef jarg1, double jarg2) {
    milpcPINVOKE.CSharp_tellalorPoint2D_x_set(jarg1, jarg2);
  }

  public static double tellalorPoint2D_x_get(HandleRef jarg1) {
    double ret = milpcPINVOKE.CSharp_tellalorPoint2D_x_get(jarg1);
    return ret;
  }

  public static void tellalorPoint2D_y_set(HandleRef jarg1, double jarg2) {
    milpcPINVOKE.CSharp_tellalorPoint2D_y_set(jarg1, jarg2);
  }

  public static double tellalorPoint2D_y_get(HandleRef jarg1) {
    double ret = milpcPINVOKE.CSharp_tellalorPoint2D_y_get(jarg1);
    return ret;
  }

  /// <summary>
  /// Takes no object handle, so the value cannot depend on any instance. Every Point2D reads the
  /// same z.
  /// </summary>
  public static int tellalorPoint2D_z_get() {
    int ret = milpcPINVOKE.CSharp_tellalorPoint2D_z_get();
    return ret;
  }

  public static IntPtr new_tellalorPoint2D__SWIG_0() {
    IntPtr ret = milpcPINVOKE.CSharp_new_tellalorPoint2D__SWIG_0();
    return ret;
  }

  /// <summary>
  /// This constructor takes three doubles, one more than the x/y accessors expose. All three are
  /// passed on in order.
  /// </summary>
  public static IntPtr new_tellalorPoint2D__SWIG_1(double jarg1, double jarg2, double jarg3) {
    IntPtr ret = milpcPINVOKE.CSharp_new_tellalorPoint2D__SWIG_1(jarg1, jarg2, jarg3);
    return ret;
  }

  /// <summary>
  /// Set writes all three values in one call, which avoids the partly updated point that separate x
  /// and y setter calls leave between them.
  /// </summary>
  public static void tellalorPoint2D_Set(HandleRef jarg1, double jarg2, double jarg3, double jarg4) {
    milpcPINVOKE.CSharp_tellalorPoint2D_Set(jarg1, jarg2, jarg3, jarg4);
  }

  public static void delete_tellalorPoint2D(HandleRef jarg1) {
    milpcPINVOKE.CSharp_delete_tellalorPoint2D(jarg1);
  }

  /// <summary>
  /// Point3D follows the Point2D pattern with X, Y and Z fields.
  /// </summary>
  public static void tellalorPoint3D_X_set(HandleRef jarg1, double jarg2) {
    milpcPINVOKE.CSharp_tellalorPoint3D_X_set(jarg1, jarg2);
  }

  public static double tellalorPoint3D_X_get(HandleRef jarg1) {
    double ret = milpcPINVOKE.CSharp_tellalorPoint3D_X_get(jarg1);
    return ret;
  }

  public static void tellalorPoint3D_Y_set(HandleRef jarg1, double jarg2) {
    milpcPINVOKE.CSharp_tellalorPoint3D_Y_set(jarg1, jarg2);
  }

  public static double tellalorPoint3D_Y_get(HandleRef jarg1) {
    double ret = milpcPINVOKE.CSharp_tellalorPoint3D_Y_get(jarg1);
    return ret;
  }

  public static void tellalorPoint3D_Z_set(HandleRef jarg1, double jarg2) {
    milpcPINVOKE.CSharp_tellalorPoint3D_Z_set(jarg1, jarg2);
  }

  public static double tellalorPoint3D_Z_get(HandleRef jarg1) {
    double ret = milpcPINVOKE.CSharp_tellalorPoint3D_Z_get(jarg1);
    return ret;
  }

  /// <summary>
  /// W_get, like Point2D's z_get, takes no handle and so returns the same value for every point.
  /// </summary>
  public static int tellalorPoint3D_W_get() {
    int ret = milpcPINVOKE.CSharp_tellalorPoint3D_W_get();
    return ret;
  }

  public static IntPtr new_tellalorPoint3D__SWIG_0() {
    IntPtr ret = milpcPINVOKE.CSharp_new_tellalorPoint3D__SWIG_0();
    return ret;
  }

  /// <summary>
  /// The four-double constructor and Set below both take four doubles, one more than the settable
  /// X, Y and Z fields.
  /// </summary>
  public static IntPtr new_tellalorPoint3D__SWIG_1(double jarg1, double jarg2, double jarg3, double jarg4) {
    IntPtr ret = milpcPINVOKE.CSharp_new_tellalorPoint3D__SWIG_1(jarg1, jarg2, jarg3, jarg4);
    return ret;
  }

  public static void tellalorPoint3D_Set(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5) {
    milpcPINVOKE.CSharp_tellalorPoint3D_Set(jarg1, jarg2, jarg3, jarg4, jarg5);
  }

  public static void delete_tellalorPoint3D(HandleRef jarg1) {
    milpcPINVOKE.CSharp_delete_tellalorPoint3D(jarg1);
  }

  /// <summary>
  /// Quaternion components are only readable here. Reading all four takes four separate calls, each
  /// reading the object's current state.
  /// </summary>
  public static double tellalorQuat_r_get(HandleRef jarg1) {
    double ret = milpcPINVOKE.CSharp_tellalorQuat_r_get(jarg1);
    return ret;
  }

  public static double tellalorQuat_i_get(HandleRef jarg1) {
    double ret = milpcPINVOKE.CSharp_tellalorQuat_i_get(jarg1);
    return ret;
  }

  public static double tellalorQuat_j_get(HandleRef jarg1) {
    double ret = milpcPINVOKE.CSharp_tellalorQuat_j_get(jarg1);
    return ret;
  }

  public static double tellalorQuat_k_get(HandleRef jarg1) {
    double ret = milpcPINVOKE.CSharp_tellalorQuat_k_get(jarg1);
    return ret;
  }

  public static IntPtr new_tellalorQuat() {
    IntPtr ret = milpcPINVOKE.CSharp_new_tellalorQuat();
    return ret;
  }

  public static void delete_tellalorQuat(HandleRef jarg1) {
    milpcPINVOKE.CSharp_delete_tellalorQuat(jarg1);
  }

  /// <summary>
  /// Yaw, Pitch and Roll are read-only doubles here. Nothing in these wrappers converts or states
  /// their units.
  /// </summary>
  public static double tellalorPrincipleAngles_Yaw_get(HandleRef jarg1) {
    double ret = milpcPINVOKE.CSharp_tellalorPrincipleAngles_Yaw_get(jarg1);
    return ret;
  }

  public static double tellalorPrincipleAngles_Pitch_get(HandleRef jarg1) {
    double ret = milpcPINVOKE.CSharp_tellalorPrincipleAngles_Pitch_get(jarg1);
    return ret;
  }

  public static double tellalorPrincipleAngles_Roll_get(HandleRef jarg1) {
    double ret = milpcPINVOKE.CSharp_tellalorPrincipleAngles_Roll_get(jarg1);
    return ret;
  }

  public static IntPtr new_tellalorPrincipleAngles() {
    IntPtr ret = milpcPINVOKE.CSharp_new_tellalorPrincipleAngles();
    return ret;
  }

  public static void delete_tellalorPrincipleAngles(HandleRef jarg1) {
    milpcPINVOKE.CSharp_delete_tellalorPrincipleAngles(jarg1);
  }

  /// <summary>
  /// MarkerEvents gives TopFace as an int and DistFromCalibPlane as a double. The rotations and
  /// cube-index members come back as bare pointers.
  /// </summary>
  public static int tellalorMarkerEvents_TopFace_get(HandleRef jarg1) {
    int ret = milpcPINVOKE.CSharp_tellalorMarkerEvents_TopFace_get(jarg1);
    return ret;
  }

  public static double tellalorMarkerEvents_DistFromCalibPlane_get(HandleRef jarg1) {
    double ret = milpcPINVOKE.CSharp_tellalorMarkerEvents_DistFromCalibPlane_get(jarg1);
    return ret;
  }

  public static IntPtr tellalorMarkerEvents_FrameRot_get(HandleRef jarg1) {
    IntPtr ret = milpcPINVOKE.CSharp_tellalorMarkerEvents_FrameRot_get(jarg1);
    return ret;
  }

  public static IntPtr tellalorMarkerEvents_TopFaceRot_get(HandleRef jarg1) {
    IntPtr ret = milpcPINVOKE.CSharp_tellalorMarkerEvents_TopFaceRot_get(jarg1);
    return ret;
  }

  /// <summary>
  /// CubeIndexNear and the two event getters return IntPtr, so the caller must keep the
  /// MarkerEvents object alive while using them.
  /// </summary>
  public static IntPtr tellalorMarkerEvents_CubeIndexNear_get(HandleRef jarg1) {
    IntPtr ret = milpcPINVOKE.CSharp_tellalorMarkerEvents_CubeIndexNear_get(jarg1);
    return ret;
  }

  public static IntPtr tellalorMarkerEvents_CubeIndexNearEvent_get(HandleRef jarg1) {
    IntPtr ret = milpcPINVOKE.CSharp_tellalorMarkerEvents_CubeIndexNearEvent_get(jarg1);
    return ret;
  }

  public static IntPtr tellalorMarkerEvents_TopFaceChangeEvent_get(HandleRef jarg1) {
    IntPtr ret = milpcPINVOKE.CSharp_tellalorMarkerEvents_TopFaceChangeEvent_get(jarg1);
    return ret;
  }

  public static IntPtr new_tellalorMarkerEvents() {
    IntPtr ret = milpcPINVOKE.CSharp_new_tellalorMarkerEvents();
    return ret;
  }

  public static void delete_tellalorMarkerEvents(HandleRef jarg1) {
    milpcPINVOKE.CSharp_delete_tellalorMarkerEvents(jarg1);
  }

  /// <summary>
  /// Matches, Coverage and Overall are floats and are read-only here. Points and MisMatch come back
  /// as pointers.
  /// </summary>
  public static float tellalorNFTStats_Matches_get(HandleRef jarg1) {
    float ret = milpcPINVOKE.CSharp_tellalorNFTStats_Matches_get(jarg1);
    return ret;
  }

  public static float tellalorNFTStats_Coverage_get(HandleRef jarg1) {
    float ret = milpcPINVOKE.CSharp_tellalorNFTStats_Coverage_get(jarg1);
    return ret;
  }

  public static float tellalorNFTStats_Overall_get(HandleRef jarg1) {
    float ret = milpcPINVOKE.CSharp_tellalorNFTStats_Overall_get(jarg1);
    return ret;
  }

  public static IntPtr tellalorNFTStats_Points_get(HandleRef jarg1) {
    IntPtr ret = milpcPINVOKE.CSharp_tellalorNFTStats_Points_get(jarg1);
    return ret;
  }

  public static IntPtr tellalorNFTStats_MisMatch_get(HandleRef jarg1) {
    IntPtr ret = milpcPINVOKE.CSharp_tellalorNFTStats_MisMatch_get(jarg1);
    return ret;
  }

  public static IntPtr new_tellalorNFTStats() {
    IntPtr ret = milpcPINVOKE.CSharp_new_tellalorNFTStats();
    return ret;
  }

  public static void delete_tellalorNFTStats(HandleRef jarg1) {
    milpcPINVOKE.CSharp_delete_tellalorNFTStats(jarg1);
  }

  /// <summary>
  /// Data is read as a bare pointer. Transform_Set takes a whole object by handle rather than
  /// individual values.
  /// </summary>
  public static IntPtr tellalorTransform_Data_get(HandleRef jarg1) {
    IntPtr ret = milpcPINVOKE.CSharp_tellalorTransform_Data_get(jarg1);
    return ret;
  }

  /// <summary>
  /// Set takes jarg2 by handle. HandleRef protects jarg2's wrapper only for the duration of this
  /// call.
  /// </summary>
  public static void tellalorTransform_Set(HandleRef jarg1, HandleRef jarg2) {
    milpcPINVOKE.CSharp_tellalorTransform_Set(jarg1, jarg2);
  }

  public static IntPtr new_tellalorTransform() {
    IntPtr ret = milpcPINVOKE.CSharp_new_tellalorTransform();
    return ret;
  }

  public static void delete_tellalorTransform(HandleRef jarg1) {
    milpcPINVOKE.CSharp_delete_tellalorTransform(jarg1);
  }

  /// <summary>
  /// VidRegParams fields are readable only. Changing them here means building a params object and
  /// assigning it through tellalorTrackOptions_VidRegParams_set.
  /// </summary>
  public static int tellalorVidRegParams_Mode_get(HandleRef jarg1) {
    int ret = milpcPINVOKE.CSharp_tellalorVidRegParams_Mode_get(jarg1);
    return ret;
  }

  public static bool tellalorVidRegParams_Update_get(HandleRef jarg1) {
    bool ret = milpcPINVOKE.CSharp_tellalorVidRegParams_Update_get(jarg1);
    return ret;
  }

  public static bool tellalorVidRegParams_Debug_get(HandleRef jarg1) {
    bool ret = milpcPINVOKE.CSharp_tellalorVidRegParams_Debug_get(jarg1);
    return ret;
  }

  public static int tellalorVidRegParams_Idx_get(HandleRef jarg1) {
    int ret = milpcPINVOKE.CSharp_tellalorVidRegParams_Idx_get(jarg1);
    return ret;
  }

  public static int tellalorVidRegParams_DiffThreshold_get(HandleRef jarg1) {
    int ret = milpcPINVOKE.CSharp_tellalorVidRegParams_DiffThreshold_get(jarg1);
    return ret;
  }

  /// <summary>
  /// MinPercent and MaxPercent are independent doubles. Nothing in these wrappers checks that the
  /// minimum does not exceed the maximum.
  /// </summary>
  public static double tellalorVidRegParams_MinPercent_get(HandleRef jarg1) {
    double ret = milpcPINVOKE.CSharp_tellalorVidRegParams_MinPercent_get(jarg1);
    return ret;
  }

  public static double tellalorVidRegParams_MaxPercent_get(HandleRef jarg1) {
    double ret = milpcPINVOKE.CSharp_tellalorVidRegParams_MaxPercent_get(jarg1);
    return ret;
  }

  /// <summary>
  /// Threshold and DiffThreshold are separate int fields, each read by its own call.
  /// </summary>
  public static int tellalorVidRegParams_Threshold_get(HandleRef jarg1) {
    int ret = milpcPINVOKE.CSharp_tellalorVidRegParams_Threshold_get(jarg1);
    return ret;
  }

  /// <summary>
  /// Cooldown is returned as an int with no unit conversion.
  /// </summary>
  public static int tellalorVidRegParams_Cooldown_get(HandleRef jarg1) {
    int ret = milpcPINVOKE.CSharp_tellalorVidRegParams_Cooldown_get(jarg1);
    return ret;
  }
}
