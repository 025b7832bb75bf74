/*
 * Declares the entry points of the native library loaded as "milpc", one private static extern per
 * exported function, and a per-thread slot that holds an exception between Set and Retrieve. Entry
 * points fall into families by prefix: fixed arrays (ArrDbl, ArrFlt, ArrInt), MILThread_ and MIL_
 * calls that take no object handle, constructors (new_), destructors (delete_), field get and set
 * pairs, and list-style vec containers. Object-bound calls take the object as a HandleRef first
 * argument, which keeps the managed wrapper reachable until the call returns. No CharSet or
 * CallingConvention is set, so strings, bools and the calling convention follow the platform
 * defaults.
 */
using System;
using System.Runtime.InteropServices;

internal partial class milpcPINVOKE {

  /// <summary>
  /// Holds at most one exception per thread: Set stores it, Pending reports it, and Retrieve hands
  /// it over and clears it. The shared counter lets Pending return false without touching the
  /// per-thread slot while no thread holds one.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot; the null initializer runs on one thread only,
    /// but null is the default on every thread anyway.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Counts the threads currently holding an exception; it changes only under exceptionsLock but
    /// is read without the lock.
    /// </summary>
    private static int numExceptionsPending = 0;
    /// <summary>
    /// Left null by its initializer and set in the static constructor below, which runs after field
    /// initializers and before any member is used.
    /// </summary>
    private static object exceptionsLock = null;

    /// <summary>
    /// True only when the counter is positive and this thread's slot is filled; e.g. thread A calls
    /// Set and the counter becomes 1, yet Pending on thread B stays false.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      } 
    }

    /// <summary>
    /// If this thread still holds an earlier exception, the new one is wrapped as the inner
    /// exception of a thrown ApplicationException and the earlier one stays stored; otherwise the
    /// exception is stored and the counter goes up by one.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code is missing and thus will be lost.", e);
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null when nothing is pending for this thread; otherwise returns the stored
    /// exception, empties the slot and lowers the counter, so an immediate second Retrieve returns
    /// null.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }

    /// <summary>
    /// Creates the lock object before Set or Retrieve can lock on it, since locking on null would
    /// throw.
    /// </summary>
    static SWIGPendingException() {
      exceptionsLock = new object();
    }
  }

  /// <summary>
  /// ArrDbl, ArrFlt and ArrInt each get the same four calls, cast, frompointer, getitem and
  /// setitem, differing only in element type double, float or int; cast takes the array's handle
  /// and hands back a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_ArrDbl_cast")]
  static extern IntPtr CSharp_ArrDbl_cast(HandleRef jarg1);

  /// <summary>
  /// Takes a handle rather than an element count, unlike new_ArrDbl further down, and returns a raw
  /// pointer that carries no ownership flag by itself.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_ArrDbl_frompointer")]
  static extern IntPtr CSharp_ArrDbl_frompointer(HandleRef jarg1);

  /// <summary>
  /// Reads by int index with no range check on the managed side; the index goes to native code as
  /// given.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_ArrDbl_getitem")]
  static extern double CSharp_ArrDbl_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Argument order is handle, index, value; the double is passed by value.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_ArrDbl_setitem")]
  static extern void CSharp_ArrDbl_setitem(HandleRef jarg1, int jarg2, double jarg3);

  /// <summary>
  /// Float version of cast; ArrFlt in this document reads and writes floats through calls of the
  /// same handle-and-index shape.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_ArrFlt_cast")]
  static extern IntPtr CSharp_ArrFlt_cast(HandleRef jarg1);

  /// <summary>
  /// Same shape as ArrDbl's frompointer: a handle in, a raw pointer out.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_ArrFlt_frompointer")]
  static extern IntPtr CSharp_ArrFlt_frompointer(HandleRef jarg1);

  /// <summary>
  /// A negative or too large index is not caught here; e.g. -1 reaches native code as -1.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_ArrFlt_getitem")]
  static extern float CSharp_ArrFlt_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Writes one float and returns nothing, so a failed write cannot be reported through this call.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_ArrFlt_setitem")]
  static extern void CSharp_ArrFlt_setitem(HandleRef jarg1, int jarg2, float jarg3);

  /// <summary>
  /// Int version of cast: a handle in, a raw pointer out.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_ArrInt_cast")]
  static extern IntPtr CSharp_ArrInt_cast(HandleRef jarg1);

  /// <summary>
  /// Handle in, raw pointer out, as for the other two array types.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_ArrInt_frompointer")]
  static extern IntPtr CSharp_ArrInt_frompointer(HandleRef jarg1);

  /// <summary>
  /// Returns the element as a 32-bit int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_ArrInt_getitem")]
  static extern int CSharp_ArrInt_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Handle, index and the new int value, in that order.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_ArrInt_setitem")]
  static extern void CSharp_ArrInt_setitem(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The Data field comes back as a pointer to an array object rather than as values, so element
  /// reads need further calls on that pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_CalibTransform_Data_get")]
  static extern IntPtr CSharp_CalibTransform_Data_get(HandleRef jarg1);

  /// <summary>
  /// Takes two handles, the CalibTransform first and the array to store second; a null ArrFlt
  /// passed through getCPtr arrives as a zero pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_CalibTransform_Data_set")]
  static extern void CSharp_CalibTransform_Data_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// MASRECT has four float fields, _fHeight, _fLeft, _fTop and _fWidth, each with a getter taking
  /// the rect's handle and a setter taking the handle and the new value.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MASRECT__fHeight_get")]
  static extern float CSharp_MASRECT__fHeight_get(HandleRef jarg1);

  /// <summary>
  /// Setter for _fHeight; the value is a 32-bit float.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MASRECT__fHeight_set")]
  static extern void CSharp_MASRECT__fHeight_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Getter for _fLeft, same shape as the _fHeight getter.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MASRECT__fLeft_get")]
  static extern float CSharp_MASRECT__fLeft_get(HandleRef jarg1);

  /// <summary>
  /// Setter for _fLeft: handle, then the new float.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MASRECT__fLeft_set")]
  static extern void CSharp_MASRECT__fLeft_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Getter for _fTop.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MASRECT__fTop_get")]
  static extern float CSharp_MASRECT__fTop_get(HandleRef jarg1);

  /// <summary>
  /// Setter for _fTop.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MASRECT__fTop_set")]
  static extern void CSharp_MASRECT__fTop_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Getter for _fWidth; new_MASRECT__SWIG_1 likewise takes four floats, as many as MASRECT has
  /// fields.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MASRECT__fWidth_get")]
  static extern float CSharp_MASRECT__fWidth_get(HandleRef jarg1);

  /// <summary>
  /// Setter for _fWidth, the last of the eight MASRECT field calls.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MASRECT__fWidth_set")]
  static extern void CSharp_MASRECT__fWidth_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// MILThread_ calls start here; none of them takes an object handle, so their effect cannot
  /// depend on any managed wrapper passed in.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_BackToCamera")]
  static extern void CSharp_MILThread_BackToCamera();

  /// <summary>
  /// BindTextureByID has two overloads: _0 takes an int and _1 takes nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_BindTextureByID__SWIG_0")]
  static extern void CSharp_MILThread_BindTextureByID__SWIG_0(int jarg1);

  /// <summary>
  /// Argument-free form of BindTextureByID.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_BindTextureByID__SWIG_1")]
  static extern void CSharp_MILThread_BindTextureByID__SWIG_1();

  /// <summary>
  /// Takes one object handle; the HandleRef keeps the managed wrapper reachable until the call
  /// returns.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_Calibrate")]
  static extern void CSharp_MILThread_Calibrate(HandleRef jarg1);

  /// <summary>
  /// Face3DReset and Face3DSmoothReset are separate calls, both taking no arguments and returning
  /// nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_Face3DReset")]
  static extern void CSharp_MILThread_Face3DReset();

  /// <summary>
  /// With no MarshalAs attribute, the bool crosses as a 4-byte value under the default P/Invoke
  /// rules.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_Face3DSetDebug")]
  static extern void CSharp_MILThread_Face3DSetDebug(bool jarg1);

  /// <summary>
  /// Takes one float weight; no range is enforced on this side.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_Face3DSetFilterWeight")]
  static extern void CSharp_MILThread_Face3DSetFilterWeight(float jarg1);

  /// <summary>
  /// Argument-free, like Face3DReset above.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_Face3DSmoothReset")]
  static extern void CSharp_MILThread_Face3DSmoothReset();

  /// <summary>
  /// Returns a bool, marshalled by default as a 4-byte value.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_FaceAppear")]
  static extern bool CSharp_MILThread_FaceAppear();

  /// <summary>
  /// The string is marshalled by the default rules as a null-terminated copy that lasts only for
  /// the call.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_FaceMovieRecording")]
  static extern void CSharp_MILThread_FaceMovieRecording(string jarg1);

  /// <summary>
  /// FaceMovieStart and FaceMovieStop take no arguments, while FaceMovieRecording above takes a
  /// string.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_FaceMovieStart")]
  static extern void CSharp_MILThread_FaceMovieStart();

  /// <summary>
  /// Argument-free counterpart of FaceMovieStart.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_FaceMovieStop")]
  static extern void CSharp_MILThread_FaceMovieStop();

  /// <summary>
  /// No arguments and no result, so any failure cannot be reported through this call.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_FaceRetrain")]
  static extern void CSharp_MILThread_FaceRetrain();

  /// <summary>
  /// Takes two strings and returns an int; GetWordThinningAlgorithmScore below has the same
  /// signature.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_FillingAlgorithm")]
  static extern int CSharp_MILThread_FillingAlgorithm(string jarg1, string jarg2);

  /// <summary>
  /// Returns a raw pointer with no wrapper attached; the caller chooses how to wrap it and whether
  /// the wrapper owns it.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetAvailableCameras")]
  static extern IntPtr CSharp_MILThread_GetAvailableCameras();

  /// <summary>
  /// Returns a raw pointer; the CalibTransform wrapper in this document takes such a pointer
  /// together with an ownership flag.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetCalibTransform")]
  static extern IntPtr CSharp_MILThread_GetCalibTransform();

  /// <summary>
  /// Returns a float and takes no arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetCamFps")]
  static extern float CSharp_MILThread_GetCamFps();

  /// <summary>
  /// GetCamImageHeight and GetCamImageWidth are two separate calls, each returning an int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetCamImageHeight")]
  static extern int CSharp_MILThread_GetCamImageHeight();

  /// <summary>
  /// Width counterpart of GetCamImageHeight.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetCamImageWidth")]
  static extern int CSharp_MILThread_GetCamImageWidth();

  /// <summary>
  /// Returns a plain int; CameraPixelFormat in this document numbers YUY2 as 0 and RGB24 as 1, but
  /// no cast to that enum happens here.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetCamPixelFormatIn")]
  static extern int CSharp_MILThread_GetCamPixelFormatIn();

  /// <summary>
  /// A string return is copied into a managed string by the default marshaler.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetFaceImage")]
  static extern string CSharp_MILThread_GetFaceImage();

  /// <summary>
  /// Same shape as GetFaceImage: no arguments, string result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetImage")]
  static extern string CSharp_MILThread_GetImage();

  /// <summary>
  /// The marker index is a uint; a negative int cast to it becomes large, e.g. -1 becomes
  /// 4294967295.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetMarkerSize")]
  static extern IntPtr CSharp_MILThread_GetMarkerSize(uint jarg1);

  /// <summary>
  /// Same uint index as GetMarkerSize, but returns an int instead of a pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetMarkerType")]
  static extern int CSharp_MILThread_GetMarkerType(uint jarg1);

  /// <summary>
  /// Returns a bool with no arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetNFTLoadingFlag")]
  static extern bool CSharp_MILThread_GetNFTLoadingFlag();

  /// <summary>
  /// Takes the same uint index type as GetMarkerSize and GetMarkerType and returns an int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetOrbPointsNumber")]
  static extern int CSharp_MILThread_GetOrbPointsNumber(uint jarg1);

  /// <summary>
  /// Takes a string and returns a string, both marshalled by the default rules.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetPath")]
  static extern string CSharp_MILThread_GetPath(string jarg1);

  /// <summary>
  /// GetProjection has three overloads that shrink from the end: _0 takes four ints, a bool and two
  /// floats, seven in all.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetProjection__SWIG_0")]
  static extern IntPtr CSharp_MILThread_GetProjection__SWIG_0(int jarg1, int jarg2, int jarg3, int jarg4, bool jarg5, float jarg6, float jarg7);

  /// <summary>
  /// Drops the last float of _0, leaving six arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetProjection__SWIG_1")]
  static extern IntPtr CSharp_MILThread_GetProjection__SWIG_1(int jarg1, int jarg2, int jarg3, int jarg4, bool jarg5, float jarg6);

  /// <summary>
  /// Drops both floats, leaving four ints and a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetProjection__SWIG_2")]
  static extern IntPtr CSharp_MILThread_GetProjection__SWIG_2(int jarg1, int jarg2, int jarg3, int jarg4, bool jarg5);

  /// <summary>
  /// Returns a raw pointer, not an int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetRetCode")]
  static extern IntPtr CSharp_MILThread_GetRetCode();

  /// <summary>
  /// Returns a bool and takes no arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetSaveCamImgFlag")]
  static extern bool CSharp_MILThread_GetSaveCamImgFlag();

  /// <summary>
  /// Returns a raw pointer; no wrapper or ownership is attached here.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetSupportedResolutions")]
  static extern IntPtr CSharp_MILThread_GetSupportedResolutions();

  /// <summary>
  /// Returns an int; ThreadMode in this document numbers THREAD_AUTO 0, THREAD_MANUAL 1 and
  /// THREAD_SINGLE 2, but no cast happens here.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetThreadMode")]
  static extern int CSharp_MILThread_GetThreadMode();

  /// <summary>
  /// Same signature as FillingAlgorithm: two strings in, an int out.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetWordThinningAlgorithmScore")]
  static extern int CSharp_MILThread_GetWordThinningAlgorithmScore(string jarg1, string jarg2);

  /// <summary>
  /// GetYUVImageData _0 takes three raw pointers and two ints; the marshaler neither pins nor
  /// copies what lies behind an IntPtr, so those buffers have to stay valid for the whole call.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetYUVImageData__SWIG_0")]
  static extern void CSharp_MILThread_GetYUVImageData__SWIG_0(IntPtr jarg1, IntPtr jarg2, IntPtr jarg3, int jarg4, int jarg5);

  /// <summary>
  /// _1 takes a bool, one raw pointer and two ints, four arguments against five in _0.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GetYUVImageData__SWIG_1")]
  static extern void CSharp_MILThread_GetYUVImageData__SWIG_1(bool jarg1, IntPtr jarg2, int jarg3, int jarg4);

  /// <summary>
  /// Takes four floats in one call and returns nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_GyroUpdate")]
  static extern void CSharp_MILThread_GyroUpdate(float jarg1, float jarg2, float jarg3, float jarg4);

  /// <summary>
  /// Init has five overloads that each drop the last argument of the one before: _0 takes ten, in
  /// the order int, int, int, float, int, int, int, bool, bool, int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_Init__SWIG_0")]
  static extern void CSharp_MILThread_Init__SWIG_0(int jarg1, int jarg2, int jarg3, float jarg4, int jarg5, int jarg6, int jarg7, bool jarg8, bool jarg9, int jarg10);

  /// <summary>
  /// Nine arguments: _0 without its final int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_Init__SWIG_1")]
  static extern void CSharp_MILThread_Init__SWIG_1(int jarg1, int jarg2, int jarg3, float jarg4, int jarg5, int jarg6, int jarg7, bool jarg8, bool jarg9);

  /// <summary>
  /// Eight arguments, ending with one bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_Init__SWIG_2")]
  static extern void CSharp_MILThread_Init__SWIG_2(int jarg1, int jarg2, int jarg3, float jarg4, int jarg5, int jarg6, int jarg7, bool jarg8);

  /// <summary>
  /// Seven arguments, ending with the int that follows the float's two neighbours: three ints, a
  /// float, three ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_Init__SWIG_3")]
  static extern void CSharp_MILThread_Init__SWIG_3(int jarg1, int jarg2, int jarg3, float jarg4, int jarg5, int jarg6, int jarg7);

  /// <summary>
  /// Six arguments, the shortest Init: three ints, a float and two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_Init__SWIG_4")]
  static extern void CSharp_MILThread_Init__SWIG_4(int jarg1, int jarg2, int jarg3, float jarg4, int jarg5, int jarg6);

  /// <summary>
  /// Returns an int rather than a bool, unlike the other Is calls nearby.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_IsCameraInitialized")]
  static extern int CSharp_MILThread_IsCameraInitialized();

  /// <summary>
  /// Despite the Is prefix, takes a bool and returns nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_IsGetResult")]
  static extern void CSharp_MILThread_IsGetResult(bool jarg1);

  /// <summary>
  /// Returns a bool with no arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_IsIOS7")]
  static extern bool CSharp_MILThread_IsIOS7();

  /// <summary>
  /// Returns a bool; MovieRecording and FaceMovieRecording, which start with a string, are separate
  /// calls.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_IsRecording")]
  static extern bool CSharp_MILThread_IsRecording();

  /// <summary>
  /// First of thirteen IsRunning getters; each has a SetRun setter with the same suffix further
  /// down, taking a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_IsRunningBarcodeDecode")]
  static extern bool CSharp_MILThread_IsRunningBarcodeDecode();

  /// <summary>
  /// Read side of SetRunFace3DTrack.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_IsRunningFace3DTrack")]
  static extern bool CSharp_MILThread_IsRunningFace3DTrack();

  /// <summary>
  /// Read side of SetRunFaceTrack; FaceTrack and Face3DTrack are separate switches.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_IsRunningFaceTrack")]
  static extern bool CSharp_MILThread_IsRunningFaceTrack();

  /// <summary>
  /// Read side of SetRunFingertip.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_IsRunningFingertip")]
  static extern bool CSharp_MILThread_IsRunningFingertip();

  /// <summary>
  /// Read side of SetRunFlowTracking.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_IsRunningFlowTracking")]
  static extern bool CSharp_MILThread_IsRunningFlowTracking();

  /// <summary>
  /// Read side of SetRunFrameTrack.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_IsRunningFrameTrack")]
  static extern bool CSharp_MILThread_IsRunningFrameTrack();

  /// <summary>
  /// Read side of SetRunGyroStab; GyroStab and GyroTracking are separate switches.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_IsRunningGyroStab")]
  static extern bool CSharp_MILThread_IsRunningGyroStab();

  /// <summary>
  /// Read side of SetRunGyroTracking.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_IsRunningGyroTracking")]
  static extern bool CSharp_MILThread_IsRunningGyroTracking();

  /// <summary>
  /// Read side of SetRunMarkerInPaint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_IsRunningMarkerInPaint")]
  static extern bool CSharp_MILThread_IsRunningMarkerInPaint();

  /// <summary>
  /// Read side of SetRunNFTStats.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_IsRunningNFTStats")]
  static extern bool CSharp_MILThread_IsRunningNFTStats();

  /// <summary>
  /// Read side of SetRunQRDecode.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_IsRunningQRDecode")]
  static extern bool CSharp_MILThread_IsRunningQRDecode();

  /// <summary>
  /// Read side of SetRunRecognition.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_IsRunningRecognition")]
  static extern bool CSharp_MILThread_IsRunningRecognition();

  /// <summary>
  /// Last of the thirteen, the read side of SetRunVideoRegion.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_IsRunningVideoRegion")]
  static extern bool CSharp_MILThread_IsRunningVideoRegion();

  /// <summary>
  /// LoadFrame has six overloads, _0 to _5, each dropping the last argument of the one before; _0
  /// takes nine, ending in two handles, and every one returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_LoadFrame__SWIG_0")]
  static extern bool CSharp_MILThread_LoadFrame__SWIG_0(int jarg1, string jarg2, string jarg3, int jarg4, float jarg5, bool jarg6, bool jarg7, HandleRef jarg8, HandleRef jarg9);

  /// <summary>
  /// Eight arguments: _0 without its second handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_LoadFrame__SWIG_1")]
  static extern bool CSharp_MILThread_LoadFrame__SWIG_1(int jarg1, string jarg2, string jarg3, int jarg4, float jarg5, bool jarg6, bool jarg7, HandleRef jarg8);

  /// <summary>
  /// Seven arguments: no handles, ending in two bools.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_LoadFrame__SWIG_2")]
  static extern bool CSharp_MILThread_LoadFrame__SWIG_2(int jarg1, string jarg2, string jarg3, int jarg4, float jarg5, bool jarg6, bool jarg7);

  /// <summary>
  /// Six arguments, ending in one bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_LoadFrame__SWIG_3")]
  static extern bool CSharp_MILThread_LoadFrame__SWIG_3(int jarg1, string jarg2, string jarg3, int jarg4, float jarg5, bool jarg6);

  /// <summary>
  /// Five arguments: an int, two strings, an int and a float.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_LoadFrame__SWIG_4")]
  static extern bool CSharp_MILThread_LoadFrame__SWIG_4(int jarg1, string jarg2, string jarg3, int jarg4, float jarg5);

  /// <summary>
  /// Four arguments, the shortest LoadFrame: an int, two strings and an int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_LoadFrame__SWIG_5")]
  static extern bool CSharp_MILThread_LoadFrame__SWIG_5(int jarg1, string jarg2, string jarg3, int jarg4);

  /// <summary>
  /// Takes a string; MovieStop below takes nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_MovieRecording")]
  static extern void CSharp_MILThread_MovieRecording(string jarg1);

  /// <summary>
  /// Argument-free counterpart of MovieRecording.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_MovieStop")]
  static extern void CSharp_MILThread_MovieStop();

  /// <summary>
  /// Takes an object handle and a string and returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_NFTTrainMarkerForTextRecognition")]
  static extern bool CSharp_MILThread_NFTTrainMarkerForTextRecognition(HandleRef jarg1, string jarg2);

  /// <summary>
  /// NFTXMLLoadPoll and NFTXMLTrainPoll return ints, while NFTXMLShouldLoadPoll and
  /// NFTXMLShouldTrainPoll return bools; all four take no arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_NFTXMLLoadPoll")]
  static extern int CSharp_MILThread_NFTXMLLoadPoll();

  /// <summary>
  /// Bool companion of NFTXMLLoadPoll.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_NFTXMLShouldLoadPoll")]
  static extern bool CSharp_MILThread_NFTXMLShouldLoadPoll();

  /// <summary>
  /// Bool companion of NFTXMLTrainPoll.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_NFTXMLShouldTrainPoll")]
  static extern bool CSharp_MILThread_NFTXMLShouldTrainPoll();

  /// <summary>
  /// Int result, no arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_NFTXMLTrainPoll")]
  static extern int CSharp_MILThread_NFTXMLTrainPoll();

  /// <summary>
  /// Takes one int and returns an int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_NormNFTMarkerSize")]
  static extern int CSharp_MILThread_NormNFTMarkerSize(int jarg1);

  /// <summary>
  /// Pause, Resume and Retake of video capture each have an int overload _0 and an argument-free
  /// overload _1.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_PauseVidCapture__SWIG_0")]
  static extern void CSharp_MILThread_PauseVidCapture__SWIG_0(int jarg1);

  /// <summary>
  /// Argument-free form of PauseVidCapture.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_PauseVidCapture__SWIG_1")]
  static extern void CSharp_MILThread_PauseVidCapture__SWIG_1();

  /// <summary>
  /// Takes a string and returns a raw pointer, not a string, unlike GetPath.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_QRdecode")]
  static extern IntPtr CSharp_MILThread_QRdecode(string jarg1);

  /// <summary>
  /// Takes two strings and returns nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_QRencode")]
  static extern void CSharp_MILThread_QRencode(string jarg1, string jarg2);

  /// <summary>
  /// Takes an object handle and an int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_RequestDepthLayerPtr")]
  static extern void CSharp_MILThread_RequestDepthLayerPtr(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes a raw pointer and an int; the memory behind the pointer is neither pinned nor copied by
  /// the marshaler.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_RequestImgPtr")]
  static extern void CSharp_MILThread_RequestImgPtr(IntPtr jarg1, int jarg2);

  /// <summary>
  /// Takes nothing and returns a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_RequestImgPtrDirect")]
  static extern IntPtr CSharp_MILThread_RequestImgPtrDirect();

  /// <summary>
  /// RequestImg has four overloads: _0 takes a handle, a raw pointer and two ints, and each later
  /// one drops one argument from the end.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_RequestImg__SWIG_0")]
  static extern void CSharp_MILThread_RequestImg__SWIG_0(HandleRef jarg1, IntPtr jarg2, int jarg3, int jarg4);

  /// <summary>
  /// Handle, pointer and one int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_RequestImg__SWIG_1")]
  static extern void CSharp_MILThread_RequestImg__SWIG_1(HandleRef jarg1, IntPtr jarg2, int jarg3);

  /// <summary>
  /// Handle and pointer only.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_RequestImg__SWIG_2")]
  static extern void CSharp_MILThread_RequestImg__SWIG_2(HandleRef jarg1, IntPtr jarg2);

  /// <summary>
  /// Handle only, the shortest form.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_RequestImg__SWIG_3")]
  static extern void CSharp_MILThread_RequestImg__SWIG_3(HandleRef jarg1);

  /// <summary>
  /// Takes a raw pointer and returns nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_RequestMarkerInPaintMaskPtr")]
  static extern void CSharp_MILThread_RequestMarkerInPaintMaskPtr(IntPtr jarg1);

  /// <summary>
  /// Int form of ResumeVidCapture, mirroring PauseVidCapture__SWIG_0.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_ResumeVidCapture__SWIG_0")]
  static extern void CSharp_MILThread_ResumeVidCapture__SWIG_0(int jarg1);

  /// <summary>
  /// Argument-free form of ResumeVidCapture.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_ResumeVidCapture__SWIG_1")]
  static extern void CSharp_MILThread_ResumeVidCapture__SWIG_1();

  /// <summary>
  /// Int form; unlike Pause and Resume, Retake returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_RetakeVidCapture__SWIG_0")]
  static extern bool CSharp_MILThread_RetakeVidCapture__SWIG_0(int jarg1);

  /// <summary>
  /// Argument-free form, also returning a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_RetakeVidCapture__SWIG_1")]
  static extern bool CSharp_MILThread_RetakeVidCapture__SWIG_1();

  /// <summary>
  /// SaveCamImg _0 takes a string and five ints and returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SaveCamImg__SWIG_0")]
  static extern bool CSharp_MILThread_SaveCamImg__SWIG_0(string jarg1, int jarg2, int jarg3, int jarg4, int jarg5, int jarg6);

  /// <summary>
  /// Drops the last int of _0, leaving a string and four ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SaveCamImg__SWIG_1")]
  static extern bool CSharp_MILThread_SaveCamImg__SWIG_1(string jarg1, int jarg2, int jarg3, int jarg4, int jarg5);

  /// <summary>
  /// Takes a string and returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SaveLastQRImg")]
  static extern bool CSharp_MILThread_SaveLastQRImg(string jarg1);

  /// <summary>
  /// Seven arguments, a string, an object handle, a raw pointer and four ints; returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SaveMarker")]
  static extern bool CSharp_MILThread_SaveMarker(string jarg1, HandleRef jarg2, IntPtr jarg3, int jarg4, int jarg5, int jarg6, int jarg7);

  /// <summary>
  /// Ten arguments: a string, two ints, a handle, a raw pointer, two ints, a string and two ints;
  /// returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SaveTexImg")]
  static extern bool CSharp_MILThread_SaveTexImg(string jarg1, int jarg2, int jarg3, HandleRef jarg4, IntPtr jarg5, int jarg6, int jarg7, string jarg8, int jarg9, int jarg10);

  /// <summary>
  /// The delegate is turned into a native function pointer that the garbage collector does not
  /// track, so the delegate has to stay referenced from managed code for as long as native code may
  /// call it.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetCallBack")]
  static extern void CSharp_MILThread_SetCallBack(milLogCallback jarg1);

  /// <summary>
  /// Takes an int and returns nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetCamTex")]
  static extern void CSharp_MILThread_SetCamTex(int jarg1);

  /// <summary>
  /// Bool switch, passed as 4 bytes under the default marshalling.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetFaceDebug")]
  static extern void CSharp_MILThread_SetFaceDebug(bool jarg1);

  /// <summary>
  /// Bool switch with no result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetFlowTrackingDebug")]
  static extern void CSharp_MILThread_SetFlowTrackingDebug(bool jarg1);

  /// <summary>
  /// Takes two ints and an object handle and returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetFrameMarkerOffset")]
  static extern bool CSharp_MILThread_SetFrameMarkerOffset(int jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes two ints and two floats and returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetFrameMarkerSize")]
  static extern bool CSharp_MILThread_SetFrameMarkerSize(int jarg1, int jarg2, float jarg3, float jarg4);

  /// <summary>
  /// Takes a raw pointer; nothing behind it is pinned by the marshaler.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetImg")]
  static extern void CSharp_MILThread_SetImg(IntPtr jarg1);

  /// <summary>
  /// First of four MarkerInPaint settings: Debug and GetMaskOnly take bools, Expand and Radius take
  /// floats.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetMarkerInPaintDebug")]
  static extern void CSharp_MILThread_SetMarkerInPaintDebug(bool jarg1);

  /// <summary>
  /// Float setting with no range check on this side.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetMarkerInPaintExpand")]
  static extern void CSharp_MILThread_SetMarkerInPaintExpand(float jarg1);

  /// <summary>
  /// Bool setting.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetMarkerInPaintGetMaskOnly")]
  static extern void CSharp_MILThread_SetMarkerInPaintGetMaskOnly(bool jarg1);

  /// <summary>
  /// Float setting, same shape as SetMarkerInPaintExpand.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetMarkerInPaintRadius")]
  static extern void CSharp_MILThread_SetMarkerInPaintRadius(float jarg1);

  /// <summary>
  /// SetNFTSize _0 takes an int and a double; _1 takes only the int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetNFTSize__SWIG_0")]
  static extern void CSharp_MILThread_SetNFTSize__SWIG_0(int jarg1, double jarg2);

  /// <summary>
  /// Int-only form of SetNFTSize.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetNFTSize__SWIG_1")]
  static extern void CSharp_MILThread_SetNFTSize__SWIG_1(int jarg1);

  /// <summary>
  /// Bool switch; SetRunNFTStats further down is a separate switch.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetNFTStatsDebug")]
  static extern void CSharp_MILThread_SetNFTStatsDebug(bool jarg1);

  /// <summary>
  /// Takes four ints and returns nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetNFTStatsROI")]
  static extern void CSharp_MILThread_SetNFTStatsROI(int jarg1, int jarg2, int jarg3, int jarg4);

  /// <summary>
  /// Takes one int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetNFTStatsThreshold")]
  static extern void CSharp_MILThread_SetNFTStatsThreshold(int jarg1);

  /// <summary>
  /// Takes an int; tellalorTrackOptions has an Orientiation field of the same int type.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetOrientiation")]
  static extern void CSharp_MILThread_SetOrientiation(int jarg1);

  /// <summary>
  /// First of thirteen SetRun switches, each the write side of the IsRunning getter with the same
  /// suffix.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetRunBarcodeDecode")]
  static extern void CSharp_MILThread_SetRunBarcodeDecode(bool jarg1);

  /// <summary>
  /// Write side of IsRunningFace3DTrack.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetRunFace3DTrack")]
  static extern void CSharp_MILThread_SetRunFace3DTrack(bool jarg1);

  /// <summary>
  /// Write side of IsRunningFaceTrack.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetRunFaceTrack")]
  static extern void CSharp_MILThread_SetRunFaceTrack(bool jarg1);

  /// <summary>
  /// Write side of IsRunningFingertip.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetRunFingertip")]
  static extern void CSharp_MILThread_SetRunFingertip(bool jarg1);

  /// <summary>
  /// Write side of IsRunningFlowTracking.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetRunFlowTracking")]
  static extern void CSharp_MILThread_SetRunFlowTracking(bool jarg1);

  /// <summary>
  /// Write side of IsRunningFrameTrack.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetRunFrameTrack")]
  static extern void CSharp_MILThread_SetRunFrameTrack(bool jarg1);

  /// <summary>
  /// Write side of IsRunningGyroStab.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetRunGyroStab")]
  static extern void CSharp_MILThread_SetRunGyroStab(bool jarg1);

  /// <summary>
  /// Write side of IsRunningGyroTracking.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetRunGyroTracking")]
  static extern void CSharp_MILThread_SetRunGyroTracking(bool jarg1);

  /// <summary>
  /// Write side of IsRunningMarkerInPaint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetRunMarkerInPaint")]
  static extern void CSharp_MILThread_SetRunMarkerInPaint(bool jarg1);

  /// <summary>
  /// Write side of IsRunningNFTStats.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetRunNFTStats")]
  static extern void CSharp_MILThread_SetRunNFTStats(bool jarg1);

  /// <summary>
  /// Write side of IsRunningQRDecode.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetRunQRDecode")]
  static extern void CSharp_MILThread_SetRunQRDecode(bool jarg1);

  /// <summary>
  /// Write side of IsRunningRecognition.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetRunRecognition")]
  static extern void CSharp_MILThread_SetRunRecognition(bool jarg1);

  /// <summary>
  /// Last of the thirteen, the write side of IsRunningVideoRegion.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetRunVideoRegion")]
  static extern void CSharp_MILThread_SetRunVideoRegion(bool jarg1);

  /// <summary>
  /// Takes two floats and returns nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetShakeRange")]
  static extern void CSharp_MILThread_SetShakeRange(float jarg1, float jarg2);

  /// <summary>
  /// Takes an int, as SetOrientiation does.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetTopFaceOrientiation")]
  static extern void CSharp_MILThread_SetTopFaceOrientiation(int jarg1);

  /// <summary>
  /// Takes a double, where most MILThread setters take floats or ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetTopFaceThreshold")]
  static extern void CSharp_MILThread_SetTopFaceThreshold(double jarg1);

  /// <summary>
  /// Bool switch with no result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetUpdateBGModel")]
  static extern void CSharp_MILThread_SetUpdateBGModel(bool jarg1);

  /// <summary>
  /// Bool switch; SetRunVideoRegion is a separate switch.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetVidRegDebug")]
  static extern void CSharp_MILThread_SetVidRegDebug(bool jarg1);

  /// <summary>
  /// Takes an object handle and returns nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetVidRegPts")]
  static extern void CSharp_MILThread_SetVidRegPts(HandleRef jarg1);

  /// <summary>
  /// Takes one int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetVidRegSeqIdx")]
  static extern void CSharp_MILThread_SetVidRegSeqIdx(int jarg1);

  /// <summary>
  /// Takes one string, marshalled by the default rules.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SetVidRegXML")]
  static extern void CSharp_MILThread_SetVidRegXML(string jarg1);

  /// <summary>
  /// Argument-free; Stop has two overloads further down.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_Start")]
  static extern void CSharp_MILThread_Start();

  /// <summary>
  /// StartCameraForCode and StopCameraForCode take no arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_StartCameraForCode")]
  static extern void CSharp_MILThread_StartCameraForCode();

  /// <summary>
  /// Takes a string and two ints and returns a bool; StopVidCapture returns a pointer instead.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_StartVidCapture")]
  static extern bool CSharp_MILThread_StartVidCapture(string jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Argument-free counterpart of StartCameraForCode.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_StopCameraForCode")]
  static extern void CSharp_MILThread_StopCameraForCode();

  /// <summary>
  /// StopVidCapture _0 takes an int and returns a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_StopVidCapture__SWIG_0")]
  static extern IntPtr CSharp_MILThread_StopVidCapture__SWIG_0(int jarg1);

  /// <summary>
  /// Argument-free form, also returning a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_StopVidCapture__SWIG_1")]
  static extern IntPtr CSharp_MILThread_StopVidCapture__SWIG_1();

  /// <summary>
  /// Stop _0 takes a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_Stop__SWIG_0")]
  static extern void CSharp_MILThread_Stop__SWIG_0(bool jarg1);

  /// <summary>
  /// Argument-free form of Stop.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_Stop__SWIG_1")]
  static extern void CSharp_MILThread_Stop__SWIG_1();

  /// <summary>
  /// No arguments, no result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_SwitchCamera")]
  static extern void CSharp_MILThread_SwitchCamera();

  /// <summary>
  /// Takes one string; init_log below also takes one string.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_WriteLog")]
  static extern void CSharp_MILThread_WriteLog(string jarg1);

  /// <summary>
  /// Takes a string, like WriteLog.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MILThread_init_log")]
  static extern void CSharp_MILThread_init_log(string jarg1);

  /// <summary>
  /// MIL_ calls start here and, like MILThread_ ones, mostly take no object handle;
  /// CopyAssetsToExternalFilesDirAndroid _0 takes a string and a bool and returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_CopyAssetsToExternalFilesDirAndroid__SWIG_0")]
  static extern bool CSharp_MIL_CopyAssetsToExternalFilesDirAndroid__SWIG_0(string jarg1, bool jarg2);

  /// <summary>
  /// String-only form.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_CopyAssetsToExternalFilesDirAndroid__SWIG_1")]
  static extern bool CSharp_MIL_CopyAssetsToExternalFilesDirAndroid__SWIG_1(string jarg1);

  /// <summary>
  /// Takes an object handle and returns nothing, so any result can only come back through that
  /// object or other native state.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_GPSGetLoc")]
  static extern void CSharp_MIL_GPSGetLoc(HandleRef jarg1);

  /// <summary>
  /// Returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_GPSIsRunning")]
  static extern bool CSharp_MIL_GPSIsRunning();

  /// <summary>
  /// GPSStart and GPSStop take no arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_GPSStart")]
  static extern void CSharp_MIL_GPSStart();

  /// <summary>
  /// Argument-free counterpart of GPSStart.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_GPSStop")]
  static extern void CSharp_MIL_GPSStop();

  /// <summary>
  /// Returns a raw pointer, not a string, so turning it into text is the caller's job.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_GetAssetPathIOS")]
  static extern IntPtr CSharp_MIL_GetAssetPathIOS(string jarg1);

  /// <summary>
  /// Raw pointer result with no arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_GetExternalFilesDirAndroid")]
  static extern IntPtr CSharp_MIL_GetExternalFilesDirAndroid();

  /// <summary>
  /// Same shape as GetExternalFilesDirAndroid.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_GetExternalStorageDirectoryAndroid")]
  static extern IntPtr CSharp_MIL_GetExternalStorageDirectoryAndroid();

  /// <summary>
  /// GetHomeDirIOS _0 takes nothing and _1 takes a string; both return raw pointers.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_GetHomeDirIOS__SWIG_0")]
  static extern IntPtr CSharp_MIL_GetHomeDirIOS__SWIG_0();

  /// <summary>
  /// String form of GetHomeDirIOS.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_GetHomeDirIOS__SWIG_1")]
  static extern IntPtr CSharp_MIL_GetHomeDirIOS__SWIG_1(string jarg1);

  /// <summary>
  /// Returns a raw pointer; Options_get further down has the same shape.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_GetOptions")]
  static extern IntPtr CSharp_MIL_GetOptions();

  /// <summary>
  /// Returns an int with no arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_GetSVNRev")]
  static extern int CSharp_MIL_GetSVNRev();

  /// <summary>
  /// MoviePlayer calls take no object handle; BindTex takes nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_MoviePlayerBindTex")]
  static extern void CSharp_MIL_MoviePlayerBindTex();

  /// <summary>
  /// Read side of MoviePlayerSetLoop.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_MoviePlayerGetLoop")]
  static extern bool CSharp_MIL_MoviePlayerGetLoop();

  /// <summary>
  /// Returns the status as an int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_MoviePlayerGetStatus")]
  static extern int CSharp_MIL_MoviePlayerGetStatus();

  /// <summary>
  /// Takes a string and returns a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_MoviePlayerGetVideoDimensions")]
  static extern IntPtr CSharp_MIL_MoviePlayerGetVideoDimensions(string jarg1);

  /// <summary>
  /// No arguments, no result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_MoviePlayerInit")]
  static extern void CSharp_MIL_MoviePlayerInit();

  /// <summary>
  /// No arguments; Play and Stop have the same shape.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_MoviePlayerPause")]
  static extern void CSharp_MIL_MoviePlayerPause();

  /// <summary>
  /// No arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_MoviePlayerPlay")]
  static extern void CSharp_MIL_MoviePlayerPlay();

  /// <summary>
  /// PlayFile _0 takes a string and a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_MoviePlayerPlayFile__SWIG_0")]
  static extern void CSharp_MIL_MoviePlayerPlayFile__SWIG_0(string jarg1, bool jarg2);

  /// <summary>
  /// String-only form of PlayFile.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_MoviePlayerPlayFile__SWIG_1")]
  static extern void CSharp_MIL_MoviePlayerPlayFile__SWIG_1(string jarg1);

  /// <summary>
  /// No arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_MoviePlayerRelease")]
  static extern void CSharp_MIL_MoviePlayerRelease();

  /// <summary>
  /// Write side of MoviePlayerGetLoop.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_MoviePlayerSetLoop")]
  static extern void CSharp_MIL_MoviePlayerSetLoop(bool jarg1);

  /// <summary>
  /// Takes an int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_MoviePlayerSetTexID")]
  static extern void CSharp_MIL_MoviePlayerSetTexID(int jarg1);

  /// <summary>
  /// No arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_MoviePlayerStop")]
  static extern void CSharp_MIL_MoviePlayerStop();

  /// <summary>
  /// NFTPerspectiveTransform _0 takes four object handles and returns nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_NFTPerspectiveTransform__SWIG_0")]
  static extern void CSharp_MIL_NFTPerspectiveTransform__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  /// <summary>
  /// _1 takes eight arguments, a handle, a raw pointer, two ints, a second raw pointer and three
  /// ints, and returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_NFTPerspectiveTransform__SWIG_1")]
  static extern bool CSharp_MIL_NFTPerspectiveTransform__SWIG_1(HandleRef jarg1, IntPtr jarg2, int jarg3, int jarg4, IntPtr jarg5, int jarg6, int jarg7, int jarg8);

  /// <summary>
  /// Takes a string and returns a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_ReadFileFromExternalStorageAndroid")]
  static extern IntPtr CSharp_MIL_ReadFileFromExternalStorageAndroid(string jarg1);

  /// <summary>
  /// TrainNFTModel _0 takes two strings and an object handle and returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_TrainNFTModel__SWIG_0")]
  static extern bool CSharp_MIL_TrainNFTModel__SWIG_0(string jarg1, string jarg2, HandleRef jarg3);

  /// <summary>
  /// Two-string form of TrainNFTModel.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_TrainNFTModel__SWIG_1")]
  static extern bool CSharp_MIL_TrainNFTModel__SWIG_1(string jarg1, string jarg2);

  /// <summary>
  /// Takes a string and returns nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_WatermarkCheck")]
  static extern void CSharp_MIL_WatermarkCheck(string jarg1);

  /// <summary>
  /// The Android and iOS variants share one shape: a string in, nothing out.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_WriteScreenShotToAlbumAndroid")]
  static extern void CSharp_MIL_WriteScreenShotToAlbumAndroid(string jarg1);

  /// <summary>
  /// iOS variant of the call above.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_MIL_WriteScreenShotToAlbumIOS")]
  static extern void CSharp_MIL_WriteScreenShotToAlbumIOS(string jarg1);

  /// <summary>
  /// Options_get and Options_set take no target object, so they read and write a single value not
  /// tied to any wrapper.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_Options_get")]
  static extern IntPtr CSharp_Options_get();

  /// <summary>
  /// Takes the handle of the value to store.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_Options_set")]
  static extern void CSharp_Options_set(HandleRef jarg1);

  /// <summary>
  /// The TELLALOR_ getters, twenty-five in all, take no arguments and return ints; none has a
  /// setter in this list.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_BIG_FERN_SIZE_get")]
  static extern int CSharp_TELLALOR_BIG_FERN_SIZE_get();

  /// <summary>
  /// The COMPILE_ENABLE_ getters run from here to ZXING_BARCODE, fifteen in all.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_COMPILE_ENABLE_BARCODE_get")]
  static extern int CSharp_TELLALOR_COMPILE_ENABLE_BARCODE_get();

  /// <summary>
  /// FACETRACK_3D and FACETRACK are separate values.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_COMPILE_ENABLE_FACETRACK_3D_get")]
  static extern int CSharp_TELLALOR_COMPILE_ENABLE_FACETRACK_3D_get();

  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_COMPILE_ENABLE_FACETRACK_get")]
  static extern int CSharp_TELLALOR_COMPILE_ENABLE_FACETRACK_get();

  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_COMPILE_ENABLE_FINGERTRACK_get")]
  static extern int CSharp_TELLALOR_COMPILE_ENABLE_FINGERTRACK_get();

  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_COMPILE_ENABLE_FLOWSTAB_get")]
  static extern int CSharp_TELLALOR_COMPILE_ENABLE_FLOWSTAB_get();

  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_COMPILE_ENABLE_MARKERCAMCALIB_get")]
  static extern int CSharp_TELLALOR_COMPILE_ENABLE_MARKERCAMCALIB_get();

  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_COMPILE_ENABLE_MARKERDEFORM_get")]
  static extern int CSharp_TELLALOR_COMPILE_ENABLE_MARKERDEFORM_get();

  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_COMPILE_ENABLE_MARKER_INPAINT_get")]
  static extern int CSharp_TELLALOR_COMPILE_ENABLE_MARKER_INPAINT_get();

  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_COMPILE_ENABLE_NFTTOOLS_get")]
  static extern int CSharp_TELLALOR_COMPILE_ENABLE_NFTTOOLS_get();

  /// <summary>
  /// NFT and NFTTOOLS are separate values.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_COMPILE_ENABLE_NFT_get")]
  static extern int CSharp_TELLALOR_COMPILE_ENABLE_NFT_get();

  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_COMPILE_ENABLE_OPENCVTOOLS_get")]
  static extern int CSharp_TELLALOR_COMPILE_ENABLE_OPENCVTOOLS_get();

  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_COMPILE_ENABLE_QR_get")]
  static extern int CSharp_TELLALOR_COMPILE_ENABLE_QR_get();

  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_COMPILE_ENABLE_TEMPLATE_get")]
  static extern int CSharp_TELLALOR_COMPILE_ENABLE_TEMPLATE_get();

  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_COMPILE_ENABLE_VIDREGTRACK_get")]
  static extern int CSharp_TELLALOR_COMPILE_ENABLE_VIDREGTRACK_get();

  /// <summary>
  /// Last of the COMPILE_ENABLE_ getters.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_COMPILE_ENABLE_ZXING_BARCODE_get")]
  static extern int CSharp_TELLALOR_COMPILE_ENABLE_ZXING_BARCODE_get();

  /// <summary>
  /// An int with no arguments, like the other TELLALOR_ getters.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_HIGH_PRECISION_get")]
  static extern int CSharp_TELLALOR_HIGH_PRECISION_get();

  /// <summary>
  /// MOBILE, MOBILE_ACCELERATION, MOBILE_ENABLE_NEON and MOBILE_OPTIMIZATIONS are four separate
  /// ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_MOBILE_ACCELERATION_get")]
  static extern int CSharp_TELLALOR_MOBILE_ACCELERATION_get();

  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_MOBILE_ENABLE_NEON_get")]
  static extern int CSharp_TELLALOR_MOBILE_ENABLE_NEON_get();

  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_MOBILE_OPTIMIZATIONS_get")]
  static extern int CSharp_TELLALOR_MOBILE_OPTIMIZATIONS_get();

  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_MOBILE_get")]
  static extern int CSharp_TELLALOR_MOBILE_get();

  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_NEW_NFT_get")]
  static extern int CSharp_TELLALOR_NEW_NFT_get();

  /// <summary>
  /// OPTIM_NO_DISTORTION and OPTIM_NO_HOMOGENEOUS are separate values.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_OPTIM_NO_DISTORTION_get")]
  static extern int CSharp_TELLALOR_OPTIM_NO_DISTORTION_get();

  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_OPTIM_NO_HOMOGENEOUS_get")]
  static extern int CSharp_TELLALOR_OPTIM_NO_HOMOGENEOUS_get();

  /// <summary>
  /// Last of the TELLALOR_ getters.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_TELLALOR_TEXT_OPTIMIZATIONS_get")]
  static extern int CSharp_TELLALOR_TEXT_OPTIMIZATIONS_get();

  /// <summary>
  /// Twenty-four TRACKOPT_ENABLE_ getters follow, taking no arguments and returning ints;
  /// tellalorTrackOptions has TRACKOPT_IS_ calls that take a handle and return bools instead.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_ADAPTIVETHRESHOLD_get")]
  static extern int CSharp_TRACKOPT_ENABLE_ADAPTIVETHRESHOLD_get();

  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_CAMCALIBFROMMARKER_get")]
  static extern int CSharp_TRACKOPT_ENABLE_CAMCALIBFROMMARKER_get();

  /// <summary>
  /// DEBUG_ variants sit beside the plain ones, e.g. ENABLE_ADAPTIVETHRESHOLD and
  /// ENABLE_DEBUG_ADAPTIVETHRESHOLD.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_DEBUG_ADAPTIVETHRESHOLD_get")]
  static extern int CSharp_TRACKOPT_ENABLE_DEBUG_ADAPTIVETHRESHOLD_get();

  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_DEBUG_CAMCALIBFROMMARKER_get")]
  static extern int CSharp_TRACKOPT_ENABLE_DEBUG_CAMCALIBFROMMARKER_get();

  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_DEBUG_CONTOURS_get")]
  static extern int CSharp_TRACKOPT_ENABLE_DEBUG_CONTOURS_get();

  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_DEBUG_CUBE_FACES_get")]
  static extern int CSharp_TRACKOPT_ENABLE_DEBUG_CUBE_FACES_get();

  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_DEBUG_FINDDISTORTEDMARKER_get")]
  static extern int CSharp_TRACKOPT_ENABLE_DEBUG_FINDDISTORTEDMARKER_get();

  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_DEBUG_HIST_EQUALIZE_get")]
  static extern int CSharp_TRACKOPT_ENABLE_DEBUG_HIST_EQUALIZE_get();

  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_DEBUG_LINEFIT_get")]
  static extern int CSharp_TRACKOPT_ENABLE_DEBUG_LINEFIT_get();

  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_DEBUG_MODEL_BASED_THRESH_get")]
  static extern int CSharp_TRACKOPT_ENABLE_DEBUG_MODEL_BASED_THRESH_get();

  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_DEBUG_TRACK_FINGER_get")]
  static extern int CSharp_TRACKOPT_ENABLE_DEBUG_TRACK_FINGER_get();

  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_DEBUG_TRACK_NFT_BASED_get")]
  static extern int CSharp_TRACKOPT_ENABLE_DEBUG_TRACK_NFT_BASED_get();

  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_DEBUG_TRACK_NORMAL_get")]
  static extern int CSharp_TRACKOPT_ENABLE_DEBUG_TRACK_NORMAL_get();

  /// <summary>
  /// Last of the DEBUG_ group.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_DEBUG_TRACK_OPTICAL_FLOW_get")]
  static extern int CSharp_TRACKOPT_ENABLE_DEBUG_TRACK_OPTICAL_FLOW_get();

  /// <summary>
  /// Plain options resume here after the DEBUG_ group.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_FINDDISTORTEDMARKER_get")]
  static extern int CSharp_TRACKOPT_ENABLE_FINDDISTORTEDMARKER_get();

  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_HIST_EQUALIZE_get")]
  static extern int CSharp_TRACKOPT_ENABLE_HIST_EQUALIZE_get();

  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_INVERT_MARKER_COLOR_get")]
  static extern int CSharp_TRACKOPT_ENABLE_INVERT_MARKER_COLOR_get();

  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_LINEFIT_get")]
  static extern int CSharp_TRACKOPT_ENABLE_LINEFIT_get();

  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_MIRROR_get")]
  static extern int CSharp_TRACKOPT_ENABLE_MIRROR_get();

  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_MODEL_BASED_THRESH_get")]
  static extern int CSharp_TRACKOPT_ENABLE_MODEL_BASED_THRESH_get();

  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_TRACK_FINGER_get")]
  static extern int CSharp_TRACKOPT_ENABLE_TRACK_FINGER_get();

  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_TRACK_NFT_BASED_get")]
  static extern int CSharp_TRACKOPT_ENABLE_TRACK_NFT_BASED_get();

  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_TRACK_NORMAL_get")]
  static extern int CSharp_TRACKOPT_ENABLE_TRACK_NORMAL_get();

  /// <summary>
  /// Last of the TRACKOPT_ENABLE_ getters.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_TRACKOPT_ENABLE_TRACK_OPTICAL_FLOW_get")]
  static extern int CSharp_TRACKOPT_ENABLE_TRACK_OPTICAL_FLOW_get();

  /// <summary>
  /// Forty delete_ entry points follow, each taking only the object's handle; the wrappers in this
  /// document call a delete_ member only while they own the pointer and zero their handle right
  /// after, so a deleted pointer is not used again through them.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_ArrDbl")]
  static extern void CSharp_delete_ArrDbl(HandleRef jarg1);

  /// <summary>
  /// ArrFlt's Dispose frees through a delete_ArrFlt call when its ownership flag is set.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_ArrFlt")]
  static extern void CSharp_delete_ArrFlt(HandleRef jarg1);

  /// <summary>
  /// Pairs by name with new_ArrInt.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_ArrInt")]
  static extern void CSharp_delete_ArrInt(HandleRef jarg1);

  /// <summary>
  /// CalibTransform's Dispose frees through a delete_CalibTransform call when it owns the object.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_CalibTransform")]
  static extern void CSharp_delete_CalibTransform(HandleRef jarg1);

  /// <summary>
  /// Pairs by name with the two new_MASRECT overloads.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_MASRECT")]
  static extern void CSharp_delete_MASRECT(HandleRef jarg1);

  /// <summary>
  /// milGPSLoc's Dispose frees through a delete_milGPSLoc call when it owns the record.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_milGPSLoc")]
  static extern void CSharp_delete_milGPSLoc(HandleRef jarg1);

  /// <summary>
  /// milSize's Dispose frees through a delete_milSize call when it owns the size.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_milSize")]
  static extern void CSharp_delete_milSize(HandleRef jarg1);

  /// <summary>
  /// milTrackResult's Dispose frees through a delete_milTrackResult call when it owns the result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_milTrackResult")]
  static extern void CSharp_delete_milTrackResult(HandleRef jarg1);

  /// <summary>
  /// milTrackResults' Dispose frees through a delete_milTrackResults call, which its public
  /// constructor makes possible by passing ownership true.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_milTrackResults")]
  static extern void CSharp_delete_milTrackResults(HandleRef jarg1);

  /// <summary>
  /// milTransform's Dispose frees through a delete_milTransform call only when owned, which
  /// FrameT's wrappers are not.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_milTransform")]
  static extern void CSharp_delete_milTransform(HandleRef jarg1);

  /// <summary>
  /// Pairs by name with new_tellalorColFlagRegion.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_tellalorColFlagRegion")]
  static extern void CSharp_delete_tellalorColFlagRegion(HandleRef jarg1);

  /// <summary>
  /// Pairs by name with the two new_tellalorGrabcut overloads.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_tellalorGrabcut")]
  static extern void CSharp_delete_tellalorGrabcut(HandleRef jarg1);

  /// <summary>
  /// Pairs by name with new_tellalorMarkerEvents.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_tellalorMarkerEvents")]
  static extern void CSharp_delete_tellalorMarkerEvents(HandleRef jarg1);

  /// <summary>
  /// Pairs by name with new_tellalorNFTBasedDB.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_tellalorNFTBasedDB")]
  static extern void CSharp_delete_tellalorNFTBasedDB(HandleRef jarg1);

  /// <summary>
  /// Pairs by name with new_tellalorNFTBootStrap.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_tellalorNFTBootStrap")]
  static extern void CSharp_delete_tellalorNFTBootStrap(HandleRef jarg1);

  /// <summary>
  /// Pairs by name with new_tellalorNFTStats.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_tellalorNFTStats")]
  static extern void CSharp_delete_tellalorNFTStats(HandleRef jarg1);

  /// <summary>
  /// Pairs by name with the two new_tellalorPoint2D overloads.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_tellalorPoint2D")]
  static extern void CSharp_delete_tellalorPoint2D(HandleRef jarg1);

  /// <summary>
  /// Pairs by name with the two new_tellalorPoint3D overloads.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_tellalorPoint3D")]
  static extern void CSharp_delete_tellalorPoint3D(HandleRef jarg1);

  /// <summary>
  /// Pairs by name with new_tellalorPrincipleAngles.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_tellalorPrincipleAngles")]
  static extern void CSharp_delete_tellalorPrincipleAngles(HandleRef jarg1);

  /// <summary>
  /// Pairs by name with new_tellalorQuat.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_tellalorQuat")]
  static extern void CSharp_delete_tellalorQuat(HandleRef jarg1);

  /// <summary>
  /// Pairs by name with new_tellalorRecognition.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_tellalorRecognition")]
  static extern void CSharp_delete_tellalorRecognition(HandleRef jarg1);

  /// <summary>
  /// Pairs by name with new_tellalorRecognitionMarker.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_tellalorRecognitionMarker")]
  static extern void CSharp_delete_tellalorRecognitionMarker(HandleRef jarg1);

  /// <summary>
  /// Pairs by name with new_tellalorSubMarker.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_tellalorSubMarker")]
  static extern void CSharp_delete_tellalorSubMarker(HandleRef jarg1);

  /// <summary>
  /// Pairs by name with new_tellalorTrackOptions.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_tellalorTrackOptions")]
  static extern void CSharp_delete_tellalorTrackOptions(HandleRef jarg1);

  /// <summary>
  /// Pairs by name with new_tellalorTransform.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_tellalorTransform")]
  static extern void CSharp_delete_tellalorTransform(HandleRef jarg1);

  /// <summary>
  /// The vec* deletes start here; each vec type has three new_ overloads, except
  /// vecRecognitionMarker with two.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_vecDbl")]
  static extern void CSharp_delete_vecDbl(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_delete_vecFaceResults")]
  static extern void CSharp_delete_vecFaceResults(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_delete_vecFlt")]
  static extern void CSharp_delete_vecFlt(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_delete_vecNFTBootStrap")]
  static extern void CSharp_delete_vecNFTBootStrap(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_delete_vecPt2D")]
  static extern void CSharp_delete_vecPt2D(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_delete_vecPt2DArr")]
  static extern void CSharp_delete_vecPt2DArr(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_delete_vecPt2DArrs")]
  static extern void CSharp_delete_vecPt2DArrs(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_delete_vecPt3D")]
  static extern void CSharp_delete_vecPt3D(HandleRef jarg1);

  /// <summary>
  /// Pairs by name with the three new_vecResult overloads.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_vecResult")]
  static extern void CSharp_delete_vecResult(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_delete_vecSize")]
  static extern void CSharp_delete_vecSize(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_delete_vecString")]
  static extern void CSharp_delete_vecString(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_delete_vecSubMarker")]
  static extern void CSharp_delete_vecSubMarker(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_delete_vecTransform")]
  static extern void CSharp_delete_vecTransform(HandleRef jarg1);

  /// <summary>
  /// vecUChar has a delete here but no new_ overload in this list, only the six list calls near the
  /// end.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_vecUChar")]
  static extern void CSharp_delete_vecUChar(HandleRef jarg1);

  /// <summary>
  /// Last of the forty delete_ calls.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_delete_vecVidActivatedRegion")]
  static extern void CSharp_delete_vecVidActivatedRegion(HandleRef jarg1);

  /// <summary>
  /// milGPSLoc field calls start here as get and set pairs; the wrapper's properties of the same
  /// names read and write the native record on every access.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milGPSLoc_HorizontalAccuracy_get")]
  static extern float CSharp_milGPSLoc_HorizontalAccuracy_get(HandleRef jarg1);

  /// <summary>
  /// Setter: handle, then the new float.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milGPSLoc_HorizontalAccuracy_set")]
  static extern void CSharp_milGPSLoc_HorizontalAccuracy_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Lat is a float, not a double.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milGPSLoc_Lat_get")]
  static extern float CSharp_milGPSLoc_Lat_get(HandleRef jarg1);

  /// <summary>
  /// Setter for Lat: handle, then the float.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milGPSLoc_Lat_set")]
  static extern void CSharp_milGPSLoc_Lat_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Lon is a float, like Lat.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milGPSLoc_Lon_get")]
  static extern float CSharp_milGPSLoc_Lon_get(HandleRef jarg1);

  /// <summary>
  /// Setter for Lon.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milGPSLoc_Lon_set")]
  static extern void CSharp_milGPSLoc_Lon_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Provider crosses as an int; the wrapper casts its GPSProvider enum to and from it.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milGPSLoc_Provider_get")]
  static extern int CSharp_milGPSLoc_Provider_get(HandleRef jarg1);

  /// <summary>
  /// Setter taking the int form of the provider.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milGPSLoc_Provider_set")]
  static extern void CSharp_milGPSLoc_Provider_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes only the record's handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milGPSLoc_Reset")]
  static extern void CSharp_milGPSLoc_Reset(HandleRef jarg1);

  /// <summary>
  /// Takes an int, the same type Status_set takes.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milGPSLoc_SetErrorStatus")]
  static extern void CSharp_milGPSLoc_SetErrorStatus(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes three floats and a double after the handle, the same types in the same order as
  /// new_milGPSLoc__SWIG_1.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milGPSLoc_SetGPS")]
  static extern void CSharp_milGPSLoc_SetGPS(HandleRef jarg1, float jarg2, float jarg3, float jarg4, double jarg5);

  /// <summary>
  /// Takes an int, like Provider_set.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milGPSLoc_SetProvider")]
  static extern void CSharp_milGPSLoc_SetProvider(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Set is a bool field with its own getter and setter.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milGPSLoc_Set_get")]
  static extern bool CSharp_milGPSLoc_Set_get(HandleRef jarg1);

  /// <summary>
  /// Setter for the bool Set field.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milGPSLoc_Set_set")]
  static extern void CSharp_milGPSLoc_Set_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Status crosses as an int; the wrapper casts GPSStatus to and from it.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milGPSLoc_Status_get")]
  static extern int CSharp_milGPSLoc_Status_get(HandleRef jarg1);

  /// <summary>
  /// Setter taking the int form of the status.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milGPSLoc_Status_set")]
  static extern void CSharp_milGPSLoc_Status_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// TimeStamp is the only double field of milGPSLoc; the others are floats, ints or a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milGPSLoc_TimeStamp_get")]
  static extern double CSharp_milGPSLoc_TimeStamp_get(HandleRef jarg1);

  /// <summary>
  /// Setter: handle, then the double.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milGPSLoc_TimeStamp_set")]
  static extern void CSharp_milGPSLoc_TimeStamp_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// milSize has getters only, Height and Width as ints; new_milSize__SWIG_1 takes two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milSize_Height_get")]
  static extern int CSharp_milSize_Height_get(HandleRef jarg1);

  /// <summary>
  /// Width counterpart of the Height getter.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milSize_Width_get")]
  static extern int CSharp_milSize_Width_get(HandleRef jarg1);

  /// <summary>
  /// Fifteen milTrackResult getters follow, all without setters; the milTrackResult wrapper turns
  /// pointer results into non-owning objects.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResult_Corners_get")]
  static extern IntPtr CSharp_milTrackResult_Corners_get(HandleRef jarg1);

  /// <summary>
  /// Bool flag read by the wrapper's FingerActivatedFlag.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResult_FingerActivatedFlag_get")]
  static extern bool CSharp_milTrackResult_FingerActivatedFlag_get(HandleRef jarg1);

  /// <summary>
  /// A separate bool from FingerActivatedFlag.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResult_FingerFoundFlag_get")]
  static extern bool CSharp_milTrackResult_FingerFoundFlag_get(HandleRef jarg1);

  /// <summary>
  /// Pointer result; the wrapper builds a tellalorPoint2D around it without ownership.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResult_FingerPos_get")]
  static extern IntPtr CSharp_milTrackResult_FingerPos_get(HandleRef jarg1);

  /// <summary>
  /// Plain int, read on every access.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResult_FingerRegionIdx_get")]
  static extern int CSharp_milTrackResult_FingerRegionIdx_get(HandleRef jarg1);

  /// <summary>
  /// FoundColFlag, FoundFlag, FoundFlowFlag and FoundGyroFlag are four separate bool reads.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResult_FoundColFlag_get")]
  static extern bool CSharp_milTrackResult_FoundColFlag_get(HandleRef jarg1);

  /// <summary>
  /// Bool read by the wrapper's FoundFlag.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResult_FoundFlag_get")]
  static extern bool CSharp_milTrackResult_FoundFlag_get(HandleRef jarg1);

  /// <summary>
  /// Bool with the same shape as FoundFlag.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResult_FoundFlowFlag_get")]
  static extern bool CSharp_milTrackResult_FoundFlowFlag_get(HandleRef jarg1);

  /// <summary>
  /// Bool with the same shape as FoundFlag.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResult_FoundGyroFlag_get")]
  static extern bool CSharp_milTrackResult_FoundGyroFlag_get(HandleRef jarg1);

  /// <summary>
  /// Pointer result; the wrapper builds a milTransform around it without ownership.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResult_FrameT_get")]
  static extern IntPtr CSharp_milTrackResult_FrameT_get(HandleRef jarg1);

  /// <summary>
  /// Pointer result wrapped as tellalorMarkerEvents without ownership.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResult_MarkerEvents_get")]
  static extern IntPtr CSharp_milTrackResult_MarkerEvents_get(HandleRef jarg1);

  /// <summary>
  /// Pointer result wrapped as vecSize without ownership.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResult_MarkerSize_get")]
  static extern IntPtr CSharp_milTrackResult_MarkerSize_get(HandleRef jarg1);

  /// <summary>
  /// Pointer result wrapped as vecTransform without ownership.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResult_MarkerT_get")]
  static extern IntPtr CSharp_milTrackResult_MarkerT_get(HandleRef jarg1);

  /// <summary>
  /// Plain int read by the wrapper's PageIdx.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResult_PageIdx_get")]
  static extern int CSharp_milTrackResult_PageIdx_get(HandleRef jarg1);

  /// <summary>
  /// A separate int from PageIdx.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResult_SubMarkerPageIndex_get")]
  static extern int CSharp_milTrackResult_SubMarkerPageIndex_get(HandleRef jarg1);

  /// <summary>
  /// Twenty milTrackResults getters follow, again with no setters.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_BarcodeID_get")]
  static extern IntPtr CSharp_milTrackResults_BarcodeID_get(HandleRef jarg1);

  /// <summary>
  /// Pointer result wrapped as tellalorFace3DResult without ownership.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_Face3D_get")]
  static extern IntPtr CSharp_milTrackResults_Face3D_get(HandleRef jarg1);

  /// <summary>
  /// Pointer result wrapped as tellalorFaceResults without ownership.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_Faces_get")]
  static extern IntPtr CSharp_milTrackResults_Faces_get(HandleRef jarg1);

  /// <summary>
  /// Pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_Fingertip_get")]
  static extern IntPtr CSharp_milTrackResults_Fingertip_get(HandleRef jarg1);

  /// <summary>
  /// Bool result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_FoundActivatedMarker_get")]
  static extern bool CSharp_milTrackResults_FoundActivatedMarker_get(HandleRef jarg1);

  /// <summary>
  /// Bool result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_FoundFingertip_get")]
  static extern bool CSharp_milTrackResults_FoundFingertip_get(HandleRef jarg1);

  /// <summary>
  /// Pointer result wrapped as tellalorPoint3D without ownership.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_GyroStabDisplacement_get")]
  static extern IntPtr CSharp_milTrackResults_GyroStabDisplacement_get(HandleRef jarg1);

  /// <summary>
  /// Pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_HwUnityImageData_get")]
  static extern IntPtr CSharp_milTrackResults_HwUnityImageData_get(HandleRef jarg1);

  /// <summary>
  /// Bool read by the wrapper's IsNew on every access.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_IsNew_get")]
  static extern bool CSharp_milTrackResults_IsNew_get(HandleRef jarg1);

  /// <summary>
  /// Bool read by the wrapper's IsRecognitionAim.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_IsRecognitionAim_get")]
  static extern bool CSharp_milTrackResults_IsRecognitionAim_get(HandleRef jarg1);

  /// <summary>
  /// Pointer to the byte vector the wrapper exposes as QRID.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_QRID_get")]
  static extern IntPtr CSharp_milTrackResults_QRID_get(HandleRef jarg1);

  /// <summary>
  /// Pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_RecognitionCorners_get")]
  static extern IntPtr CSharp_milTrackResults_RecognitionCorners_get(HandleRef jarg1);

  /// <summary>
  /// Plain int read by the wrapper's RecognitionID.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_RecognitionID_get")]
  static extern int CSharp_milTrackResults_RecognitionID_get(HandleRef jarg1);

  /// <summary>
  /// A separate int from RecognitionID.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_RecognitionROIID_get")]
  static extern int CSharp_milTrackResults_RecognitionROIID_get(HandleRef jarg1);

  /// <summary>
  /// Pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_SetMarkIds_get")]
  static extern IntPtr CSharp_milTrackResults_SetMarkIds_get(HandleRef jarg1);

  /// <summary>
  /// Pointer wrapped as vecInt without ownership.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_SetRecognitionIDs_get")]
  static extern IntPtr CSharp_milTrackResults_SetRecognitionIDs_get(HandleRef jarg1);

  /// <summary>
  /// Pointer wrapped as tellalorNFTStats without ownership.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_Stats_get")]
  static extern IntPtr CSharp_milTrackResults_Stats_get(HandleRef jarg1);

  /// <summary>
  /// Pointer wrapped as vecResult without ownership.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_Vec_get")]
  static extern IntPtr CSharp_milTrackResults_Vec_get(HandleRef jarg1);

  /// <summary>
  /// Pointer wrapped as vecVidActivatedRegion without ownership.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_VidReg_get")]
  static extern IntPtr CSharp_milTrackResults_VidReg_get(HandleRef jarg1);

  /// <summary>
  /// Pointer wrapped as vecInt, like SetRecognitionIDs.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTrackResults_setProIds_get")]
  static extern IntPtr CSharp_milTrackResults_setProIds_get(HandleRef jarg1);

  /// <summary>
  /// milTransform has three pointer getters here, Pos, Rot and T.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTransform_Pos_get")]
  static extern IntPtr CSharp_milTransform_Pos_get(HandleRef jarg1);

  /// <summary>
  /// The wrapper builds a tellalorQuat around this pointer without ownership.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTransform_Rot_get")]
  static extern IntPtr CSharp_milTransform_Rot_get(HandleRef jarg1);

  /// <summary>
  /// A third pointer field beside Pos and Rot.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_milTransform_T_get")]
  static extern IntPtr CSharp_milTransform_T_get(HandleRef jarg1);

  /// <summary>
  /// Constructors follow; ArrDbl, ArrFlt and ArrInt take one int each, while their getitem and
  /// setitem calls take only the handle and an index.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_ArrDbl")]
  static extern IntPtr CSharp_new_ArrDbl(int jarg1);

  /// <summary>
  /// Float array constructor, same int argument.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_ArrFlt")]
  static extern IntPtr CSharp_new_ArrFlt(int jarg1);

  /// <summary>
  /// Int array constructor, same int argument.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_ArrInt")]
  static extern IntPtr CSharp_new_ArrInt(int jarg1);

  /// <summary>
  /// No arguments; the CalibTransform wrapper's public constructor keeps the result with ownership
  /// true.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_CalibTransform")]
  static extern IntPtr CSharp_new_CalibTransform();

  /// <summary>
  /// MASRECT _0 takes nothing; _1 takes four floats, as many as MASRECT has fields.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_MASRECT__SWIG_0")]
  static extern IntPtr CSharp_new_MASRECT__SWIG_0();

  /// <summary>
  /// Four-float form of the MASRECT constructor.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_MASRECT__SWIG_1")]
  static extern IntPtr CSharp_new_MASRECT__SWIG_1(float jarg1, float jarg2, float jarg3, float jarg4);

  /// <summary>
  /// milGPSLoc _0 takes nothing, and the wrapper's public constructor keeps what a call of this
  /// name returns with ownership true.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_milGPSLoc__SWIG_0")]
  static extern IntPtr CSharp_new_milGPSLoc__SWIG_0();

  /// <summary>
  /// _1 takes three floats and a double, the same types as SetGPS.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_milGPSLoc__SWIG_1")]
  static extern IntPtr CSharp_new_milGPSLoc__SWIG_1(float jarg1, float jarg2, float jarg3, double jarg4);

  /// <summary>
  /// milSize _0 takes nothing; _1 takes two ints, as many as milSize has getters.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_milSize__SWIG_0")]
  static extern IntPtr CSharp_new_milSize__SWIG_0();

  /// <summary>
  /// Two-int form of the milSize constructor.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_milSize__SWIG_1")]
  static extern IntPtr CSharp_new_milSize__SWIG_1(int jarg1, int jarg2);

  /// <summary>
  /// No arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_milTrackResult")]
  static extern IntPtr CSharp_new_milTrackResult();

  /// <summary>
  /// No arguments; milTrackResults' public constructor keeps what a call of this name returns with
  /// ownership true.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_milTrackResults")]
  static extern IntPtr CSharp_new_milTrackResults();

  /// <summary>
  /// No arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_milTransform")]
  static extern IntPtr CSharp_new_milTransform();

  /// <summary>
  /// No arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_tellalorColFlagRegion")]
  static extern IntPtr CSharp_new_tellalorColFlagRegion();

  /// <summary>
  /// Grabcut _0 takes a string; _1 takes a raw pointer and two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_tellalorGrabcut__SWIG_0")]
  static extern IntPtr CSharp_new_tellalorGrabcut__SWIG_0(string jarg1);

  /// <summary>
  /// Raw pointer and two ints; the marshaler does not pin what the pointer refers to.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_tellalorGrabcut__SWIG_1")]
  static extern IntPtr CSharp_new_tellalorGrabcut__SWIG_1(IntPtr jarg1, int jarg2, int jarg3);

  /// <summary>
  /// No arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_tellalorMarkerEvents")]
  static extern IntPtr CSharp_new_tellalorMarkerEvents();

  /// <summary>
  /// No arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_tellalorNFTBasedDB")]
  static extern IntPtr CSharp_new_tellalorNFTBasedDB();

  /// <summary>
  /// No arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_tellalorNFTBootStrap")]
  static extern IntPtr CSharp_new_tellalorNFTBootStrap();

  /// <summary>
  /// No arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_tellalorNFTStats")]
  static extern IntPtr CSharp_new_tellalorNFTStats();

  /// <summary>
  /// Point2D _0 takes nothing; _1 takes three doubles, the same as tellalorPoint2D_Set.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_tellalorPoint2D__SWIG_0")]
  static extern IntPtr CSharp_new_tellalorPoint2D__SWIG_0();

  /// <summary>
  /// Three-double form.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_tellalorPoint2D__SWIG_1")]
  static extern IntPtr CSharp_new_tellalorPoint2D__SWIG_1(double jarg1, double jarg2, double jarg3);

  /// <summary>
  /// Point3D _0 takes nothing; _1 takes four doubles, the same as tellalorPoint3D_Set.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_tellalorPoint3D__SWIG_0")]
  static extern IntPtr CSharp_new_tellalorPoint3D__SWIG_0();

  /// <summary>
  /// Four-double form.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_tellalorPoint3D__SWIG_1")]
  static extern IntPtr CSharp_new_tellalorPoint3D__SWIG_1(double jarg1, double jarg2, double jarg3, double jarg4);

  /// <summary>
  /// No arguments, and its Pitch, Roll and Yaw have getters only.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_tellalorPrincipleAngles")]
  static extern IntPtr CSharp_new_tellalorPrincipleAngles();

  /// <summary>
  /// Takes no values, and tellalorQuat's i, j, k and r have getters only, so its values cannot be
  /// written through this list.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_tellalorQuat")]
  static extern IntPtr CSharp_new_tellalorQuat();

  /// <summary>
  /// No arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_tellalorRecognition")]
  static extern IntPtr CSharp_new_tellalorRecognition();

  /// <summary>
  /// No arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_tellalorRecognitionMarker")]
  static extern IntPtr CSharp_new_tellalorRecognitionMarker();

  /// <summary>
  /// No arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_tellalorSubMarker")]
  static extern IntPtr CSharp_new_tellalorSubMarker();

  /// <summary>
  /// No arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_tellalorTrackOptions")]
  static extern IntPtr CSharp_new_tellalorTrackOptions();

  /// <summary>
  /// No arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_tellalorTransform")]
  static extern IntPtr CSharp_new_tellalorTransform();

  /// <summary>
  /// Each vec type has three constructors: _0 with no arguments, _1 taking a handle of another
  /// object, and _2 taking an int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_vecDbl__SWIG_0")]
  static extern IntPtr CSharp_new_vecDbl__SWIG_0();

  /// <summary>
  /// Handle form of the vecDbl constructor.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_vecDbl__SWIG_1")]
  static extern IntPtr CSharp_new_vecDbl__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// Int form of the vecDbl constructor.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_vecDbl__SWIG_2")]
  static extern IntPtr CSharp_new_vecDbl__SWIG_2(int jarg1);

  /// <summary>
  /// vecFaceResults constructors, same three shapes.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_vecFaceResults__SWIG_0")]
  static extern IntPtr CSharp_new_vecFaceResults__SWIG_0();

  [DllImport("milpc", EntryPoint="CSharp_new_vecFaceResults__SWIG_1")]
  static extern IntPtr CSharp_new_vecFaceResults__SWIG_1(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_new_vecFaceResults__SWIG_2")]
  static extern IntPtr CSharp_new_vecFaceResults__SWIG_2(int jarg1);

  /// <summary>
  /// vecFlt constructors, same three shapes.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_vecFlt__SWIG_0")]
  static extern IntPtr CSharp_new_vecFlt__SWIG_0();

  [DllImport("milpc", EntryPoint="CSharp_new_vecFlt__SWIG_1")]
  static extern IntPtr CSharp_new_vecFlt__SWIG_1(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_new_vecFlt__SWIG_2")]
  static extern IntPtr CSharp_new_vecFlt__SWIG_2(int jarg1);

  /// <summary>
  /// vecNFTBootStrap constructors, same three shapes.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_vecNFTBootStrap__SWIG_0")]
  static extern IntPtr CSharp_new_vecNFTBootStrap__SWIG_0();

  [DllImport("milpc", EntryPoint="CSharp_new_vecNFTBootStrap__SWIG_1")]
  static extern IntPtr CSharp_new_vecNFTBootStrap__SWIG_1(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_new_vecNFTBootStrap__SWIG_2")]
  static extern IntPtr CSharp_new_vecNFTBootStrap__SWIG_2(int jarg1);

  /// <summary>
  /// vecPt2DArr constructors, same three shapes.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_vecPt2DArr__SWIG_0")]
  static extern IntPtr CSharp_new_vecPt2DArr__SWIG_0();

  [DllImport("milpc", EntryPoint="CSharp_new_vecPt2DArr__SWIG_1")]
  static extern IntPtr CSharp_new_vecPt2DArr__SWIG_1(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_new_vecPt2DArr__SWIG_2")]
  static extern IntPtr CSharp_new_vecPt2DArr__SWIG_2(int jarg1);

  /// <summary>
  /// vecPt2DArrs constructors, same three shapes.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_vecPt2DArrs__SWIG_0")]
  static extern IntPtr CSharp_new_vecPt2DArrs__SWIG_0();

  [DllImport("milpc", EntryPoint="CSharp_new_vecPt2DArrs__SWIG_1")]
  static extern IntPtr CSharp_new_vecPt2DArrs__SWIG_1(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_new_vecPt2DArrs__SWIG_2")]
  static extern IntPtr CSharp_new_vecPt2DArrs__SWIG_2(int jarg1);

  /// <summary>
  /// vecPt2D constructors, same three shapes.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_vecPt2D__SWIG_0")]
  static extern IntPtr CSharp_new_vecPt2D__SWIG_0();

  [DllImport("milpc", EntryPoint="CSharp_new_vecPt2D__SWIG_1")]
  static extern IntPtr CSharp_new_vecPt2D__SWIG_1(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_new_vecPt2D__SWIG_2")]
  static extern IntPtr CSharp_new_vecPt2D__SWIG_2(int jarg1);

  /// <summary>
  /// vecPt3D constructors, same three shapes.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_vecPt3D__SWIG_0")]
  static extern IntPtr CSharp_new_vecPt3D__SWIG_0();

  [DllImport("milpc", EntryPoint="CSharp_new_vecPt3D__SWIG_1")]
  static extern IntPtr CSharp_new_vecPt3D__SWIG_1(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_new_vecPt3D__SWIG_2")]
  static extern IntPtr CSharp_new_vecPt3D__SWIG_2(int jarg1);

  /// <summary>
  /// vecRecognitionMarker has two constructors, _0 and the handle form _1.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_vecRecognitionMarker__SWIG_0")]
  static extern IntPtr CSharp_new_vecRecognitionMarker__SWIG_0();

  [DllImport("milpc", EntryPoint="CSharp_new_vecRecognitionMarker__SWIG_1")]
  static extern IntPtr CSharp_new_vecRecognitionMarker__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// vecResult constructors, same three shapes.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_vecResult__SWIG_0")]
  static extern IntPtr CSharp_new_vecResult__SWIG_0();

  [DllImport("milpc", EntryPoint="CSharp_new_vecResult__SWIG_1")]
  static extern IntPtr CSharp_new_vecResult__SWIG_1(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_new_vecResult__SWIG_2")]
  static extern IntPtr CSharp_new_vecResult__SWIG_2(int jarg1);

  /// <summary>
  /// vecSize constructors, same three shapes.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_vecSize__SWIG_0")]
  static extern IntPtr CSharp_new_vecSize__SWIG_0();

  [DllImport("milpc", EntryPoint="CSharp_new_vecSize__SWIG_1")]
  static extern IntPtr CSharp_new_vecSize__SWIG_1(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_new_vecSize__SWIG_2")]
  static extern IntPtr CSharp_new_vecSize__SWIG_2(int jarg1);

  /// <summary>
  /// vecString constructors, same three shapes.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_vecString__SWIG_0")]
  static extern IntPtr CSharp_new_vecString__SWIG_0();

  [DllImport("milpc", EntryPoint="CSharp_new_vecString__SWIG_1")]
  static extern IntPtr CSharp_new_vecString__SWIG_1(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_new_vecString__SWIG_2")]
  static extern IntPtr CSharp_new_vecString__SWIG_2(int jarg1);

  /// <summary>
  /// vecSubMarker constructors, same three shapes.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_vecSubMarker__SWIG_0")]
  static extern IntPtr CSharp_new_vecSubMarker__SWIG_0();

  [DllImport("milpc", EntryPoint="CSharp_new_vecSubMarker__SWIG_1")]
  static extern IntPtr CSharp_new_vecSubMarker__SWIG_1(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_new_vecSubMarker__SWIG_2")]
  static extern IntPtr CSharp_new_vecSubMarker__SWIG_2(int jarg1);

  /// <summary>
  /// vecTransform constructors, same three shapes.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_vecTransform__SWIG_0")]
  static extern IntPtr CSharp_new_vecTransform__SWIG_0();

  [DllImport("milpc", EntryPoint="CSharp_new_vecTransform__SWIG_1")]
  static extern IntPtr CSharp_new_vecTransform__SWIG_1(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_new_vecTransform__SWIG_2")]
  static extern IntPtr CSharp_new_vecTransform__SWIG_2(int jarg1);

  /// <summary>
  /// vecVidActivatedRegion constructors, the last of the new_ calls.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_new_vecVidActivatedRegion__SWIG_0")]
  static extern IntPtr CSharp_new_vecVidActivatedRegion__SWIG_0();

  [DllImport("milpc", EntryPoint="CSharp_new_vecVidActivatedRegion__SWIG_1")]
  static extern IntPtr CSharp_new_vecVidActivatedRegion__SWIG_1(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_new_vecVidActivatedRegion__SWIG_2")]
  static extern IntPtr CSharp_new_vecVidActivatedRegion__SWIG_2(int jarg1);

  /// <summary>
  /// tellalorColFlagRegion has four float fields, height, width, x and y, each with a getter and a
  /// setter.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorColFlagRegion_height_get")]
  static extern float CSharp_tellalorColFlagRegion_height_get(HandleRef jarg1);

  /// <summary>
  /// Setter: handle, then the new float.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorColFlagRegion_height_set")]
  static extern void CSharp_tellalorColFlagRegion_height_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Getter for width.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorColFlagRegion_width_get")]
  static extern float CSharp_tellalorColFlagRegion_width_get(HandleRef jarg1);

  /// <summary>
  /// Setter for width.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorColFlagRegion_width_set")]
  static extern void CSharp_tellalorColFlagRegion_width_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Getter for x.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorColFlagRegion_x_get")]
  static extern float CSharp_tellalorColFlagRegion_x_get(HandleRef jarg1);

  /// <summary>
  /// Setter for x.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorColFlagRegion_x_set")]
  static extern void CSharp_tellalorColFlagRegion_x_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Getter for y.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorColFlagRegion_y_get")]
  static extern float CSharp_tellalorColFlagRegion_y_get(HandleRef jarg1);

  /// <summary>
  /// Setter for y, the last of the eight region calls.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorColFlagRegion_y_set")]
  static extern void CSharp_tellalorColFlagRegion_y_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// cut returns a raw pointer; the other Grabcut calls return bools or nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorGrabcut_cut")]
  static extern IntPtr CSharp_tellalorGrabcut_cut(HandleRef jarg1);

  /// <summary>
  /// impl is a pointer field with a getter and a setter.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorGrabcut_impl_get")]
  static extern IntPtr CSharp_tellalorGrabcut_impl_get(HandleRef jarg1);

  /// <summary>
  /// Setter taking a second handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorGrabcut_impl_set")]
  static extern void CSharp_tellalorGrabcut_impl_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns a bool and takes only the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorGrabcut_reset")]
  static extern bool CSharp_tellalorGrabcut_reset(HandleRef jarg1);

  /// <summary>
  /// Takes two strings and returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorGrabcut_saveModel")]
  static extern bool CSharp_tellalorGrabcut_saveModel(HandleRef jarg1, string jarg2, string jarg3);

  /// <summary>
  /// setBackground and setForeground each take a second object handle and return a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorGrabcut_setBackground")]
  static extern bool CSharp_tellalorGrabcut_setBackground(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Same shape as setBackground.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorGrabcut_setForeground")]
  static extern bool CSharp_tellalorGrabcut_setForeground(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes four ints and returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorGrabcut_setRect")]
  static extern bool CSharp_tellalorGrabcut_setRect(HandleRef jarg1, int jarg2, int jarg3, int jarg4, int jarg5);

  /// <summary>
  /// Seven tellalorMarkerEvents getters follow with no setters; TopFace is an int,
  /// DistFromCalibPlane a double and the other five are pointers.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorMarkerEvents_CubeIndexNearEvent_get")]
  static extern IntPtr CSharp_tellalorMarkerEvents_CubeIndexNearEvent_get(HandleRef jarg1);

  /// <summary>
  /// Pointer field, separate from CubeIndexNearEvent.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorMarkerEvents_CubeIndexNear_get")]
  static extern IntPtr CSharp_tellalorMarkerEvents_CubeIndexNear_get(HandleRef jarg1);

  /// <summary>
  /// Double result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorMarkerEvents_DistFromCalibPlane_get")]
  static extern double CSharp_tellalorMarkerEvents_DistFromCalibPlane_get(HandleRef jarg1);

  /// <summary>
  /// Pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorMarkerEvents_FrameRot_get")]
  static extern IntPtr CSharp_tellalorMarkerEvents_FrameRot_get(HandleRef jarg1);

  /// <summary>
  /// Pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorMarkerEvents_TopFaceChangeEvent_get")]
  static extern IntPtr CSharp_tellalorMarkerEvents_TopFaceChangeEvent_get(HandleRef jarg1);

  /// <summary>
  /// Pointer result, separate from FrameRot.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorMarkerEvents_TopFaceRot_get")]
  static extern IntPtr CSharp_tellalorMarkerEvents_TopFaceRot_get(HandleRef jarg1);

  /// <summary>
  /// Int result, the only int among these seven.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorMarkerEvents_TopFace_get")]
  static extern int CSharp_tellalorMarkerEvents_TopFace_get(HandleRef jarg1);

  /// <summary>
  /// AddGPSDD _0 takes a string, two doubles and a bool; _1 drops the bool; both return bools.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBasedDB_AddGPSDD__SWIG_0")]
  static extern bool CSharp_tellalorNFTBasedDB_AddGPSDD__SWIG_0(HandleRef jarg1, string jarg2, double jarg3, double jarg4, bool jarg5);

  /// <summary>
  /// Drops the bool of _0.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBasedDB_AddGPSDD__SWIG_1")]
  static extern bool CSharp_tellalorNFTBasedDB_AddGPSDD__SWIG_1(HandleRef jarg1, string jarg2, double jarg3, double jarg4);

  /// <summary>
  /// AddGPSDMS _0 takes a string, then two groups of three doubles and an int, then a bool: eleven
  /// arguments with the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBasedDB_AddGPSDMS__SWIG_0")]
  static extern bool CSharp_tellalorNFTBasedDB_AddGPSDMS__SWIG_0(HandleRef jarg1, string jarg2, double jarg3, double jarg4, double jarg5, int jarg6, double jarg7, double jarg8, double jarg9, int jarg10, bool jarg11);

  /// <summary>
  /// Ten arguments: _0 without the final bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBasedDB_AddGPSDMS__SWIG_1")]
  static extern bool CSharp_tellalorNFTBasedDB_AddGPSDMS__SWIG_1(HandleRef jarg1, string jarg2, double jarg3, double jarg4, double jarg5, int jarg6, double jarg7, double jarg8, double jarg9, int jarg10);

  /// <summary>
  /// AddNFT _0 takes a string and a bool; _1 takes only the string.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBasedDB_AddNFT__SWIG_0")]
  static extern bool CSharp_tellalorNFTBasedDB_AddNFT__SWIG_0(HandleRef jarg1, string jarg2, bool jarg3);

  /// <summary>
  /// String-only form of AddNFT.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBasedDB_AddNFT__SWIG_1")]
  static extern bool CSharp_tellalorNFTBasedDB_AddNFT__SWIG_1(HandleRef jarg1, string jarg2);

  /// <summary>
  /// AddQR _0 takes two strings and a bool; _1 drops the bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBasedDB_AddQR__SWIG_0")]
  static extern bool CSharp_tellalorNFTBasedDB_AddQR__SWIG_0(HandleRef jarg1, string jarg2, string jarg3, bool jarg4);

  /// <summary>
  /// Two-string form of AddQR.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBasedDB_AddQR__SWIG_1")]
  static extern bool CSharp_tellalorNFTBasedDB_AddQR__SWIG_1(HandleRef jarg1, string jarg2, string jarg3);

  /// <summary>
  /// Takes only the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBasedDB_Clear")]
  static extern void CSharp_tellalorNFTBasedDB_Clear(HandleRef jarg1);

  /// <summary>
  /// Remove _0 takes an int and _1 a string; both return bools.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBasedDB_Remove__SWIG_0")]
  static extern bool CSharp_tellalorNFTBasedDB_Remove__SWIG_0(HandleRef jarg1, int jarg2);

  /// <summary>
  /// String form of Remove.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBasedDB_Remove__SWIG_1")]
  static extern bool CSharp_tellalorNFTBasedDB_Remove__SWIG_1(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Takes two doubles, like the two doubles of AddGPSDD.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBasedDB_SetGPSCurrDD")]
  static extern void CSharp_tellalorNFTBasedDB_SetGPSCurrDD(HandleRef jarg1, double jarg2, double jarg3);

  /// <summary>
  /// Takes the same two groups of three doubles and an int as AddGPSDMS, without the string or the
  /// bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBasedDB_SetGPSCurrDMS")]
  static extern void CSharp_tellalorNFTBasedDB_SetGPSCurrDMS(HandleRef jarg1, double jarg2, double jarg3, double jarg4, int jarg5, double jarg6, double jarg7, double jarg8, int jarg9);

  /// <summary>
  /// SetGPSLoadThresholds has three overloads: two doubles, one double and none.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBasedDB_SetGPSLoadThresholds__SWIG_0")]
  static extern void CSharp_tellalorNFTBasedDB_SetGPSLoadThresholds__SWIG_0(HandleRef jarg1, double jarg2, double jarg3);

  /// <summary>
  /// One-double form.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBasedDB_SetGPSLoadThresholds__SWIG_1")]
  static extern void CSharp_tellalorNFTBasedDB_SetGPSLoadThresholds__SWIG_1(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Handle-only form.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBasedDB_SetGPSLoadThresholds__SWIG_2")]
  static extern void CSharp_tellalorNFTBasedDB_SetGPSLoadThresholds__SWIG_2(HandleRef jarg1);

  /// <summary>
  /// tellalorNFTBootStrap has three fields, FromFrameIdx and ToFrameIdx as ints and Offset as a
  /// pointer, each with a getter and a setter.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBootStrap_FromFrameIdx_get")]
  static extern int CSharp_tellalorNFTBootStrap_FromFrameIdx_get(HandleRef jarg1);

  /// <summary>
  /// Setter: handle, then the int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBootStrap_FromFrameIdx_set")]
  static extern void CSharp_tellalorNFTBootStrap_FromFrameIdx_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Offset getter returns a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBootStrap_Offset_get")]
  static extern IntPtr CSharp_tellalorNFTBootStrap_Offset_get(HandleRef jarg1);

  /// <summary>
  /// Offset setter takes a second handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBootStrap_Offset_set")]
  static extern void CSharp_tellalorNFTBootStrap_Offset_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Getter for ToFrameIdx.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBootStrap_ToFrameIdx_get")]
  static extern int CSharp_tellalorNFTBootStrap_ToFrameIdx_get(HandleRef jarg1);

  /// <summary>
  /// Setter for ToFrameIdx.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTBootStrap_ToFrameIdx_set")]
  static extern void CSharp_tellalorNFTBootStrap_ToFrameIdx_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Five tellalorNFTStats getters follow with no setters: Coverage, Matches and Overall as floats,
  /// MisMatch and Points as pointers.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTStats_Coverage_get")]
  static extern float CSharp_tellalorNFTStats_Coverage_get(HandleRef jarg1);

  /// <summary>
  /// Float result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTStats_Matches_get")]
  static extern float CSharp_tellalorNFTStats_Matches_get(HandleRef jarg1);

  /// <summary>
  /// Pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTStats_MisMatch_get")]
  static extern IntPtr CSharp_tellalorNFTStats_MisMatch_get(HandleRef jarg1);

  /// <summary>
  /// Float result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTStats_Overall_get")]
  static extern float CSharp_tellalorNFTStats_Overall_get(HandleRef jarg1);

  /// <summary>
  /// Pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorNFTStats_Points_get")]
  static extern IntPtr CSharp_tellalorNFTStats_Points_get(HandleRef jarg1);

  /// <summary>
  /// Set takes three doubles, while x and y each have a getter and a setter; z has only a getter,
  /// which takes no handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorPoint2D_Set")]
  static extern void CSharp_tellalorPoint2D_Set(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  /// <summary>
  /// Returns a double.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorPoint2D_x_get")]
  static extern double CSharp_tellalorPoint2D_x_get(HandleRef jarg1);

  /// <summary>
  /// Setter: handle, then the double.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorPoint2D_x_set")]
  static extern void CSharp_tellalorPoint2D_x_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Returns a double.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorPoint2D_y_get")]
  static extern double CSharp_tellalorPoint2D_y_get(HandleRef jarg1);

  /// <summary>
  /// Setter for y.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorPoint2D_y_set")]
  static extern void CSharp_tellalorPoint2D_y_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Takes no handle, unlike the x and y getters, so its result cannot depend on any particular
  /// point; it returns an int, not a double.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorPoint2D_z_get")]
  static extern int CSharp_tellalorPoint2D_z_get();

  /// <summary>
  /// Set takes four doubles, while X, Y and Z each have a double getter and setter.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorPoint3D_Set")]
  static extern void CSharp_tellalorPoint3D_Set(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  /// <summary>
  /// Takes no handle, so its result cannot depend on any particular point; it returns an int, while
  /// X, Y and Z are doubles.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorPoint3D_W_get")]
  static extern int CSharp_tellalorPoint3D_W_get();

  /// <summary>
  /// Returns a double.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorPoint3D_X_get")]
  static extern double CSharp_tellalorPoint3D_X_get(HandleRef jarg1);

  /// <summary>
  /// Setter for X.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorPoint3D_X_set")]
  static extern void CSharp_tellalorPoint3D_X_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Returns a double.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorPoint3D_Y_get")]
  static extern double CSharp_tellalorPoint3D_Y_get(HandleRef jarg1);

  /// <summary>
  /// Setter for Y.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorPoint3D_Y_set")]
  static extern void CSharp_tellalorPoint3D_Y_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Returns a double.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorPoint3D_Z_get")]
  static extern double CSharp_tellalorPoint3D_Z_get(HandleRef jarg1);

  /// <summary>
  /// Setter for Z.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorPoint3D_Z_set")]
  static extern void CSharp_tellalorPoint3D_Z_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// tellalorPrincipleAngles has three double getters, Pitch, Roll and Yaw, and no setters; its
  /// constructor takes no values.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorPrincipleAngles_Pitch_get")]
  static extern double CSharp_tellalorPrincipleAngles_Pitch_get(HandleRef jarg1);

  /// <summary>
  /// Double result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorPrincipleAngles_Roll_get")]
  static extern double CSharp_tellalorPrincipleAngles_Roll_get(HandleRef jarg1);

  /// <summary>
  /// Double result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorPrincipleAngles_Yaw_get")]
  static extern double CSharp_tellalorPrincipleAngles_Yaw_get(HandleRef jarg1);

  /// <summary>
  /// tellalorQuat has four double getters, i, j, k and r, and no setters.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorQuat_i_get")]
  static extern double CSharp_tellalorQuat_i_get(HandleRef jarg1);

  /// <summary>
  /// Double result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorQuat_j_get")]
  static extern double CSharp_tellalorQuat_j_get(HandleRef jarg1);

  /// <summary>
  /// Double result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorQuat_k_get")]
  static extern double CSharp_tellalorQuat_k_get(HandleRef jarg1);

  /// <summary>
  /// Double result, the last quaternion field here.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorQuat_r_get")]
  static extern double CSharp_tellalorQuat_r_get(HandleRef jarg1);

  /// <summary>
  /// tellalorRecognitionMarker fields follow: imageIndex as a uint, normalizedHeight and
  /// normalizedWidth as ints, and four roi floats, each with a getter and a setter.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognitionMarker_imageIndex_get")]
  static extern uint CSharp_tellalorRecognitionMarker_imageIndex_get(HandleRef jarg1);

  /// <summary>
  /// The setter takes a uint; a negative int cast to it wraps, e.g. -1 becomes 4294967295.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognitionMarker_imageIndex_set")]
  static extern void CSharp_tellalorRecognitionMarker_imageIndex_set(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Int result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognitionMarker_normalizedHeight_get")]
  static extern int CSharp_tellalorRecognitionMarker_normalizedHeight_get(HandleRef jarg1);

  /// <summary>
  /// Setter: handle, then the int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognitionMarker_normalizedHeight_set")]
  static extern void CSharp_tellalorRecognitionMarker_normalizedHeight_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Int result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognitionMarker_normalizedWidth_get")]
  static extern int CSharp_tellalorRecognitionMarker_normalizedWidth_get(HandleRef jarg1);

  /// <summary>
  /// Setter: handle, then the int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognitionMarker_normalizedWidth_set")]
  static extern void CSharp_tellalorRecognitionMarker_normalizedWidth_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// roiHeight, roiWidth, roiX and roiY are floats; tellalorSubMarker has four roi fields with the
  /// same names and types.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognitionMarker_roiHeight_get")]
  static extern float CSharp_tellalorRecognitionMarker_roiHeight_get(HandleRef jarg1);

  /// <summary>
  /// Setter: handle, then the float.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognitionMarker_roiHeight_set")]
  static extern void CSharp_tellalorRecognitionMarker_roiHeight_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Float result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognitionMarker_roiWidth_get")]
  static extern float CSharp_tellalorRecognitionMarker_roiWidth_get(HandleRef jarg1);

  /// <summary>
  /// Setter for roiWidth.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognitionMarker_roiWidth_set")]
  static extern void CSharp_tellalorRecognitionMarker_roiWidth_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Float result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognitionMarker_roiX_get")]
  static extern float CSharp_tellalorRecognitionMarker_roiX_get(HandleRef jarg1);

  /// <summary>
  /// Setter for roiX.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognitionMarker_roiX_set")]
  static extern void CSharp_tellalorRecognitionMarker_roiX_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Float result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognitionMarker_roiY_get")]
  static extern float CSharp_tellalorRecognitionMarker_roiY_get(HandleRef jarg1);

  /// <summary>
  /// Setter for roiY.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognitionMarker_roiY_set")]
  static extern void CSharp_tellalorRecognitionMarker_roiY_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// tellalorRecognition calls follow; GetKeyPoint and GetOutwarpDesc return raw pointers.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognition_GetKeyPoint")]
  static extern IntPtr CSharp_tellalorRecognition_GetKeyPoint(HandleRef jarg1);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognition_GetOutwarpDesc")]
  static extern IntPtr CSharp_tellalorRecognition_GetOutwarpDesc(HandleRef jarg1);

  /// <summary>
  /// Takes a second handle and returns nothing, so the size can only come back through that second
  /// object.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognition_GetOutwarpDescSize")]
  static extern void CSharp_tellalorRecognition_GetOutwarpDescSize(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes only the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognition_clearMarker")]
  static extern void CSharp_tellalorRecognition_clearMarker(HandleRef jarg1);

  /// <summary>
  /// getAim returns a bool while setAim takes two ints, so the two do not carry the same value.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognition_getAim")]
  static extern bool CSharp_tellalorRecognition_getAim(HandleRef jarg1);

  /// <summary>
  /// Returns an int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognition_getROIIndex")]
  static extern int CSharp_tellalorRecognition_getROIIndex(HandleRef jarg1);

  /// <summary>
  /// isArcored is a bool field with a getter and a setter.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognition_isArcored_get")]
  static extern bool CSharp_tellalorRecognition_isArcored_get(HandleRef jarg1);

  /// <summary>
  /// Setter for isArcored.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognition_isArcored_set")]
  static extern void CSharp_tellalorRecognition_isArcored_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Takes a string and returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognition_loadMarker")]
  static extern bool CSharp_tellalorRecognition_loadMarker(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Takes two ints and returns nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognition_setAim")]
  static extern void CSharp_tellalorRecognition_setAim(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Ten arguments: the handle, a string, four handles, a bool, two ints and a bool; returns an
  /// int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognition_startQueryHw")]
  static extern int CSharp_tellalorRecognition_startQueryHw(HandleRef jarg1, string jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6, bool jarg7, int jarg8, int jarg9, bool jarg10);

  /// <summary>
  /// startQuery _0 takes six handles and a bool, seven arguments.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognition_startQuery__SWIG_0")]
  static extern int CSharp_tellalorRecognition_startQuery__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6, bool jarg7);

  /// <summary>
  /// _1 drops the bool, leaving six handles.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognition_startQuery__SWIG_1")]
  static extern int CSharp_tellalorRecognition_startQuery__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6);

  /// <summary>
  /// Takes only the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognition_stopQuery")]
  static extern void CSharp_tellalorRecognition_stopQuery(HandleRef jarg1);

  /// <summary>
  /// Takes a handle, a second handle, a string and a third handle; returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorRecognition_trainMarker")]
  static extern bool CSharp_tellalorRecognition_trainMarker(HandleRef jarg1, HandleRef jarg2, string jarg3, HandleRef jarg4);

  /// <summary>
  /// tellalorSubMarker has pageIndex as an int and four roi floats, each with a getter and a
  /// setter.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorSubMarker_pageIndex_get")]
  static extern int CSharp_tellalorSubMarker_pageIndex_get(HandleRef jarg1);

  /// <summary>
  /// Setter: handle, then the int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorSubMarker_pageIndex_set")]
  static extern void CSharp_tellalorSubMarker_pageIndex_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Float result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorSubMarker_roiHeight_get")]
  static extern float CSharp_tellalorSubMarker_roiHeight_get(HandleRef jarg1);

  /// <summary>
  /// Setter for roiHeight.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorSubMarker_roiHeight_set")]
  static extern void CSharp_tellalorSubMarker_roiHeight_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Float result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorSubMarker_roiWidth_get")]
  static extern float CSharp_tellalorSubMarker_roiWidth_get(HandleRef jarg1);

  /// <summary>
  /// Setter for roiWidth.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorSubMarker_roiWidth_set")]
  static extern void CSharp_tellalorSubMarker_roiWidth_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Float result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorSubMarker_roiX_get")]
  static extern float CSharp_tellalorSubMarker_roiX_get(HandleRef jarg1);

  /// <summary>
  /// Setter for roiX.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorSubMarker_roiX_set")]
  static extern void CSharp_tellalorSubMarker_roiX_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Float result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorSubMarker_roiY_get")]
  static extern float CSharp_tellalorSubMarker_roiY_get(HandleRef jarg1);

  /// <summary>
  /// Setter for roiY.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorSubMarker_roiY_set")]
  static extern void CSharp_tellalorSubMarker_roiY_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// tellalorTrackOptions field calls follow as getter and setter pairs, each taking the options
  /// handle first.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_AdaptThresBlockSize_get")]
  static extern int CSharp_tellalorTrackOptions_AdaptThresBlockSize_get(HandleRef jarg1);

  /// <summary>
  /// Setter: handle, then the int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_AdaptThresBlockSize_set")]
  static extern void CSharp_tellalorTrackOptions_AdaptThresBlockSize_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// AdaptThresBlockSize and AdaptThresParam1 are ints; SetAdaptiveThresholdParam further down
  /// takes up to two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_AdaptThresParam1_get")]
  static extern int CSharp_tellalorTrackOptions_AdaptThresParam1_get(HandleRef jarg1);

  /// <summary>
  /// Setter for AdaptThresParam1.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_AdaptThresParam1_set")]
  static extern void CSharp_tellalorTrackOptions_AdaptThresParam1_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// BCHMinNumMarkers is a ulong, 64 bits on the managed side, the only ulong in this list.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_BCHMinNumMarkers_get")]
  static extern ulong CSharp_tellalorTrackOptions_BCHMinNumMarkers_get(HandleRef jarg1);

  /// <summary>
  /// Setter taking the ulong.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_BCHMinNumMarkers_set")]
  static extern void CSharp_tellalorTrackOptions_BCHMinNumMarkers_set(HandleRef jarg1, ulong jarg2);

  /// <summary>
  /// BCHSize is an int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_BCHSize_get")]
  static extern int CSharp_tellalorTrackOptions_BCHSize_get(HandleRef jarg1);

  /// <summary>
  /// Setter for BCHSize.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_BCHSize_set")]
  static extern void CSharp_tellalorTrackOptions_BCHSize_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// BootStrap is a pointer field: the getter returns a raw pointer and the setter takes a handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_BootStrap_get")]
  static extern IntPtr CSharp_tellalorTrackOptions_BootStrap_get(HandleRef jarg1);

  /// <summary>
  /// Setter taking a second handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_BootStrap_set")]
  static extern void CSharp_tellalorTrackOptions_BootStrap_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// CannyThreshHigh and CannyThreshLow are separate int fields.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_CannyThreshHigh_get")]
  static extern int CSharp_tellalorTrackOptions_CannyThreshHigh_get(HandleRef jarg1);

  /// <summary>
  /// Setter for CannyThreshHigh.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_CannyThreshHigh_set")]
  static extern void CSharp_tellalorTrackOptions_CannyThreshHigh_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Getter for CannyThreshLow.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_CannyThreshLow_get")]
  static extern int CSharp_tellalorTrackOptions_CannyThreshLow_get(HandleRef jarg1);

  /// <summary>
  /// Setter for CannyThreshLow.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_CannyThreshLow_set")]
  static extern void CSharp_tellalorTrackOptions_CannyThreshLow_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes only the options handle and returns nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_Clear")]
  static extern void CSharp_tellalorTrackOptions_Clear(HandleRef jarg1);

  /// <summary>
  /// CubeDistSqThreshold is a float field; SetCubeDistSqThreshold further down takes a float or
  /// nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_CubeDistSqThreshold_get")]
  static extern float CSharp_tellalorTrackOptions_CubeDistSqThreshold_get(HandleRef jarg1);

  /// <summary>
  /// Setter taking a float.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_CubeDistSqThreshold_set")]
  static extern void CSharp_tellalorTrackOptions_CubeDistSqThreshold_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// CubeTopIdx is an int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_CubeTopIdx_get")]
  static extern int CSharp_tellalorTrackOptions_CubeTopIdx_get(HandleRef jarg1);

  /// <summary>
  /// Setter for CubeTopIdx.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_CubeTopIdx_set")]
  static extern void CSharp_tellalorTrackOptions_CubeTopIdx_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// DebugOptions_get returns an int while GetDebugOptions returns a uint; if both return the same
  /// 32 bits, 0x80000000 reads as -2147483648 through the first and 2147483648 through the second.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_DebugOptions_get")]
  static extern int CSharp_tellalorTrackOptions_DebugOptions_get(HandleRef jarg1);

  /// <summary>
  /// Setter taking an int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_DebugOptions_set")]
  static extern void CSharp_tellalorTrackOptions_DebugOptions_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// DistortionParams is a pointer field.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_DistortionParams_get")]
  static extern IntPtr CSharp_tellalorTrackOptions_DistortionParams_get(HandleRef jarg1);

  /// <summary>
  /// Setter taking a second handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_DistortionParams_set")]
  static extern void CSharp_tellalorTrackOptions_DistortionParams_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// ExpandContour is a double.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_ExpandContour_get")]
  static extern double CSharp_tellalorTrackOptions_ExpandContour_get(HandleRef jarg1);

  /// <summary>
  /// Setter for ExpandContour.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_ExpandContour_set")]
  static extern void CSharp_tellalorTrackOptions_ExpandContour_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// FaceParams is a pointer field.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_FaceParams_get")]
  static extern IntPtr CSharp_tellalorTrackOptions_FaceParams_get(HandleRef jarg1);

  /// <summary>
  /// Setter taking a second handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_FaceParams_set")]
  static extern void CSharp_tellalorTrackOptions_FaceParams_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// FeatureBlockSize and FeaturePtsMinDist are ints, FeatureQuality a double and
  /// FeatureTrackUseDeprecated a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_FeatureBlockSize_get")]
  static extern int CSharp_tellalorTrackOptions_FeatureBlockSize_get(HandleRef jarg1);

  /// <summary>
  /// Setter for FeatureBlockSize.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_FeatureBlockSize_set")]
  static extern void CSharp_tellalorTrackOptions_FeatureBlockSize_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Getter for FeaturePtsMinDist.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_FeaturePtsMinDist_get")]
  static extern int CSharp_tellalorTrackOptions_FeaturePtsMinDist_get(HandleRef jarg1);

  /// <summary>
  /// Setter for FeaturePtsMinDist.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_FeaturePtsMinDist_set")]
  static extern void CSharp_tellalorTrackOptions_FeaturePtsMinDist_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Getter for FeatureQuality.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_FeatureQuality_get")]
  static extern double CSharp_tellalorTrackOptions_FeatureQuality_get(HandleRef jarg1);

  /// <summary>
  /// Setter for FeatureQuality.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_FeatureQuality_set")]
  static extern void CSharp_tellalorTrackOptions_FeatureQuality_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Getter for FeatureTrackUseDeprecated.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_FeatureTrackUseDeprecated_get")]
  static extern bool CSharp_tellalorTrackOptions_FeatureTrackUseDeprecated_get(HandleRef jarg1);

  /// <summary>
  /// Setter for FeatureTrackUseDeprecated.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_FeatureTrackUseDeprecated_set")]
  static extern void CSharp_tellalorTrackOptions_FeatureTrackUseDeprecated_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// FilterRotWeight and FilterTransWeight are separate doubles; GyroFilterWeight is a third.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_FilterRotWeight_get")]
  static extern double CSharp_tellalorTrackOptions_FilterRotWeight_get(HandleRef jarg1);

  /// <summary>
  /// Setter for FilterRotWeight.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_FilterRotWeight_set")]
  static extern void CSharp_tellalorTrackOptions_FilterRotWeight_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Getter for FilterTransWeight.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_FilterTransWeight_get")]
  static extern double CSharp_tellalorTrackOptions_FilterTransWeight_get(HandleRef jarg1);

  /// <summary>
  /// Setter for FilterTransWeight.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_FilterTransWeight_set")]
  static extern void CSharp_tellalorTrackOptions_FilterTransWeight_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Returns a uint; DebugOptions_get returns the int form.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_GetDebugOptions")]
  static extern uint CSharp_tellalorTrackOptions_GetDebugOptions(HandleRef jarg1);

  /// <summary>
  /// Returns a uint; TrackOptions_get returns an int, so if both return the same 32 bits, a value
  /// with the top bit set reads as negative there.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_GetTrackOptions")]
  static extern uint CSharp_tellalorTrackOptions_GetTrackOptions(HandleRef jarg1);

  /// <summary>
  /// GyroFilterWeight is a double.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_GyroFilterWeight_get")]
  static extern double CSharp_tellalorTrackOptions_GyroFilterWeight_get(HandleRef jarg1);

  /// <summary>
  /// Setter for GyroFilterWeight.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_GyroFilterWeight_set")]
  static extern void CSharp_tellalorTrackOptions_GyroFilterWeight_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// IntrinsicParams is a pointer field.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_IntrinsicParams_get")]
  static extern IntPtr CSharp_tellalorTrackOptions_IntrinsicParams_get(HandleRef jarg1);

  /// <summary>
  /// Setter taking a second handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_IntrinsicParams_set")]
  static extern void CSharp_tellalorTrackOptions_IntrinsicParams_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// IsColAR is a bool field.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_IsColAR_get")]
  static extern bool CSharp_tellalorTrackOptions_IsColAR_get(HandleRef jarg1);

  /// <summary>
  /// Setter for IsColAR.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_IsColAR_set")]
  static extern void CSharp_tellalorTrackOptions_IsColAR_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// MarkerFingerUseDeprecated is a bool, like FeatureTrackUseDeprecated.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_MarkerFingerUseDeprecated_get")]
  static extern bool CSharp_tellalorTrackOptions_MarkerFingerUseDeprecated_get(HandleRef jarg1);

  /// <summary>
  /// Setter for MarkerFingerUseDeprecated.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_MarkerFingerUseDeprecated_set")]
  static extern void CSharp_tellalorTrackOptions_MarkerFingerUseDeprecated_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// MarkerLoadMinArea is a double; QRLoadMinArea further down is another.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_MarkerLoadMinArea_get")]
  static extern double CSharp_tellalorTrackOptions_MarkerLoadMinArea_get(HandleRef jarg1);

  /// <summary>
  /// Setter for MarkerLoadMinArea.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_MarkerLoadMinArea_set")]
  static extern void CSharp_tellalorTrackOptions_MarkerLoadMinArea_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// MarkerMinCrossCorr is a double.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_MarkerMinCrossCorr_get")]
  static extern double CSharp_tellalorTrackOptions_MarkerMinCrossCorr_get(HandleRef jarg1);

  /// <summary>
  /// Setter for MarkerMinCrossCorr.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_MarkerMinCrossCorr_set")]
  static extern void CSharp_tellalorTrackOptions_MarkerMinCrossCorr_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Three NFT3Layer bools follow, DetectHalfRes, EnableAreaBasedFilter and SimulateTilts;
  /// SpecifyObjModelFileName is a pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFT3LayerDetectHalfRes_get")]
  static extern bool CSharp_tellalorTrackOptions_NFT3LayerDetectHalfRes_get(HandleRef jarg1);

  /// <summary>
  /// Setter for NFT3LayerDetectHalfRes.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFT3LayerDetectHalfRes_set")]
  static extern void CSharp_tellalorTrackOptions_NFT3LayerDetectHalfRes_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Getter for NFT3LayerEnableAreaBasedFilter.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFT3LayerEnableAreaBasedFilter_get")]
  static extern bool CSharp_tellalorTrackOptions_NFT3LayerEnableAreaBasedFilter_get(HandleRef jarg1);

  /// <summary>
  /// Setter for NFT3LayerEnableAreaBasedFilter.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFT3LayerEnableAreaBasedFilter_set")]
  static extern void CSharp_tellalorTrackOptions_NFT3LayerEnableAreaBasedFilter_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Getter for NFT3LayerSimulateTilts.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFT3LayerSimulateTilts_get")]
  static extern bool CSharp_tellalorTrackOptions_NFT3LayerSimulateTilts_get(HandleRef jarg1);

  /// <summary>
  /// Setter for NFT3LayerSimulateTilts.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFT3LayerSimulateTilts_set")]
  static extern void CSharp_tellalorTrackOptions_NFT3LayerSimulateTilts_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Held as a pointer field, not a string: the getter returns a raw pointer and the setter takes a
  /// handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFT3LayerSpecifyObjModelFileName_get")]
  static extern IntPtr CSharp_tellalorTrackOptions_NFT3LayerSpecifyObjModelFileName_get(HandleRef jarg1);

  /// <summary>
  /// Setter taking a second handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFT3LayerSpecifyObjModelFileName_set")]
  static extern void CSharp_tellalorTrackOptions_NFT3LayerSpecifyObjModelFileName_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// NFTBasedDBMinKeyPts is an int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFTBasedDBMinKeyPts_get")]
  static extern int CSharp_tellalorTrackOptions_NFTBasedDBMinKeyPts_get(HandleRef jarg1);

  /// <summary>
  /// Setter for NFTBasedDBMinKeyPts.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFTBasedDBMinKeyPts_set")]
  static extern void CSharp_tellalorTrackOptions_NFTBasedDBMinKeyPts_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// NFTBasedDB is a pointer field.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFTBasedDB_get")]
  static extern IntPtr CSharp_tellalorTrackOptions_NFTBasedDB_get(HandleRef jarg1);

  /// <summary>
  /// Setter taking a second handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFTBasedDB_set")]
  static extern void CSharp_tellalorTrackOptions_NFTBasedDB_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// NFTBasedMode is an int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFTBasedMode_get")]
  static extern int CSharp_tellalorTrackOptions_NFTBasedMode_get(HandleRef jarg1);

  /// <summary>
  /// Setter for NFTBasedMode.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFTBasedMode_set")]
  static extern void CSharp_tellalorTrackOptions_NFTBasedMode_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Four NFTFinger fields follow: CBFramesToTrain and Type as ints, CBUpdateCB and UseSkinColor as
  /// bools.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFTFingerCBFramesToTrain_get")]
  static extern int CSharp_tellalorTrackOptions_NFTFingerCBFramesToTrain_get(HandleRef jarg1);

  /// <summary>
  /// Setter for NFTFingerCBFramesToTrain.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFTFingerCBFramesToTrain_set")]
  static extern void CSharp_tellalorTrackOptions_NFTFingerCBFramesToTrain_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Getter for NFTFingerCBUpdateCB.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFTFingerCBUpdateCB_get")]
  static extern bool CSharp_tellalorTrackOptions_NFTFingerCBUpdateCB_get(HandleRef jarg1);

  /// <summary>
  /// Setter for NFTFingerCBUpdateCB.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFTFingerCBUpdateCB_set")]
  static extern void CSharp_tellalorTrackOptions_NFTFingerCBUpdateCB_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Getter for NFTFingerType.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFTFingerType_get")]
  static extern int CSharp_tellalorTrackOptions_NFTFingerType_get(HandleRef jarg1);

  /// <summary>
  /// Setter for NFTFingerType.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFTFingerType_set")]
  static extern void CSharp_tellalorTrackOptions_NFTFingerType_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Getter for NFTFingerUseSkinColor.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFTFingerUseSkinColor_get")]
  static extern bool CSharp_tellalorTrackOptions_NFTFingerUseSkinColor_get(HandleRef jarg1);

  /// <summary>
  /// Setter for NFTFingerUseSkinColor.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_NFTFingerUseSkinColor_set")]
  static extern void CSharp_tellalorTrackOptions_NFTFingerUseSkinColor_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Orientiation is an int, the type SetOrientiation takes.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_Orientiation_get")]
  static extern int CSharp_tellalorTrackOptions_Orientiation_get(HandleRef jarg1);

  /// <summary>
  /// Setter for Orientiation.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_Orientiation_set")]
  static extern void CSharp_tellalorTrackOptions_Orientiation_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// PoseCalibration is a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_PoseCalibration_get")]
  static extern bool CSharp_tellalorTrackOptions_PoseCalibration_get(HandleRef jarg1);

  /// <summary>
  /// Setter for PoseCalibration.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_PoseCalibration_set")]
  static extern void CSharp_tellalorTrackOptions_PoseCalibration_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// QRLoadMinArea is a double.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_QRLoadMinArea_get")]
  static extern double CSharp_tellalorTrackOptions_QRLoadMinArea_get(HandleRef jarg1);

  /// <summary>
  /// Setter for QRLoadMinArea.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_QRLoadMinArea_set")]
  static extern void CSharp_tellalorTrackOptions_QRLoadMinArea_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Recognizer is a pointer field.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_Recognizer_get")]
  static extern IntPtr CSharp_tellalorTrackOptions_Recognizer_get(HandleRef jarg1);

  /// <summary>
  /// Setter taking a second handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_Recognizer_set")]
  static extern void CSharp_tellalorTrackOptions_Recognizer_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// SetAdaptiveThresholdParam has three overloads: two ints, one int and none.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetAdaptiveThresholdParam__SWIG_0")]
  static extern void CSharp_tellalorTrackOptions_SetAdaptiveThresholdParam__SWIG_0(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// One-int form.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetAdaptiveThresholdParam__SWIG_1")]
  static extern void CSharp_tellalorTrackOptions_SetAdaptiveThresholdParam__SWIG_1(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Handle-only form.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetAdaptiveThresholdParam__SWIG_2")]
  static extern void CSharp_tellalorTrackOptions_SetAdaptiveThresholdParam__SWIG_2(HandleRef jarg1);

  /// <summary>
  /// SetBarcodeParams has the same three shapes: two ints, one int and none.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetBarcodeParams__SWIG_0")]
  static extern void CSharp_tellalorTrackOptions_SetBarcodeParams__SWIG_0(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// One-int form.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetBarcodeParams__SWIG_1")]
  static extern void CSharp_tellalorTrackOptions_SetBarcodeParams__SWIG_1(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Handle-only form.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetBarcodeParams__SWIG_2")]
  static extern void CSharp_tellalorTrackOptions_SetBarcodeParams__SWIG_2(HandleRef jarg1);

  /// <summary>
  /// SetCubeDistSqThreshold _0 takes a float; _1 takes nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetCubeDistSqThreshold__SWIG_0")]
  static extern void CSharp_tellalorTrackOptions_SetCubeDistSqThreshold__SWIG_0(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Handle-only form.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetCubeDistSqThreshold__SWIG_1")]
  static extern void CSharp_tellalorTrackOptions_SetCubeDistSqThreshold__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// SetFeatureTrackParam has seven overloads, _0 to _6, each dropping the last argument of the one
  /// before; _0 takes two doubles, two ints and two bools.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_0")]
  static extern void CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, int jarg4, int jarg5, bool jarg6, bool jarg7);

  /// <summary>
  /// _0 without its second bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_1")]
  static extern void CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_1(HandleRef jarg1, double jarg2, double jarg3, int jarg4, int jarg5, bool jarg6);

  /// <summary>
  /// Two doubles and two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_2")]
  static extern void CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_2(HandleRef jarg1, double jarg2, double jarg3, int jarg4, int jarg5);

  /// <summary>
  /// Two doubles and one int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_3")]
  static extern void CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_3(HandleRef jarg1, double jarg2, double jarg3, int jarg4);

  /// <summary>
  /// Two doubles.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_4")]
  static extern void CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_4(HandleRef jarg1, double jarg2, double jarg3);

  /// <summary>
  /// One double.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_5")]
  static extern void CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_5(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Handle only.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_6")]
  static extern void CSharp_tellalorTrackOptions_SetFeatureTrackParam__SWIG_6(HandleRef jarg1);

  /// <summary>
  /// SetLineFitParam has four overloads: a double and two ints, a double and one int, a double
  /// alone, and none.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetLineFitParam__SWIG_0")]
  static extern void CSharp_tellalorTrackOptions_SetLineFitParam__SWIG_0(HandleRef jarg1, double jarg2, int jarg3, int jarg4);

  /// <summary>
  /// A double and one int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetLineFitParam__SWIG_1")]
  static extern void CSharp_tellalorTrackOptions_SetLineFitParam__SWIG_1(HandleRef jarg1, double jarg2, int jarg3);

  /// <summary>
  /// A double alone.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetLineFitParam__SWIG_2")]
  static extern void CSharp_tellalorTrackOptions_SetLineFitParam__SWIG_2(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Handle only.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetLineFitParam__SWIG_3")]
  static extern void CSharp_tellalorTrackOptions_SetLineFitParam__SWIG_3(HandleRef jarg1);

  /// <summary>
  /// Takes a second handle, not a string.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetNFT3LayerObjModelPath")]
  static extern void CSharp_tellalorTrackOptions_SetNFT3LayerObjModelPath(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// SetNFTBasedParams: two ints, one int or none.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetNFTBasedParams__SWIG_0")]
  static extern void CSharp_tellalorTrackOptions_SetNFTBasedParams__SWIG_0(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// One-int form.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetNFTBasedParams__SWIG_1")]
  static extern void CSharp_tellalorTrackOptions_SetNFTBasedParams__SWIG_1(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Handle-only form.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetNFTBasedParams__SWIG_2")]
  static extern void CSharp_tellalorTrackOptions_SetNFTBasedParams__SWIG_2(HandleRef jarg1);

  /// <summary>
  /// SetNFTFingerParam has five overloads, from int, bool, int, bool down to none.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetNFTFingerParam__SWIG_0")]
  static extern void CSharp_tellalorTrackOptions_SetNFTFingerParam__SWIG_0(HandleRef jarg1, int jarg2, bool jarg3, int jarg4, bool jarg5);

  /// <summary>
  /// Int, bool, int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetNFTFingerParam__SWIG_1")]
  static extern void CSharp_tellalorTrackOptions_SetNFTFingerParam__SWIG_1(HandleRef jarg1, int jarg2, bool jarg3, int jarg4);

  /// <summary>
  /// Int and bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetNFTFingerParam__SWIG_2")]
  static extern void CSharp_tellalorTrackOptions_SetNFTFingerParam__SWIG_2(HandleRef jarg1, int jarg2, bool jarg3);

  /// <summary>
  /// One int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetNFTFingerParam__SWIG_3")]
  static extern void CSharp_tellalorTrackOptions_SetNFTFingerParam__SWIG_3(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Handle only.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_SetNFTFingerParam__SWIG_4")]
  static extern void CSharp_tellalorTrackOptions_SetNFTFingerParam__SWIG_4(HandleRef jarg1);

  /// <summary>
  /// Twenty-four TRACKOPT_IS_ queries follow, each taking the options handle and returning a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_ADAPTIVETHRESHOLD")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_ADAPTIVETHRESHOLD(HandleRef jarg1);

  /// <summary>
  /// Bool query on the options object.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_CAMCALIBFROMMARKER")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_CAMCALIBFROMMARKER(HandleRef jarg1);

  /// <summary>
  /// DEBUG_ queries start here, beside the plain ones.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_ADAPTIVETHRESHOLD")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_ADAPTIVETHRESHOLD(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_CAMCALIBFROMMARKER")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_CAMCALIBFROMMARKER(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_CONTOURS")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_CONTOURS(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_CUBE_FACES")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_CUBE_FACES(HandleRef jarg1);

  /// <summary>
  /// Bool query with the same shape as the others.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_FEATURETRACK")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_FEATURETRACK(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_FINDDISTORTEDMARKER")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_FINDDISTORTEDMARKER(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_HIST_EQUALIZED")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_HIST_EQUALIZED(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_LINEFIT")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_LINEFIT(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_MODEL_BASED_THRESH")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_MODEL_BASED_THRESH(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_TRACK_FINGER")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_TRACK_FINGER(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_TRACK_NFT_BASED")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_TRACK_NFT_BASED(HandleRef jarg1);

  /// <summary>
  /// Last of the DEBUG_ queries.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_TRACK_NORMAL")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_DEBUG_TRACK_NORMAL(HandleRef jarg1);

  /// <summary>
  /// Plain queries resume here.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_FINDDISTORTEDMARKER")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_FINDDISTORTEDMARKER(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_HIST_THRESHOLD")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_HIST_THRESHOLD(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_INVERT_MARKER_COLOR")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_INVERT_MARKER_COLOR(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_LINEFIT")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_LINEFIT(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_MIRROR")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_MIRROR(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_MODEL_BASED_THRESH")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_MODEL_BASED_THRESH(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_TRACK_FINGER")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_TRACK_FINGER(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_TRACK_NFT_BASED")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_TRACK_NFT_BASED(HandleRef jarg1);

  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_TRACK_NORMAL")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_TRACK_NORMAL(HandleRef jarg1);

  /// <summary>
  /// Last of the twenty-four queries.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TRACKOPT_IS_TRACK_OPTICAL_FLOW")]
  static extern bool CSharp_tellalorTrackOptions_TRACKOPT_IS_TRACK_OPTICAL_FLOW(HandleRef jarg1);

  /// <summary>
  /// TrackMode is an int field.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TrackMode_get")]
  static extern int CSharp_tellalorTrackOptions_TrackMode_get(HandleRef jarg1);

  /// <summary>
  /// Setter for TrackMode.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TrackMode_set")]
  static extern void CSharp_tellalorTrackOptions_TrackMode_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// TrackOptions is an int field; GetTrackOptions above returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TrackOptions_get")]
  static extern int CSharp_tellalorTrackOptions_TrackOptions_get(HandleRef jarg1);

  /// <summary>
  /// Setter taking an int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_TrackOptions_set")]
  static extern void CSharp_tellalorTrackOptions_TrackOptions_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// UndistortMapCalculated and UndistortValuesCalculated are separate bools.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_UndistortMapCalculated_get")]
  static extern bool CSharp_tellalorTrackOptions_UndistortMapCalculated_get(HandleRef jarg1);

  /// <summary>
  /// Setter for UndistortMapCalculated.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_UndistortMapCalculated_set")]
  static extern void CSharp_tellalorTrackOptions_UndistortMapCalculated_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Getter for UndistortValuesCalculated.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_UndistortValuesCalculated_get")]
  static extern bool CSharp_tellalorTrackOptions_UndistortValuesCalculated_get(HandleRef jarg1);

  /// <summary>
  /// Setter for UndistortValuesCalculated.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_UndistortValuesCalculated_set")]
  static extern void CSharp_tellalorTrackOptions_UndistortValuesCalculated_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Takes two ints and returns nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_UpdateTrackOptions")]
  static extern void CSharp_tellalorTrackOptions_UpdateTrackOptions(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// UseFAST is a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_UseFAST_get")]
  static extern bool CSharp_tellalorTrackOptions_UseFAST_get(HandleRef jarg1);

  /// <summary>
  /// Setter for UseFAST.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_UseFAST_set")]
  static extern void CSharp_tellalorTrackOptions_UseFAST_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// UseNormalFilter is a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_UseNormalFilter_get")]
  static extern bool CSharp_tellalorTrackOptions_UseNormalFilter_get(HandleRef jarg1);

  /// <summary>
  /// Setter for UseNormalFilter.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_UseNormalFilter_set")]
  static extern void CSharp_tellalorTrackOptions_UseNormalFilter_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// VidRegParams is a pointer field; the tellalorVidRegParams getters below each take a handle of
  /// that type.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_VidRegParams_get")]
  static extern IntPtr CSharp_tellalorTrackOptions_VidRegParams_get(HandleRef jarg1);

  /// <summary>
  /// Setter taking a second handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTrackOptions_VidRegParams_set")]
  static extern void CSharp_tellalorTrackOptions_VidRegParams_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// tellalorTransform has Data as a pointer getter and Set taking a second handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTransform_Data_get")]
  static extern IntPtr CSharp_tellalorTransform_Data_get(HandleRef jarg1);

  /// <summary>
  /// Takes a second handle and returns nothing.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorTransform_Set")]
  static extern void CSharp_tellalorTransform_Set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Nine tellalorVidRegParams getters follow with no setters: Cooldown, DiffThreshold, Idx, Mode
  /// and Threshold as ints, Debug and Update as bools, MaxPercent and MinPercent as doubles.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_Cooldown_get")]
  static extern int CSharp_tellalorVidRegParams_Cooldown_get(HandleRef jarg1);

  /// <summary>
  /// Bool result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_Debug_get")]
  static extern bool CSharp_tellalorVidRegParams_Debug_get(HandleRef jarg1);

  /// <summary>
  /// Int result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_DiffThreshold_get")]
  static extern int CSharp_tellalorVidRegParams_DiffThreshold_get(HandleRef jarg1);

  /// <summary>
  /// Int result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_Idx_get")]
  static extern int CSharp_tellalorVidRegParams_Idx_get(HandleRef jarg1);

  /// <summary>
  /// Double result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_MaxPercent_get")]
  static extern double CSharp_tellalorVidRegParams_MaxPercent_get(HandleRef jarg1);

  /// <summary>
  /// Double result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_MinPercent_get")]
  static extern double CSharp_tellalorVidRegParams_MinPercent_get(HandleRef jarg1);

  /// <summary>
  /// Int result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_Mode_get")]
  static extern int CSharp_tellalorVidRegParams_Mode_get(HandleRef jarg1);

  /// <summary>
  /// Int result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_Threshold_get")]
  static extern int CSharp_tellalorVidRegParams_Threshold_get(HandleRef jarg1);

  /// <summary>
  /// Bool result, the last of the nine.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_Update_get")]
  static extern bool CSharp_tellalorVidRegParams_Update_get(HandleRef jarg1);

  /// <summary>
  /// vecDbl list calls follow, named after List&lt;T&gt; members; Add appends one double after the
  /// handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_Add")]
  static extern void CSharp_vecDbl_Add(HandleRef jarg1, double jarg2);

  /// <summary>
  /// AddRange takes a second vector handle rather than values.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_AddRange")]
  static extern void CSharp_vecDbl_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes only the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_Clear")]
  static extern void CSharp_vecDbl_Clear(HandleRef jarg1);

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove appear for the value vectors vecDbl, vecFlt,
  /// vecString and vecUChar.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_Contains")]
  static extern bool CSharp_vecDbl_Contains(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Takes two ints and returns a raw pointer to a vector, not the values themselves.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_GetRange")]
  static extern IntPtr CSharp_vecDbl_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Returns an int position.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_IndexOf")]
  static extern int CSharp_vecDbl_IndexOf(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Takes an int position and a double.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_Insert")]
  static extern void CSharp_vecDbl_Insert(HandleRef jarg1, int jarg2, double jarg3);

  /// <summary>
  /// Takes an int position and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_InsertRange")]
  static extern void CSharp_vecDbl_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Same shape as IndexOf.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_LastIndexOf")]
  static extern int CSharp_vecDbl_LastIndexOf(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_Remove")]
  static extern bool CSharp_vecDbl_Remove(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Takes one int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_RemoveAt")]
  static extern void CSharp_vecDbl_RemoveAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_RemoveRange")]
  static extern void CSharp_vecDbl_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes no vector handle: it starts from a double and an int and returns a pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_Repeat")]
  static extern IntPtr CSharp_vecDbl_Repeat(double jarg1, int jarg2);

  /// <summary>
  /// Reverse _0 takes only the handle; _1 adds two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_Reverse__SWIG_0")]
  static extern void CSharp_vecDbl_Reverse__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// Handle and two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_Reverse__SWIG_1")]
  static extern void CSharp_vecDbl_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_SetRange")]
  static extern void CSharp_vecDbl_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// capacity and size return uints; casting one above 2147483647 to int gives a negative number.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_capacity")]
  static extern uint CSharp_vecDbl_capacity(HandleRef jarg1);

  /// <summary>
  /// getitem and getitemcopy both return a double for this element type.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_getitem")]
  static extern double CSharp_vecDbl_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Same shape as getitem.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_getitemcopy")]
  static extern double CSharp_vecDbl_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_reserve")]
  static extern void CSharp_vecDbl_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Handle, int index, double value.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_setitem")]
  static extern void CSharp_vecDbl_setitem(HandleRef jarg1, int jarg2, double jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecDbl_size")]
  static extern uint CSharp_vecDbl_size(HandleRef jarg1);

  /// <summary>
  /// vecFaceResults has eighteen calls, the vecDbl set without Contains, IndexOf, LastIndexOf and
  /// Remove; elements pass as handles.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFaceResults_Add")]
  static extern void CSharp_vecFaceResults_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFaceResults_AddRange")]
  static extern void CSharp_vecFaceResults_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes only the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFaceResults_Clear")]
  static extern void CSharp_vecFaceResults_Clear(HandleRef jarg1);

  /// <summary>
  /// Takes two ints and returns a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFaceResults_GetRange")]
  static extern IntPtr CSharp_vecFaceResults_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int position and an element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFaceResults_Insert")]
  static extern void CSharp_vecFaceResults_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes an int position and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFaceResults_InsertRange")]
  static extern void CSharp_vecFaceResults_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes one int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFaceResults_RemoveAt")]
  static extern void CSharp_vecFaceResults_RemoveAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFaceResults_RemoveRange")]
  static extern void CSharp_vecFaceResults_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Repeat takes an element handle and an int, with no vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFaceResults_Repeat")]
  static extern IntPtr CSharp_vecFaceResults_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Handle-only Reverse.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFaceResults_Reverse__SWIG_0")]
  static extern void CSharp_vecFaceResults_Reverse__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// Reverse with two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFaceResults_Reverse__SWIG_1")]
  static extern void CSharp_vecFaceResults_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFaceResults_SetRange")]
  static extern void CSharp_vecFaceResults_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFaceResults_capacity")]
  static extern uint CSharp_vecFaceResults_capacity(HandleRef jarg1);

  /// <summary>
  /// getitem and getitemcopy return raw pointers for this element type.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFaceResults_getitem")]
  static extern IntPtr CSharp_vecFaceResults_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFaceResults_getitemcopy")]
  static extern IntPtr CSharp_vecFaceResults_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFaceResults_reserve")]
  static extern void CSharp_vecFaceResults_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Handle, int index, element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFaceResults_setitem")]
  static extern void CSharp_vecFaceResults_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFaceResults_size")]
  static extern uint CSharp_vecFaceResults_size(HandleRef jarg1);

  /// <summary>
  /// vecFlt has the full twenty-two calls of vecDbl, with float elements.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_Add")]
  static extern void CSharp_vecFlt_Add(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Takes a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_AddRange")]
  static extern void CSharp_vecFlt_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes only the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_Clear")]
  static extern void CSharp_vecFlt_Clear(HandleRef jarg1);

  /// <summary>
  /// Takes one float.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_Contains")]
  static extern bool CSharp_vecFlt_Contains(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Takes two ints and returns a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_GetRange")]
  static extern IntPtr CSharp_vecFlt_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Returns an int position.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_IndexOf")]
  static extern int CSharp_vecFlt_IndexOf(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Takes an int position and a float.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_Insert")]
  static extern void CSharp_vecFlt_Insert(HandleRef jarg1, int jarg2, float jarg3);

  /// <summary>
  /// Takes an int position and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_InsertRange")]
  static extern void CSharp_vecFlt_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Same shape as IndexOf.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_LastIndexOf")]
  static extern int CSharp_vecFlt_LastIndexOf(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_Remove")]
  static extern bool CSharp_vecFlt_Remove(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Takes one int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_RemoveAt")]
  static extern void CSharp_vecFlt_RemoveAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_RemoveRange")]
  static extern void CSharp_vecFlt_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes no vector handle: a float and an int in, a pointer out.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_Repeat")]
  static extern IntPtr CSharp_vecFlt_Repeat(float jarg1, int jarg2);

  /// <summary>
  /// Handle-only Reverse.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_Reverse__SWIG_0")]
  static extern void CSharp_vecFlt_Reverse__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// Reverse with two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_Reverse__SWIG_1")]
  static extern void CSharp_vecFlt_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_SetRange")]
  static extern void CSharp_vecFlt_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_capacity")]
  static extern uint CSharp_vecFlt_capacity(HandleRef jarg1);

  /// <summary>
  /// getitem and getitemcopy both return a float.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_getitem")]
  static extern float CSharp_vecFlt_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Same shape as getitem.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_getitemcopy")]
  static extern float CSharp_vecFlt_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_reserve")]
  static extern void CSharp_vecFlt_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Handle, int index, float value.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_setitem")]
  static extern void CSharp_vecFlt_setitem(HandleRef jarg1, int jarg2, float jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecFlt_size")]
  static extern uint CSharp_vecFlt_size(HandleRef jarg1);

  /// <summary>
  /// vecNFTBootStrap has eighteen calls, with elements passed as handles.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecNFTBootStrap_Add")]
  static extern void CSharp_vecNFTBootStrap_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecNFTBootStrap_AddRange")]
  static extern void CSharp_vecNFTBootStrap_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes only the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecNFTBootStrap_Clear")]
  static extern void CSharp_vecNFTBootStrap_Clear(HandleRef jarg1);

  /// <summary>
  /// Takes two ints and returns a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecNFTBootStrap_GetRange")]
  static extern IntPtr CSharp_vecNFTBootStrap_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int position and an element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecNFTBootStrap_Insert")]
  static extern void CSharp_vecNFTBootStrap_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes an int position and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecNFTBootStrap_InsertRange")]
  static extern void CSharp_vecNFTBootStrap_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes one int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecNFTBootStrap_RemoveAt")]
  static extern void CSharp_vecNFTBootStrap_RemoveAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecNFTBootStrap_RemoveRange")]
  static extern void CSharp_vecNFTBootStrap_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an element handle and an int, with no vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecNFTBootStrap_Repeat")]
  static extern IntPtr CSharp_vecNFTBootStrap_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Handle-only Reverse.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecNFTBootStrap_Reverse__SWIG_0")]
  static extern void CSharp_vecNFTBootStrap_Reverse__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// Reverse with two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecNFTBootStrap_Reverse__SWIG_1")]
  static extern void CSharp_vecNFTBootStrap_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecNFTBootStrap_SetRange")]
  static extern void CSharp_vecNFTBootStrap_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecNFTBootStrap_capacity")]
  static extern uint CSharp_vecNFTBootStrap_capacity(HandleRef jarg1);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecNFTBootStrap_getitem")]
  static extern IntPtr CSharp_vecNFTBootStrap_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecNFTBootStrap_getitemcopy")]
  static extern IntPtr CSharp_vecNFTBootStrap_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecNFTBootStrap_reserve")]
  static extern void CSharp_vecNFTBootStrap_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Handle, int index, element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecNFTBootStrap_setitem")]
  static extern void CSharp_vecNFTBootStrap_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecNFTBootStrap_size")]
  static extern uint CSharp_vecNFTBootStrap_size(HandleRef jarg1);

  /// <summary>
  /// vecPt2DArr has eighteen calls, with elements passed as handles.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArr_Add")]
  static extern void CSharp_vecPt2DArr_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArr_AddRange")]
  static extern void CSharp_vecPt2DArr_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes only the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArr_Clear")]
  static extern void CSharp_vecPt2DArr_Clear(HandleRef jarg1);

  /// <summary>
  /// Takes two ints and returns a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArr_GetRange")]
  static extern IntPtr CSharp_vecPt2DArr_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int position and an element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArr_Insert")]
  static extern void CSharp_vecPt2DArr_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes an int position and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArr_InsertRange")]
  static extern void CSharp_vecPt2DArr_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes one int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArr_RemoveAt")]
  static extern void CSharp_vecPt2DArr_RemoveAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArr_RemoveRange")]
  static extern void CSharp_vecPt2DArr_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an element handle and an int, with no vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArr_Repeat")]
  static extern IntPtr CSharp_vecPt2DArr_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Handle-only Reverse.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArr_Reverse__SWIG_0")]
  static extern void CSharp_vecPt2DArr_Reverse__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// Reverse with two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArr_Reverse__SWIG_1")]
  static extern void CSharp_vecPt2DArr_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArr_SetRange")]
  static extern void CSharp_vecPt2DArr_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArr_capacity")]
  static extern uint CSharp_vecPt2DArr_capacity(HandleRef jarg1);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArr_getitem")]
  static extern IntPtr CSharp_vecPt2DArr_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArr_getitemcopy")]
  static extern IntPtr CSharp_vecPt2DArr_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArr_reserve")]
  static extern void CSharp_vecPt2DArr_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Handle, int index, element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArr_setitem")]
  static extern void CSharp_vecPt2DArr_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArr_size")]
  static extern uint CSharp_vecPt2DArr_size(HandleRef jarg1);

  /// <summary>
  /// vecPt2DArrs has eighteen calls, with elements passed as handles.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArrs_Add")]
  static extern void CSharp_vecPt2DArrs_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArrs_AddRange")]
  static extern void CSharp_vecPt2DArrs_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes only the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArrs_Clear")]
  static extern void CSharp_vecPt2DArrs_Clear(HandleRef jarg1);

  /// <summary>
  /// Takes two ints and returns a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArrs_GetRange")]
  static extern IntPtr CSharp_vecPt2DArrs_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int position and an element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArrs_Insert")]
  static extern void CSharp_vecPt2DArrs_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes an int position and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArrs_InsertRange")]
  static extern void CSharp_vecPt2DArrs_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes one int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArrs_RemoveAt")]
  static extern void CSharp_vecPt2DArrs_RemoveAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArrs_RemoveRange")]
  static extern void CSharp_vecPt2DArrs_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an element handle and an int, with no vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArrs_Repeat")]
  static extern IntPtr CSharp_vecPt2DArrs_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Handle-only Reverse.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArrs_Reverse__SWIG_0")]
  static extern void CSharp_vecPt2DArrs_Reverse__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// Reverse with two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArrs_Reverse__SWIG_1")]
  static extern void CSharp_vecPt2DArrs_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArrs_SetRange")]
  static extern void CSharp_vecPt2DArrs_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArrs_capacity")]
  static extern uint CSharp_vecPt2DArrs_capacity(HandleRef jarg1);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArrs_getitem")]
  static extern IntPtr CSharp_vecPt2DArrs_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArrs_getitemcopy")]
  static extern IntPtr CSharp_vecPt2DArrs_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArrs_reserve")]
  static extern void CSharp_vecPt2DArrs_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Handle, int index, element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArrs_setitem")]
  static extern void CSharp_vecPt2DArrs_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2DArrs_size")]
  static extern uint CSharp_vecPt2DArrs_size(HandleRef jarg1);

  /// <summary>
  /// vecPt2D has eighteen calls, with elements passed as handles; milTrackResult's Corners is
  /// wrapped as this type.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2D_Add")]
  static extern void CSharp_vecPt2D_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2D_AddRange")]
  static extern void CSharp_vecPt2D_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes only the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2D_Clear")]
  static extern void CSharp_vecPt2D_Clear(HandleRef jarg1);

  /// <summary>
  /// Takes two ints and returns a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2D_GetRange")]
  static extern IntPtr CSharp_vecPt2D_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int position and an element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2D_Insert")]
  static extern void CSharp_vecPt2D_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes an int position and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2D_InsertRange")]
  static extern void CSharp_vecPt2D_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes one int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2D_RemoveAt")]
  static extern void CSharp_vecPt2D_RemoveAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2D_RemoveRange")]
  static extern void CSharp_vecPt2D_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an element handle and an int, with no vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2D_Repeat")]
  static extern IntPtr CSharp_vecPt2D_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Handle-only Reverse.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2D_Reverse__SWIG_0")]
  static extern void CSharp_vecPt2D_Reverse__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// Reverse with two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2D_Reverse__SWIG_1")]
  static extern void CSharp_vecPt2D_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2D_SetRange")]
  static extern void CSharp_vecPt2D_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2D_capacity")]
  static extern uint CSharp_vecPt2D_capacity(HandleRef jarg1);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2D_getitem")]
  static extern IntPtr CSharp_vecPt2D_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2D_getitemcopy")]
  static extern IntPtr CSharp_vecPt2D_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2D_reserve")]
  static extern void CSharp_vecPt2D_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Handle, int index, element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2D_setitem")]
  static extern void CSharp_vecPt2D_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt2D_size")]
  static extern uint CSharp_vecPt2D_size(HandleRef jarg1);

  /// <summary>
  /// vecPt3D has eighteen calls, with elements passed as handles.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt3D_Add")]
  static extern void CSharp_vecPt3D_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt3D_AddRange")]
  static extern void CSharp_vecPt3D_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes only the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt3D_Clear")]
  static extern void CSharp_vecPt3D_Clear(HandleRef jarg1);

  /// <summary>
  /// Takes two ints and returns a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt3D_GetRange")]
  static extern IntPtr CSharp_vecPt3D_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int position and an element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt3D_Insert")]
  static extern void CSharp_vecPt3D_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes an int position and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt3D_InsertRange")]
  static extern void CSharp_vecPt3D_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes one int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt3D_RemoveAt")]
  static extern void CSharp_vecPt3D_RemoveAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt3D_RemoveRange")]
  static extern void CSharp_vecPt3D_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an element handle and an int, with no vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt3D_Repeat")]
  static extern IntPtr CSharp_vecPt3D_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Handle-only Reverse.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt3D_Reverse__SWIG_0")]
  static extern void CSharp_vecPt3D_Reverse__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// Reverse with two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt3D_Reverse__SWIG_1")]
  static extern void CSharp_vecPt3D_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt3D_SetRange")]
  static extern void CSharp_vecPt3D_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt3D_capacity")]
  static extern uint CSharp_vecPt3D_capacity(HandleRef jarg1);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt3D_getitem")]
  static extern IntPtr CSharp_vecPt3D_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt3D_getitemcopy")]
  static extern IntPtr CSharp_vecPt3D_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt3D_reserve")]
  static extern void CSharp_vecPt3D_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Handle, int index, element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt3D_setitem")]
  static extern void CSharp_vecPt3D_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecPt3D_size")]
  static extern uint CSharp_vecPt3D_size(HandleRef jarg1);

  /// <summary>
  /// vecRecognitionMarker has five calls here: Add, Clear, capacity, reserve and size.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecRecognitionMarker_Add")]
  static extern void CSharp_vecRecognitionMarker_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes only the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecRecognitionMarker_Clear")]
  static extern void CSharp_vecRecognitionMarker_Clear(HandleRef jarg1);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecRecognitionMarker_capacity")]
  static extern uint CSharp_vecRecognitionMarker_capacity(HandleRef jarg1);

  /// <summary>
  /// Takes a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecRecognitionMarker_reserve")]
  static extern void CSharp_vecRecognitionMarker_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecRecognitionMarker_size")]
  static extern uint CSharp_vecRecognitionMarker_size(HandleRef jarg1);

  /// <summary>
  /// vecResult has eighteen calls, with elements passed as handles; milTrackResults' Vec is wrapped
  /// as this type.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecResult_Add")]
  static extern void CSharp_vecResult_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecResult_AddRange")]
  static extern void CSharp_vecResult_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes only the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecResult_Clear")]
  static extern void CSharp_vecResult_Clear(HandleRef jarg1);

  /// <summary>
  /// Takes two ints and returns a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecResult_GetRange")]
  static extern IntPtr CSharp_vecResult_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int position and an element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecResult_Insert")]
  static extern void CSharp_vecResult_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes an int position and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecResult_InsertRange")]
  static extern void CSharp_vecResult_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes one int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecResult_RemoveAt")]
  static extern void CSharp_vecResult_RemoveAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecResult_RemoveRange")]
  static extern void CSharp_vecResult_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an element handle and an int, with no vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecResult_Repeat")]
  static extern IntPtr CSharp_vecResult_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Handle-only Reverse.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecResult_Reverse__SWIG_0")]
  static extern void CSharp_vecResult_Reverse__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// Reverse with two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecResult_Reverse__SWIG_1")]
  static extern void CSharp_vecResult_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecResult_SetRange")]
  static extern void CSharp_vecResult_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecResult_capacity")]
  static extern uint CSharp_vecResult_capacity(HandleRef jarg1);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecResult_getitem")]
  static extern IntPtr CSharp_vecResult_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecResult_getitemcopy")]
  static extern IntPtr CSharp_vecResult_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecResult_reserve")]
  static extern void CSharp_vecResult_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Handle, int index, element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecResult_setitem")]
  static extern void CSharp_vecResult_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecResult_size")]
  static extern uint CSharp_vecResult_size(HandleRef jarg1);

  /// <summary>
  /// vecSize has eighteen calls, with elements passed as handles; milTrackResult's MarkerSize is
  /// wrapped as this type.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSize_Add")]
  static extern void CSharp_vecSize_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSize_AddRange")]
  static extern void CSharp_vecSize_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes only the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSize_Clear")]
  static extern void CSharp_vecSize_Clear(HandleRef jarg1);

  /// <summary>
  /// Takes two ints and returns a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSize_GetRange")]
  static extern IntPtr CSharp_vecSize_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int position and an element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSize_Insert")]
  static extern void CSharp_vecSize_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes an int position and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSize_InsertRange")]
  static extern void CSharp_vecSize_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes one int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSize_RemoveAt")]
  static extern void CSharp_vecSize_RemoveAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSize_RemoveRange")]
  static extern void CSharp_vecSize_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an element handle and an int, with no vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSize_Repeat")]
  static extern IntPtr CSharp_vecSize_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Handle-only Reverse.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSize_Reverse__SWIG_0")]
  static extern void CSharp_vecSize_Reverse__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// Reverse with two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSize_Reverse__SWIG_1")]
  static extern void CSharp_vecSize_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSize_SetRange")]
  static extern void CSharp_vecSize_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSize_capacity")]
  static extern uint CSharp_vecSize_capacity(HandleRef jarg1);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSize_getitem")]
  static extern IntPtr CSharp_vecSize_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSize_getitemcopy")]
  static extern IntPtr CSharp_vecSize_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSize_reserve")]
  static extern void CSharp_vecSize_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Handle, int index, element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSize_setitem")]
  static extern void CSharp_vecSize_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSize_size")]
  static extern uint CSharp_vecSize_size(HandleRef jarg1);

  /// <summary>
  /// vecString has the full twenty-two calls, with elements passed as strings under the default
  /// marshalling.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_Add")]
  static extern void CSharp_vecString_Add(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Takes a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_AddRange")]
  static extern void CSharp_vecString_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes only the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_Clear")]
  static extern void CSharp_vecString_Clear(HandleRef jarg1);

  /// <summary>
  /// Takes one string and returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_Contains")]
  static extern bool CSharp_vecString_Contains(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Takes two ints and returns a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_GetRange")]
  static extern IntPtr CSharp_vecString_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes a string and returns an int position.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_IndexOf")]
  static extern int CSharp_vecString_IndexOf(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Takes an int position and a string.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_Insert")]
  static extern void CSharp_vecString_Insert(HandleRef jarg1, int jarg2, string jarg3);

  /// <summary>
  /// Takes an int position and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_InsertRange")]
  static extern void CSharp_vecString_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Same shape as IndexOf.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_LastIndexOf")]
  static extern int CSharp_vecString_LastIndexOf(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Takes a string and returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_Remove")]
  static extern bool CSharp_vecString_Remove(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Takes one int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_RemoveAt")]
  static extern void CSharp_vecString_RemoveAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_RemoveRange")]
  static extern void CSharp_vecString_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes no vector handle: a string and an int in, a pointer out.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_Repeat")]
  static extern IntPtr CSharp_vecString_Repeat(string jarg1, int jarg2);

  /// <summary>
  /// Handle-only Reverse.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_Reverse__SWIG_0")]
  static extern void CSharp_vecString_Reverse__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// Reverse with two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_Reverse__SWIG_1")]
  static extern void CSharp_vecString_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_SetRange")]
  static extern void CSharp_vecString_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_capacity")]
  static extern uint CSharp_vecString_capacity(HandleRef jarg1);

  /// <summary>
  /// Returns a string, copied into a managed string by the default marshaler.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_getitem")]
  static extern string CSharp_vecString_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Same shape as getitem.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_getitemcopy")]
  static extern string CSharp_vecString_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_reserve")]
  static extern void CSharp_vecString_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Handle, int index, string value.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_setitem")]
  static extern void CSharp_vecString_setitem(HandleRef jarg1, int jarg2, string jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecString_size")]
  static extern uint CSharp_vecString_size(HandleRef jarg1);

  /// <summary>
  /// vecSubMarker has eighteen calls, with elements passed as handles.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSubMarker_Add")]
  static extern void CSharp_vecSubMarker_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSubMarker_AddRange")]
  static extern void CSharp_vecSubMarker_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes only the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSubMarker_Clear")]
  static extern void CSharp_vecSubMarker_Clear(HandleRef jarg1);

  /// <summary>
  /// Takes two ints and returns a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSubMarker_GetRange")]
  static extern IntPtr CSharp_vecSubMarker_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int position and an element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSubMarker_Insert")]
  static extern void CSharp_vecSubMarker_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes an int position and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSubMarker_InsertRange")]
  static extern void CSharp_vecSubMarker_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes one int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSubMarker_RemoveAt")]
  static extern void CSharp_vecSubMarker_RemoveAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSubMarker_RemoveRange")]
  static extern void CSharp_vecSubMarker_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an element handle and an int, with no vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSubMarker_Repeat")]
  static extern IntPtr CSharp_vecSubMarker_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Handle-only Reverse.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSubMarker_Reverse__SWIG_0")]
  static extern void CSharp_vecSubMarker_Reverse__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// Reverse with two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSubMarker_Reverse__SWIG_1")]
  static extern void CSharp_vecSubMarker_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSubMarker_SetRange")]
  static extern void CSharp_vecSubMarker_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSubMarker_capacity")]
  static extern uint CSharp_vecSubMarker_capacity(HandleRef jarg1);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSubMarker_getitem")]
  static extern IntPtr CSharp_vecSubMarker_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSubMarker_getitemcopy")]
  static extern IntPtr CSharp_vecSubMarker_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSubMarker_reserve")]
  static extern void CSharp_vecSubMarker_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Handle, int index, element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSubMarker_setitem")]
  static extern void CSharp_vecSubMarker_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecSubMarker_size")]
  static extern uint CSharp_vecSubMarker_size(HandleRef jarg1);

  /// <summary>
  /// vecTransform has eighteen calls, with elements passed as handles; milTrackResult's MarkerT is
  /// wrapped as this type.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecTransform_Add")]
  static extern void CSharp_vecTransform_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecTransform_AddRange")]
  static extern void CSharp_vecTransform_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes only the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecTransform_Clear")]
  static extern void CSharp_vecTransform_Clear(HandleRef jarg1);

  /// <summary>
  /// Takes two ints and returns a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecTransform_GetRange")]
  static extern IntPtr CSharp_vecTransform_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int position and an element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecTransform_Insert")]
  static extern void CSharp_vecTransform_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes an int position and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecTransform_InsertRange")]
  static extern void CSharp_vecTransform_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes one int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecTransform_RemoveAt")]
  static extern void CSharp_vecTransform_RemoveAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecTransform_RemoveRange")]
  static extern void CSharp_vecTransform_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an element handle and an int, with no vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecTransform_Repeat")]
  static extern IntPtr CSharp_vecTransform_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Handle-only Reverse.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecTransform_Reverse__SWIG_0")]
  static extern void CSharp_vecTransform_Reverse__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// Reverse with two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecTransform_Reverse__SWIG_1")]
  static extern void CSharp_vecTransform_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecTransform_SetRange")]
  static extern void CSharp_vecTransform_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecTransform_capacity")]
  static extern uint CSharp_vecTransform_capacity(HandleRef jarg1);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecTransform_getitem")]
  static extern IntPtr CSharp_vecTransform_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecTransform_getitemcopy")]
  static extern IntPtr CSharp_vecTransform_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecTransform_reserve")]
  static extern void CSharp_vecTransform_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Handle, int index, element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecTransform_setitem")]
  static extern void CSharp_vecTransform_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecTransform_size")]
  static extern uint CSharp_vecTransform_size(HandleRef jarg1);

  /// <summary>
  /// vecUChar has six calls here, with byte elements; milTrackResults' QRID and BarcodeID are
  /// wrapped as this type.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecUChar_Contains")]
  static extern bool CSharp_vecUChar_Contains(HandleRef jarg1, byte jarg2);

  /// <summary>
  /// Takes a byte and returns an int position.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecUChar_IndexOf")]
  static extern int CSharp_vecUChar_IndexOf(HandleRef jarg1, byte jarg2);

  /// <summary>
  /// Same shape as IndexOf.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecUChar_LastIndexOf")]
  static extern int CSharp_vecUChar_LastIndexOf(HandleRef jarg1, byte jarg2);

  /// <summary>
  /// Takes a byte and returns a bool.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecUChar_Remove")]
  static extern bool CSharp_vecUChar_Remove(HandleRef jarg1, byte jarg2);

  /// <summary>
  /// Reverse with two ints after the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecUChar_Reverse__SWIG_1")]
  static extern void CSharp_vecUChar_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecUChar_SetRange")]
  static extern void CSharp_vecUChar_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// vecVidActivatedRegion has eighteen calls, with elements passed as handles; milTrackResults'
  /// VidReg is wrapped as this type.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecVidActivatedRegion_Add")]
  static extern void CSharp_vecVidActivatedRegion_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecVidActivatedRegion_AddRange")]
  static extern void CSharp_vecVidActivatedRegion_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes only the handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecVidActivatedRegion_Clear")]
  static extern void CSharp_vecVidActivatedRegion_Clear(HandleRef jarg1);

  /// <summary>
  /// Takes two ints and returns a raw pointer.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecVidActivatedRegion_GetRange")]
  static extern IntPtr CSharp_vecVidActivatedRegion_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int position and an element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecVidActivatedRegion_Insert")]
  static extern void CSharp_vecVidActivatedRegion_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes an int position and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecVidActivatedRegion_InsertRange")]
  static extern void CSharp_vecVidActivatedRegion_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes one int.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecVidActivatedRegion_RemoveAt")]
  static extern void CSharp_vecVidActivatedRegion_RemoveAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecVidActivatedRegion_RemoveRange")]
  static extern void CSharp_vecVidActivatedRegion_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an element handle and an int, with no vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecVidActivatedRegion_Repeat")]
  static extern IntPtr CSharp_vecVidActivatedRegion_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Handle-only Reverse.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecVidActivatedRegion_Reverse__SWIG_0")]
  static extern void CSharp_vecVidActivatedRegion_Reverse__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// Reverse with two ints.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecVidActivatedRegion_Reverse__SWIG_1")]
  static extern void CSharp_vecVidActivatedRegion_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int and a second vector handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecVidActivatedRegion_SetRange")]
  static extern void CSharp_vecVidActivatedRegion_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecVidActivatedRegion_capacity")]
  static extern uint CSharp_vecVidActivatedRegion_capacity(HandleRef jarg1);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecVidActivatedRegion_getitem")]
  static extern IntPtr CSharp_vecVidActivatedRegion_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Raw pointer result.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecVidActivatedRegion_getitemcopy")]
  static extern IntPtr CSharp_vecVidActivatedRegion_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes a uint.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecVidActivatedRegion_reserve")]
  static extern void CSharp_vecVidActivatedRegion_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Handle, int index, element handle.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecVidActivatedRegion_setitem")]
  static extern void CSharp_vecVidActivatedRegion_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a uint; this is the last entry point declared here.
  /// </summary>
  [DllImport("milpc", EntryPoint="CSharp_vecVidActivatedRegion_size")]
  static extern uint CSharp_vecVidActivatedRegion_size(HandleRef jarg1);

}
