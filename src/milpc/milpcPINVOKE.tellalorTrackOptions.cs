/*
 * Exposes a native options object and a bootstrap object to managed code as static methods that
 * take the object's handle first. Each method forwards every argument unchanged, in the same
 * order, to a matching CSharp_-prefixed method and returns whatever that returns. A caller gets a
 * pointer from new_tellalorTrackOptions or new_tellalorNFTBootStrap and must wrap it in a
 * HandleRef, since every later call on that object takes a HandleRef as jarg1. None of the methods
 * checks, converts or stores anything, so they share no state here; all state lives behind the
 * handle. Numbered suffixes mark variants of one setter that pass fewer trailing arguments.
 */
using System;
using System.Runtime.InteropServices;

partial class milpcPINVOKE {

  /// <summary>
  /// Returns a bare IntPtr with no managed owner attached. The HandleRef keeps jarg1's wrapper
  /// object reachable only for the duration of this call, not for later use of the returned
  /// pointer.
  /// </summary>
  public static IntPtr tellalorNFTBootStrap_Offset_get(HandleRef jarg1) {
    return CSharp_tellalorNFTBootStrap_Offset_get(jarg1);
  }

  /// <summary>
  /// Takes no handle because no object exists yet. The returned IntPtr, once wrapped in a
  /// HandleRef, is the jarg1 that delete_tellalorNFTBootStrap and tellalorNFTBootStrap_Offset_get
  /// expect.
  /// </summary>
  public static IntPtr new_tellalorNFTBootStrap() {
    return CSharp_new_tellalorNFTBootStrap();
  }

  /// <summary>
  /// Forwards only the handle. This method does not change the caller's HandleRef or the pointer
  /// inside it, so any record of whether the object is gone stays with the caller.
  /// </summary>
  public static void delete_tellalorNFTBootStrap(HandleRef jarg1) {
    CSharp_delete_tellalorNFTBootStrap(jarg1);
  }

  /// <summary>
  /// Like new_tellalorNFTBootStrap, needs no handle. The IntPtr it returns, wrapped in a HandleRef,
  /// is the jarg1 every tellalorTrackOptions_ method below expects.
  /// </summary>
  public static IntPtr new_tellalorTrackOptions() {
    return CSharp_new_tellalorTrackOptions();
  }

  /// <summary>
  /// Passes two ints after the handle in the order given. Both have the same C# type, so swapping
  /// them compiles without warning and shows up only in behaviour.
  /// </summary>
  public static void tellalorTrackOptions_UpdateTrackOptions(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_tellalorTrackOptions_UpdateTrackOptions(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// Takes only the handle and returns nothing, so a caller gets no result from this call to check.
  /// </summary>
  public static void tellalorTrackOptions_Clear(HandleRef jarg1) {
    CSharp_tellalorTrackOptions_Clear(jarg1);
  }

  /// <summary>
  /// Variants _0, _1 and _2 pass two, one and zero ints after the handle. Each suffix is a separate
  /// method name rather than a C# overload, so the caller chooses the arity by picking the name.
  /// </summary>
  public static void tellalorTrackOptions_SetAdaptiveThresholdParam__SWIG_0(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_tellalorTrackOptions_SetAdaptiveThresholdParam__SWIG_0(jarg1, jarg2, jarg3);
  }

  public static void tellalorTrackOptions_SetAdaptiveThresholdParam__SWIG_1(HandleRef jarg1, int jarg2) {
    CSharp_tellalorTrackOptions_SetAdaptiveThresholdParam__SWIG_1(jarg1, jarg2);
  }

  public static void tellalorTrackOptions_SetAdaptiveThresholdParam__SWIG_2(HandleRef jarg1) {
    CSharp_tellalorTrackOptions_SetAdaptiveThresholdParam__SWIG_2(jarg1);
  }

  /// <summary>
  /// Widest of seven variants: after the handle it passes double, double, int, int, bool, bool.
  /// Each higher suffix drops the last argument. For example, _3 forwards the handle, two doubles
  /// and one int, which are the first three of these six, and _6 forwards the handle alone.
  /// </summary>
  public static void tellalorTrackOptions_SetFeatureTrackParam__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, int jarg4, int jarg5, bool jarg6, bool jarg7) {
    CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_0(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7);
  }

  public static void tellalorTrackOptions_SetFeatureTrackParam__SWIG_1(HandleRef jarg1, double jarg2, double jarg3, int jarg4, int jarg5, bool jarg6) {
    CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_1(jarg1, jarg2, jarg3, jarg4, jarg5, jarg6);
  }

  public static void tellalorTrackOptions_SetFeatureTrackParam__SWIG_2(HandleRef jarg1, double jarg2, double jarg3, int jarg4, int jarg5) {
    CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_2(jarg1, jarg2, jarg3, jarg4, jarg5);
  }

  public static void tellalorTrackOptions_SetFeatureTrackParam__SWIG_3(HandleRef jarg1, double jarg2, double jarg3, int jarg4) {
    CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_3(jarg1, jarg2, jarg3, jarg4);
  }

  public static void tellalorTrackOptions_SetFeatureTrackParam__SWIG_4(HandleRef jarg1, double jarg2, double jarg3) {
    CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_4(jarg1, jarg2, jarg3);
  }

  public static void tellalorTrackOptions_SetFeatureTrackParam__SWIG_5(HandleRef jarg1, double jarg2) {
    CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_5(jarg1, jarg2);
  }

  /// <summary>
  /// Passes nothing beyond the handle, so every value _0 would carry is left to the CSharp_
  /// counterpart.
  /// </summary>
  public static void tellalorTrackOptions_SetFeatureTrackParam__SWIG_6(HandleRef jarg1) {
    CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_6(jarg1);
  }

  /// <summary>
  /// Four variants, _0 to _3, carry double, int, int, then double, int, then double, then nothing.
  /// Arguments are positional, so a caller who wants to supply only the second int must use _0 and
  /// supply the double and the first int as well.
  /// </summary>
  public static void tellalorTrackOptions_SetLineFitParam__SWIG_0(HandleRef jarg1, double jarg2, int jarg3, int jarg4) {
    CSharp_tellalorTrackOptions_SetLineFitParam__SWIG_0(jarg1, jarg2, jarg3, jarg4);
  }

  public static void tellalorTrackOptions_SetLineFitParam__SWIG_1(HandleRef jarg1, double jarg2, int jarg3) {
    CSharp_tellalorTrackOptions_SetLineFitParam__SWIG_1(jarg1, jarg2, jarg3);
  }

  public static void tellalorTrackOptions_SetLineFitParam__SWIG_2(HandleRef jarg1, double jarg2) {
    CSharp_tellalorTrackOptions_SetLineFitParam__SWIG_2(jarg1, jarg2);
  }

  public static void tellalorTrackOptions_SetLineFitParam__SWIG_3(HandleRef jarg1) {
    CSharp_tellalorTrackOptions_SetLineFitParam__SWIG_3(jarg1);
  }

  /// <summary>
  /// Five variants carry int, bool, int, bool, down to nothing. The type order matches
  /// NFTFingerType, NFTFingerUseSkinColor, NFTFingerCBFramesToTrain and NFTFingerCBUpdateCB further
  /// down, but nothing in this method ties an argument to any of those fields.
  /// </summary>
  public static void tellalorTrackOptions_SetNFTFingerParam__SWIG_0(HandleRef jarg1, int jarg2, bool jarg3, int jarg4, bool jarg5) {
    CSharp_tellalorTrackOptions_SetNFTFingerParam__SWIG_0(jarg1, jarg2, jarg3, jarg4, jarg5);
  }

  public static void tellalorTrackOptions_SetNFTFingerParam__SWIG_1(HandleRef jarg1, int jarg2, bool jarg3, int jarg4) {
    CSharp_tellalorTrackOptions_SetNFTFingerParam__SWIG_1(jarg1, jarg2, jarg3, jarg4);
  }

  public static void tellalorTrackOptions_SetNFTFingerParam__SWIG_2(HandleRef jarg1, int jarg2, bool jarg3) {
    CSharp_tellalorTrackOptions_SetNFTFingerParam__SWIG_2(jarg1, jarg2, jarg3);
  }

  public static void tellalorTrackOptions_SetNFTFingerParam__SWIG_3(HandleRef jarg1, int jarg2) {
    CSharp_tellalorTrackOptions_SetNFTFingerParam__SWIG_3(jarg1, jarg2);
  }

  public static void tellalorTrackOptions_SetNFTFingerParam__SWIG_4(HandleRef jarg1) {
    CSharp_tellalorTrackOptions_SetNFTFingerParam__SWIG_4(jarg1);
  }

  /// <summary>
  /// Three variants pass two ints, one int or none. Both arguments here are int, whereas
  /// BCHMinNumMarkers_set takes ulong. A value such as -1 is accepted here but cannot be passed
  /// there without a cast.
  /// </summary>
  public static void tellalorTrackOptions_SetBarcodeParams__SWIG_0(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_tellalorTrackOptions_SetBarcodeParams__SWIG_0(jarg1, jarg2, jarg3);
  }

  public static void tellalorTrackOptions_SetBarcodeParams__SWIG_1(HandleRef jarg1, int jarg2) {
    CSharp_tellalorTrackOptions_SetBarcodeParams__SWIG_1(jarg1, jarg2);
  }

  public static void tellalorTrackOptions_SetBarcodeParams__SWIG_2(HandleRef jarg1) {
    CSharp_tellalorTrackOptions_SetBarcodeParams__SWIG_2(jarg1);
  }

  /// <summary>
  /// Takes a float, like CubeDistSqThreshold_set; _1 passes only the handle. A double such as 0.1
  /// must first be cast to float, which rounds it to about 0.100000001.
  /// </summary>
  public static void tellalorTrackOptions_SetCubeDistSqThreshold__SWIG_0(HandleRef jarg1, float jarg2) {
    CSharp_tellalorTrackOptions_SetCubeDistSqThreshold__SWIG_0(jarg1, jarg2);
  }

  public static void tellalorTrackOptions_SetCubeDistSqThreshold__SWIG_1(HandleRef jarg1) {
    CSharp_tellalorTrackOptions_SetCubeDistSqThreshold__SWIG_1(jarg1);
  }

  /// <summary>
  /// Passes two ints, one int or none after the handle, with the same positional rule as the other
  /// numbered setters: a later argument can only be supplied together with every earlier one.
  /// </summary>
  public static void tellalorTrackOptions_SetNFTBasedParams__SWIG_0(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_tellalorTrackOptions_SetNFTBasedParams__SWIG_0(jarg1, jarg2, jarg3);
  }

  public static void tellalorTrackOptions_SetNFTBasedParams__SWIG_1(HandleRef jarg1, int jarg2) {
    CSharp_tellalorTrackOptions_SetNFTBasedParams__SWIG_1(jarg1, jarg2);
  }

  public static void tellalorTrackOptions_SetNFTBasedParams__SWIG_2(HandleRef jarg1) {
    CSharp_tellalorTrackOptions_SetNFTBasedParams__SWIG_2(jarg1);
  }

  /// <summary>
  /// The path arrives as a HandleRef rather than a string, so the caller passes a wrapped native
  /// object. No text conversion happens in this method.
  /// </summary>
  public static void tellalorTrackOptions_SetNFT3LayerObjModelPath(HandleRef jarg1, HandleRef jarg2) {
    CSharp_tellalorTrackOptions_SetNFT3LayerObjModelPath(jarg1, jarg2);
  }

  /// <summary>
  /// Returns uint, while TrackOptions_get returns int, so C# needs an explicit cast to compare or
  /// combine the two. If both report the same bits, a value with the top bit set, 0x80000000, reads
  /// as 2147483648 here and -2147483648 there.
  /// </summary>
  public static uint tellalorTrackOptions_GetTrackOptions(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_GetTrackOptions(jarg1);
  }

  /// <summary>
  /// Has the same uint-versus-int split as GetTrackOptions, paired here with DebugOptions_get.
  /// </summary>
  public static uint tellalorTrackOptions_GetDebugOptions(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_GetDebugOptions(jarg1);
  }

  /// <summary>
  /// Each TRACKOPT_IS_ method takes only the handle and returns the bool from its CSharp_
  /// counterpart. None of them reads TrackOptions or DebugOptions on this side, so there is no
  /// managed copy of those values to keep in step.
  /// </summary>
  public static bool tellalorTrackOptions_TRACKOPT_IS_MIRROR(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_MIRROR(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_ADAPTIVETHRESHOLD(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_ADAPTIVETHRESHOLD(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_HIST_THRESHOLD(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_HIST_THRESHOLD(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_MODEL_BASED_THRESH(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_MODEL_BASED_THRESH(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_TRACK_NORMAL(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_TRACK_NORMAL(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_TRACK_NFT_BASED(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_TRACK_NFT_BASED(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_TRACK_FINGER(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_TRACK_FINGER(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_TRACK_OPTICAL_FLOW(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_TRACK_OPTICAL_FLOW(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_LINEFIT(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_LINEFIT(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_CAMCALIBFROMMARKER(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_CAMCALIBFROMMARKER(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_FINDDISTORTEDMARKER(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_FINDDISTORTEDMARKER(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_INVERT_MARKER_COLOR(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_INVERT_MARKER_COLOR(jarg1);
  }

  /// <summary>
  /// The DEBUG_ predicates start here. Several repeat a name from above, as ADAPTIVETHRESHOLD does
  /// with DEBUG_ADAPTIVETHRESHOLD, but they are separate calls, and in this code one result implies
  /// nothing about the other.
  /// </summary>
  public static bool tellalorTrackOptions_TRACKOPT_IS_DEBUG_ADAPTIVETHRESHOLD(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_ADAPTIVETHRESHOLD(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_DEBUG_HIST_EQUALIZED(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_HIST_EQUALIZED(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_DEBUG_MODEL_BASED_THRESH(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_MODEL_BASED_THRESH(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_DEBUG_TRACK_NORMAL(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_TRACK_NORMAL(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_DEBUG_TRACK_NFT_BASED(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_TRACK_NFT_BASED(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_DEBUG_TRACK_FINGER(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_TRACK_FINGER(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_DEBUG_FEATURETRACK(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_FEATURETRACK(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_DEBUG_LINEFIT(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_LINEFIT(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_DEBUG_CAMCALIBFROMMARKER(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_CAMCALIBFROMMARKER(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_DEBUG_FINDDISTORTEDMARKER(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_FINDDISTORTEDMARKER(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_DEBUG_CONTOURS(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_CONTOURS(jarg1);
  }

  public static bool tellalorTrackOptions_TRACKOPT_IS_DEBUG_CUBE_FACES(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_CUBE_FACES(jarg1);
  }

  /// <summary>
  /// From here on, _set and _get pairs pass a single value each way. A _set followed by the
  /// matching _get returns whatever the CSharp_ side holds; nothing is cached in this class.
  /// </summary>
  public static void tellalorTrackOptions_TrackOptions_set(HandleRef jarg1, int jarg2) {
    CSharp_tellalorTrackOptions_TrackOptions_set(jarg1, jarg2);
  }

  public static int tellalorTrackOptions_TrackOptions_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TrackOptions_get(jarg1);
  }

  public static void tellalorTrackOptions_DebugOptions_set(HandleRef jarg1, int jarg2) {
    CSharp_tellalorTrackOptions_DebugOptions_set(jarg1, jarg2);
  }

  public static int tellalorTrackOptions_DebugOptions_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_DebugOptions_get(jarg1);
  }

  /// <summary>
  /// TrackMode travels as a plain int, so a caller holding an enum value must cast it to int to set
  /// it and cast the result of the get back.
  /// </summary>
  public static void tellalorTrackOptions_TrackMode_set(HandleRef jarg1, int jarg2) {
    CSharp_tellalorTrackOptions_TrackMode_set(jarg1, jarg2);
  }

  public static int tellalorTrackOptions_TrackMode_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_TrackMode_get(jarg1);
  }

  /// <summary>
  /// Both filter weights are doubles with no range check here, so a value such as 1.5 or -0.2
  /// passes through unchanged.
  /// </summary>
  public static void tellalorTrackOptions_FilterRotWeight_set(HandleRef jarg1, double jarg2) {
    CSharp_tellalorTrackOptions_FilterRotWeight_set(jarg1, jarg2);
  }

  public static double tellalorTrackOptions_FilterRotWeight_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_FilterRotWeight_get(jarg1);
  }

  public static void tellalorTrackOptions_FilterTransWeight_set(HandleRef jarg1, double jarg2) {
    CSharp_tellalorTrackOptions_FilterTransWeight_set(jarg1, jarg2);
  }

  public static double tellalorTrackOptions_FilterTransWeight_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_FilterTransWeight_get(jarg1);
  }

  /// <summary>
  /// No check is made on this int, so zero or negative sizes reach the CSharp_ side unchanged.
  /// </summary>
  public static void tellalorTrackOptions_AdaptThresBlockSize_set(HandleRef jarg1, int jarg2) {
    CSharp_tellalorTrackOptions_AdaptThresBlockSize_set(jarg1, jarg2);
  }

  public static int tellalorTrackOptions_AdaptThresBlockSize_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_AdaptThresBlockSize_get(jarg1);
  }

  public static void tellalorTrackOptions_AdaptThresParam1_set(HandleRef jarg1, int jarg2) {
    CSharp_tellalorTrackOptions_AdaptThresParam1_set(jarg1, jarg2);
  }

  public static int tellalorTrackOptions_AdaptThresParam1_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_AdaptThresParam1_get(jarg1);
  }

  public static void tellalorTrackOptions_MarkerMinCrossCorr_set(HandleRef jarg1, double jarg2) {
    CSharp_tellalorTrackOptions_MarkerMinCrossCorr_set(jarg1, jarg2);
  }

  public static double tellalorTrackOptions_MarkerMinCrossCorr_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_MarkerMinCrossCorr_get(jarg1);
  }

  public static void tellalorTrackOptions_FeatureQuality_set(HandleRef jarg1, double jarg2) {
    CSharp_tellalorTrackOptions_FeatureQuality_set(jarg1, jarg2);
  }

  public static double tellalorTrackOptions_FeatureQuality_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_FeatureQuality_get(jarg1);
  }

  public static void tellalorTrackOptions_FeaturePtsMinDist_set(HandleRef jarg1, int jarg2) {
    CSharp_tellalorTrackOptions_FeaturePtsMinDist_set(jarg1, jarg2);
  }

  public static int tellalorTrackOptions_FeaturePtsMinDist_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_FeaturePtsMinDist_get(jarg1);
  }

  public static void tellalorTrackOptions_FeatureBlockSize_set(HandleRef jarg1, int jarg2) {
    CSharp_tellalorTrackOptions_FeatureBlockSize_set(jarg1, jarg2);
  }

  public static int tellalorTrackOptions_FeatureBlockSize_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_FeatureBlockSize_get(jarg1);
  }

  public static void tellalorTrackOptions_UseNormalFilter_set(HandleRef jarg1, bool jarg2) {
    CSharp_tellalorTrackOptions_UseNormalFilter_set(jarg1, jarg2);
  }

  public static bool tellalorTrackOptions_UseNormalFilter_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_UseNormalFilter_get(jarg1);
  }

  public static void tellalorTrackOptions_UseFAST_set(HandleRef jarg1, bool jarg2) {
    CSharp_tellalorTrackOptions_UseFAST_set(jarg1, jarg2);
  }

  public static bool tellalorTrackOptions_UseFAST_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_UseFAST_get(jarg1);
  }

  public static void tellalorTrackOptions_ExpandContour_set(HandleRef jarg1, double jarg2) {
    CSharp_tellalorTrackOptions_ExpandContour_set(jarg1, jarg2);
  }

  public static double tellalorTrackOptions_ExpandContour_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_ExpandContour_get(jarg1);
  }

  /// <summary>
  /// Low and high are set by separate calls, and nothing here keeps low below high. On this side
  /// the order of the two calls therefore makes no difference.
  /// </summary>
  public static void tellalorTrackOptions_CannyThreshLow_set(HandleRef jarg1, int jarg2) {
    CSharp_tellalorTrackOptions_CannyThreshLow_set(jarg1, jarg2);
  }

  public static int tellalorTrackOptions_CannyThreshLow_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_CannyThreshLow_get(jarg1);
  }

  public static void tellalorTrackOptions_CannyThreshHigh_set(HandleRef jarg1, int jarg2) {
    CSharp_tellalorTrackOptions_CannyThreshHigh_set(jarg1, jarg2);
  }

  public static int tellalorTrackOptions_CannyThreshHigh_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_CannyThreshHigh_get(jarg1);
  }

  public static void tellalorTrackOptions_NFTFingerType_set(HandleRef jarg1, int jarg2) {
    CSharp_tellalorTrackOptions_NFTFingerType_set(jarg1, jarg2);
  }

  public static int tellalorTrackOptions_NFTFingerType_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_NFTFingerType_get(jarg1);
  }

  public static void tellalorTrackOptions_NFTFingerUseSkinColor_set(HandleRef jarg1, bool jarg2) {
    CSharp_tellalorTrackOptions_NFTFingerUseSkinColor_set(jarg1, jarg2);
  }

  public static bool tellalorTrackOptions_NFTFingerUseSkinColor_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_NFTFingerUseSkinColor_get(jarg1);
  }

  /// <summary>
  /// A plain int with no range check here, so a count of 0 or a negative count is forwarded as is.
  /// </summary>
  public static void tellalorTrackOptions_NFTFingerCBFramesToTrain_set(HandleRef jarg1, int jarg2) {
    CSharp_tellalorTrackOptions_NFTFingerCBFramesToTrain_set(jarg1, jarg2);
  }

  public static int tellalorTrackOptions_NFTFingerCBFramesToTrain_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_NFTFingerCBFramesToTrain_get(jarg1);
  }

  public static void tellalorTrackOptions_NFTFingerCBUpdateCB_set(HandleRef jarg1, bool jarg2) {
    CSharp_tellalorTrackOptions_NFTFingerCBUpdateCB_set(jarg1, jarg2);
  }

  public static bool tellalorTrackOptions_NFTFingerCBUpdateCB_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_NFTFingerCBUpdateCB_get(jarg1);
  }

  public static void tellalorTrackOptions_BCHSize_set(HandleRef jarg1, int jarg2) {
    CSharp_tellalorTrackOptions_BCHSize_set(jarg1, jarg2);
  }

  public static int tellalorTrackOptions_BCHSize_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_BCHSize_get(jarg1);
  }

  /// <summary>
  /// ulong is an unsigned 64-bit type, so this setter accepts values up to 18446744073709551615 and
  /// nothing negative. An int variable must be cast to reach it.
  /// </summary>
  public static void tellalorTrackOptions_BCHMinNumMarkers_set(HandleRef jarg1, ulong jarg2) {
    CSharp_tellalorTrackOptions_BCHMinNumMarkers_set(jarg1, jarg2);
  }

  public static ulong tellalorTrackOptions_BCHMinNumMarkers_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_BCHMinNumMarkers_get(jarg1);
  }

  /// <summary>
  /// UndistortValuesCalculated and UndistortMapCalculated are two independent bools with separate
  /// setters. Setting one here does not touch the other.
  /// </summary>
  public static void tellalorTrackOptions_UndistortValuesCalculated_set(HandleRef jarg1, bool jarg2) {
    CSharp_tellalorTrackOptions_UndistortValuesCalculated_set(jarg1, jarg2);
  }

  public static bool tellalorTrackOptions_UndistortValuesCalculated_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_UndistortValuesCalculated_get(jarg1);
  }

  public static void tellalorTrackOptions_UndistortMapCalculated_set(HandleRef jarg1, bool jarg2) {
    CSharp_tellalorTrackOptions_UndistortMapCalculated_set(jarg1, jarg2);
  }

  public static bool tellalorTrackOptions_UndistortMapCalculated_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_UndistortMapCalculated_get(jarg1);
  }

  /// <summary>
  /// The setter takes a HandleRef but the getter returns a bare IntPtr, so the value read back has
  /// no managed owner attached, unlike the argument given to the setter.
  /// </summary>
  public static void tellalorTrackOptions_IntrinsicParams_set(HandleRef jarg1, HandleRef jarg2) {
    CSharp_tellalorTrackOptions_IntrinsicParams_set(jarg1, jarg2);
  }

  public static IntPtr tellalorTrackOptions_IntrinsicParams_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_IntrinsicParams_get(jarg1);
  }

  /// <summary>
  /// Has the same HandleRef-in, IntPtr-out shape as IntrinsicParams.
  /// </summary>
  public static void tellalorTrackOptions_DistortionParams_set(HandleRef jarg1, HandleRef jarg2) {
    CSharp_tellalorTrackOptions_DistortionParams_set(jarg1, jarg2);
  }

  public static IntPtr tellalorTrackOptions_DistortionParams_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_DistortionParams_get(jarg1);
  }

  public static void tellalorTrackOptions_NFT3LayerSimulateTilts_set(HandleRef jarg1, bool jarg2) {
    CSharp_tellalorTrackOptions_NFT3LayerSimulateTilts_set(jarg1, jarg2);
  }

  public static bool tellalorTrackOptions_NFT3LayerSimulateTilts_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_NFT3LayerSimulateTilts_get(jarg1);
  }

  public static void tellalorTrackOptions_NFT3LayerDetectHalfRes_set(HandleRef jarg1, bool jarg2) {
    CSharp_tellalorTrackOptions_NFT3LayerDetectHalfRes_set(jarg1, jarg2);
  }

  public static bool tellalorTrackOptions_NFT3LayerDetectHalfRes_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_NFT3LayerDetectHalfRes_get(jarg1);
  }

  public static void tellalorTrackOptions_NFT3LayerEnableAreaBasedFilter_set(HandleRef jarg1, bool jarg2) {
    CSharp_tellalorTrackOptions_NFT3LayerEnableAreaBasedFilter_set(jarg1, jarg2);
  }

  public static bool tellalorTrackOptions_NFT3LayerEnableAreaBasedFilter_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_NFT3LayerEnableAreaBasedFilter_get(jarg1);
  }

  /// <summary>
  /// The file name goes in as a HandleRef and comes back as an IntPtr. No string marshaling happens
  /// in either direction here, so reading it as text needs a separate conversion.
  /// </summary>
  public static void tellalorTrackOptions_NFT3LayerSpecifyObjModelFileName_set(HandleRef jarg1, HandleRef jarg2) {
    CSharp_tellalorTrackOptions_NFT3LayerSpecifyObjModelFileName_set(jarg1, jarg2);
  }

  public static IntPtr tellalorTrackOptions_NFT3LayerSpecifyObjModelFileName_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_NFT3LayerSpecifyObjModelFileName_get(jarg1);
  }

  /// <summary>
  /// Takes a HandleRef, for example one built around the pointer from new_tellalorNFTBootStrap. The
  /// matching get returns a bare IntPtr.
  /// </summary>
  public static void tellalorTrackOptions_BootStrap_set(HandleRef jarg1, HandleRef jarg2) {
    CSharp_tellalorTrackOptions_BootStrap_set(jarg1, jarg2);
  }

  public static IntPtr tellalorTrackOptions_BootStrap_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_BootStrap_get(jarg1);
  }

  public static void tellalorTrackOptions_PoseCalibration_set(HandleRef jarg1, bool jarg2) {
    CSharp_tellalorTrackOptions_PoseCalibration_set(jarg1, jarg2);
  }

  public static bool tellalorTrackOptions_PoseCalibration_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_PoseCalibration_get(jarg1);
  }

  /// <summary>
  /// This is a third way to reach the cube threshold, besides SetCubeDistSqThreshold _0 and _1, and
  /// the only one of the three that is paired with a getter.
  /// </summary>
  public static void tellalorTrackOptions_CubeDistSqThreshold_set(HandleRef jarg1, float jarg2) {
    CSharp_tellalorTrackOptions_CubeDistSqThreshold_set(jarg1, jarg2);
  }

  /// <summary>
  /// Returns float rather than double. If the value is stored unchanged, 0.1f set earlier reads
  /// back as 0.1f, which widens to about 0.100000001 as a double.
  /// </summary>
  public static float tellalorTrackOptions_CubeDistSqThreshold_get(HandleRef jarg1) {
    return CSharp_tellalorTrackOptions_CubeDistSqThreshold_get(jarg1);
  }

}
