internal partial class milpcPINVOKE {

  /// <summary>
  /// Every declaration in this class binds a static C# method to an export of the native library
  /// "milpc" through DllImport. The library is found and loaded on the first call to any of them,
  /// so a missing library shows up as DllNotFoundException at that call and not at startup. This
  /// getter returns the int read from the params object whose native pointer jarg1 carries.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_NumFlowTrack_get")]
  public static extern int tellalorVidRegParams_NumFlowTrack_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  
  /// <summary>
  /// The HandleRef argument pairs the native pointer with a managed owner object. The marshaler
  /// keeps that owner reachable until the native call returns, so garbage collection cannot reclaim
  /// the owner while this getter is still reading through the pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_CenterRadius_get")]
  public static extern int tellalorVidRegParams_CenterRadius_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The return comes back as a 4-byte float. The managed return type must match the native width
  /// exactly: declaring double here would read the wrong register or bytes, not convert the value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_CenterAngleDeg_get")]
  public static extern float tellalorVidRegParams_CenterAngleDeg_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a raw IntPtr to a newly created native object, not a HandleRef, so no owner is
  /// attached to it yet. Its release counterpart is delete_tellalorVidRegParams further down, which
  /// takes the same address wrapped in a HandleRef.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_new_tellalorVidRegParams")]
  public static extern global::System.IntPtr new_tellalorVidRegParams();
  
  /// <summary>
  /// The six SetParamTrackBackground entry points differ only in how many trailing arguments they
  /// send. __SWIG_0 takes the handle plus five values (bool, double, double, int, int), and each
  /// later suffix drops the last one, down to __SWIG_5 with the handle alone. A caller picks the
  /// entry whose arity matches the values it has: for example, (h, true, 0.5) fits __SWIG_3.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackBackground__SWIG_0")]
  public static extern void tellalorVidRegParams_SetParamTrackBackground__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, double jarg3, double jarg4, int jarg5, int jarg6);
  
  /// <summary>
  /// The bool parameter uses default DllImport marshaling, a 4-byte integer where true becomes 1
  /// and false becomes 0. The native export must therefore take a 4-byte boolean type at this
  /// position, not a 1-byte one.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackBackground__SWIG_1")]
  public static extern void tellalorVidRegParams_SetParamTrackBackground__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, double jarg3, double jarg4, int jarg5);
  
  /// <summary>
  /// Both doubles are 8-byte values passed in the order shown. Swapping jarg3 and jarg4 at a call
  /// site still compiles because their types match, so argument order has to be checked by
  /// position.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackBackground__SWIG_2")]
  public static extern void tellalorVidRegParams_SetParamTrackBackground__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, double jarg3, double jarg4);
  
  /// <summary>
  /// Only the bool and the first double follow the handle here. The other three values that
  /// __SWIG_0 carries are not sent at all.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackBackground__SWIG_3")]
  public static extern void tellalorVidRegParams_SetParamTrackBackground__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, double jarg3);
  
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackBackground__SWIG_4")]
  public static extern void tellalorVidRegParams_SetParamTrackBackground__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);
  
  /// <summary>
  /// The handle-only form passes nothing but the pointer, so every value the longer forms could set
  /// is left to the native entry itself.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackBackground__SWIG_5")]
  public static extern void tellalorVidRegParams_SetParamTrackBackground__SWIG_5(global::System.Runtime.InteropServices.HandleRef jarg1);
  
  /// <summary>
  /// SetParamTrackMotion repeats the six-step arity ladder of the background family but opens with
  /// an int instead of a bool: (int, double, double, int, int) at __SWIG_0, down to the bare handle
  /// at __SWIG_5. Because the first value's type differs, a background call cannot be turned into a
  /// motion call by changing only the method name.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackMotion__SWIG_0")]
  public static extern void tellalorVidRegParams_SetParamTrackMotion__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3, double jarg4, int jarg5, int jarg6);
  
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackMotion__SWIG_1")]
  public static extern void tellalorVidRegParams_SetParamTrackMotion__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3, double jarg4, int jarg5);
  
  /// <summary>
  /// Each variant has its own method name, so C# overload resolution never chooses between them. A
  /// caller with (h, 2, 0.25, 4.0) must name this __SWIG_2 method explicitly to send exactly those
  /// three values.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackMotion__SWIG_2")]
  public static extern void tellalorVidRegParams_SetParamTrackMotion__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3, double jarg4);
  
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackMotion__SWIG_3")]
  public static extern void tellalorVidRegParams_SetParamTrackMotion__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3);
  
  /// <summary>
  /// Only the leading int follows the handle. Any double the caller holds is not forwarded by this
  /// form.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackMotion__SWIG_4")]
  public static extern void tellalorVidRegParams_SetParamTrackMotion__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackMotion__SWIG_5")]
  public static extern void tellalorVidRegParams_SetParamTrackMotion__SWIG_5(global::System.Runtime.InteropServices.HandleRef jarg1);
  
  /// <summary>
  /// SetParamTrackMotion2 extends the motion signature by one more trailing int, giving seven entry
  /// points. __SWIG_0 takes (int, double, double, int, int, int) and __SWIG_6 takes the handle
  /// alone. __SWIG_k sends 6 − k values after the handle, so __SWIG_3 sends three: int, double,
  /// double.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackMotion2__SWIG_0")]
  public static extern void tellalorVidRegParams_SetParamTrackMotion2__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3, double jarg4, int jarg5, int jarg6, int jarg7);
  
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackMotion2__SWIG_1")]
  public static extern void tellalorVidRegParams_SetParamTrackMotion2__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3, double jarg4, int jarg5, int jarg6);
  
  /// <summary>
  /// Four values: the int, both doubles, and the first of the three trailing ints.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackMotion2__SWIG_2")]
  public static extern void tellalorVidRegParams_SetParamTrackMotion2__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3, double jarg4, int jarg5);
  
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackMotion2__SWIG_3")]
  public static extern void tellalorVidRegParams_SetParamTrackMotion2__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3, double jarg4);
  
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackMotion2__SWIG_4")]
  public static extern void tellalorVidRegParams_SetParamTrackMotion2__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3);
  
  /// <summary>
  /// Only the leading int is sent, the same shape as SetParamTrackMotion__SWIG_4 and
  /// SetParamTrackFlow__SWIG_7. The exported name alone decides which native setter runs.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackMotion2__SWIG_5")]
  public static extern void tellalorVidRegParams_SetParamTrackMotion2__SWIG_5(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  
  /// <summary>
  /// The handle alone is sent. This is the shortest of the seven Motion2 forms.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackMotion2__SWIG_6")]
  public static extern void tellalorVidRegParams_SetParamTrackMotion2__SWIG_6(global::System.Runtime.InteropServices.HandleRef jarg1);
  
  /// <summary>
  /// SetParamTrackFlow is the widest family here. __SWIG_0 sends eight values (int, double, double,
  /// int, int, int, int, float), and its nine entry points step down to the bare handle at
  /// __SWIG_8. The final float is 4 bytes, unlike the doubles at positions three and four, so a
  /// literal like 0.5 must be written 0.5f to compile against this parameter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackFlow__SWIG_0")]
  public static extern void tellalorVidRegParams_SetParamTrackFlow__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3, double jarg4, int jarg5, int jarg6, int jarg7, int jarg8, float jarg9);
  
  /// <summary>
  /// Dropping the float leaves seven values, all int or double. This is the widest Flow variant
  /// that takes no float.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackFlow__SWIG_1")]
  public static extern void tellalorVidRegParams_SetParamTrackFlow__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3, double jarg4, int jarg5, int jarg6, int jarg7, int jarg8);
  
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackFlow__SWIG_2")]
  public static extern void tellalorVidRegParams_SetParamTrackFlow__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3, double jarg4, int jarg5, int jarg6, int jarg7);
  
  /// <summary>
  /// Five values: int, double, double, int, int. These are the first five positions of __SWIG_0, in
  /// the same order.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackFlow__SWIG_3")]
  public static extern void tellalorVidRegParams_SetParamTrackFlow__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3, double jarg4, int jarg5, int jarg6);
  
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackFlow__SWIG_4")]
  public static extern void tellalorVidRegParams_SetParamTrackFlow__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3, double jarg4, int jarg5);
  
  /// <summary>
  /// __SWIG_5 sends (int, double, double), the same shape as SetParamTrackMotion__SWIG_2 and
  /// SetParamTrackMotion2__SWIG_3. The name, not the argument list, identifies the target.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackFlow__SWIG_5")]
  public static extern void tellalorVidRegParams_SetParamTrackFlow__SWIG_5(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3, double jarg4);
  
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackFlow__SWIG_6")]
  public static extern void tellalorVidRegParams_SetParamTrackFlow__SWIG_6(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3);
  
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackFlow__SWIG_7")]
  public static extern void tellalorVidRegParams_SetParamTrackFlow__SWIG_7(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  
  /// <summary>
  /// The ninth and last Flow form passes only the pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamTrackFlow__SWIG_8")]
  public static extern void tellalorVidRegParams_SetParamTrackFlow__SWIG_8(global::System.Runtime.InteropServices.HandleRef jarg1);
  
  /// <summary>
  /// Unlike the families above, SetParamIdx, SetParamDebug and SetParamMode each have a single
  /// entry point with exactly one value after the handle. There is no shorter form to fall back to.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamIdx")]
  public static extern void tellalorVidRegParams_SetParamIdx(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  
  /// <summary>
  /// The debug flag crosses as a 4-byte integer, 1 for true and 0 for false, under the same default
  /// bool marshaling as the background setters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamDebug")]
  public static extern void tellalorVidRegParams_SetParamDebug(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);
  
  /// <summary>
  /// The mode is a plain int with no check on this side of the boundary. Any value, negatives
  /// included, reaches the native export exactly as given.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidRegParams_SetParamMode")]
  public static extern void tellalorVidRegParams_SetParamMode(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  
  /// <summary>
  /// Releases the native params object behind jarg1. The HandleRef keeps its owner alive only for
  /// this call and does not clear the stored address. Afterwards the same IntPtr still holds the
  /// old address, and any getter or setter given it would reach released memory.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_delete_tellalorVidRegParams")]
  public static extern void delete_tellalorVidRegParams(global::System.Runtime.InteropServices.HandleRef jarg1);
  
  /// <summary>
  /// The activated-region getters read three ints (SequenceIdx, RegionIdx and Dir) with one native
  /// call per field. Reading all three means three separate transitions into the library.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidActivatedRegion_SequenceIdx_get")]
  public static extern int tellalorVidActivatedRegion_SequenceIdx_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidActivatedRegion_RegionIdx_get")]
  public static extern int tellalorVidActivatedRegion_RegionIdx_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorVidActivatedRegion_Dir_get")]
  public static extern int tellalorVidActivatedRegion_Dir_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  
  /// <summary>
  /// The four region constructors step down from three ints (__SWIG_0) through two and one to none
  /// (__SWIG_3). They take no HandleRef because no native object exists yet, and each returns the
  /// new object's pointer as a bare IntPtr.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_new_tellalorVidActivatedRegion__SWIG_0")]
  public static extern global::System.IntPtr new_tellalorVidActivatedRegion__SWIG_0(int jarg1, int jarg2, int jarg3);
  
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_new_tellalorVidActivatedRegion__SWIG_1")]
  public static extern global::System.IntPtr new_tellalorVidActivatedRegion__SWIG_1(int jarg1, int jarg2);
  
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_new_tellalorVidActivatedRegion__SWIG_2")]
  public static extern global::System.IntPtr new_tellalorVidActivatedRegion__SWIG_2(int jarg1);
  
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_new_tellalorVidActivatedRegion__SWIG_3")]
  public static extern global::System.IntPtr new_tellalorVidActivatedRegion__SWIG_3();
  
  /// <summary>
  /// Release entry for a region object, taking the pointer one of the four constructors returned.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_delete_tellalorVidActivatedRegion")]
  public static extern void delete_tellalorVidActivatedRegion(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The face-result getters split by return type. ID and Size come back as int values, while Pos
  /// and Pos3D come back as IntPtr, a native address that the caller has to wrap in some managed
  /// type before use.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFaceResult_ID_get")]
  public static extern int tellalorFaceResult_ID_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The returned IntPtr carries no owner. Nothing in this call keeps the object at jarg1 alive
  /// once it returns, so the address is only usable while that object is kept alive by other means.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFaceResult_Pos_get")]
  public static extern global::System.IntPtr tellalorFaceResult_Pos_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFaceResult_Pos3D_get")]
  public static extern global::System.IntPtr tellalorFaceResult_Pos3D_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFaceResult_Size_get")]
  public static extern int tellalorFaceResult_Size_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// new_tellalorFaceResult has two forms: __SWIG_0 with no arguments, and __SWIG_1 taking (int,
  /// HandleRef, int). The middle argument passes a pointer to an existing native object in the same
  /// wrapped form the getters use.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_new_tellalorFaceResult__SWIG_0")]
  public static extern global::System.IntPtr new_tellalorFaceResult__SWIG_0();

  /// <summary>
  /// The HandleRef jarg2 keeps its owner reachable only for the length of this constructor call.
  /// Whatever the native constructor does with that pointer afterwards is not covered by it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_new_tellalorFaceResult__SWIG_1")]
  public static extern global::System.IntPtr new_tellalorFaceResult__SWIG_1(int jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_delete_tellalorFaceResult")]
  public static extern void delete_tellalorFaceResult(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns an IntPtr for the Results member of the object at jarg1. The type it points to is
  /// fixed by the native side, not by this declaration.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFaceResults_Results_get")]
  public static extern global::System.IntPtr tellalorFaceResults_Results_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_new_tellalorFaceResults")]
  public static extern global::System.IntPtr new_tellalorFaceResults();

  /// <summary>
  /// Release entry for the results object created by new_tellalorFaceResults.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_delete_tellalorFaceResults")]
  public static extern void delete_tellalorFaceResults(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The face-params getters return three ints (MinObjectSize, MaxObjectSize, MinNeighbours) and
  /// then two floats (ScaleFactor, SkinAdjust). This int, int, int, float, float sequence is the
  /// same type sequence SetParams__SWIG_0 takes below.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFaceParams_MinObjectSize_get")]
  public static extern int tellalorFaceParams_MinObjectSize_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFaceParams_MaxObjectSize_get")]
  public static extern int tellalorFaceParams_MaxObjectSize_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFaceParams_MinNeighbours_get")]
  public static extern int tellalorFaceParams_MinNeighbours_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a 4-byte float. Widening it to double on the managed side is exact, but narrowing a
  /// double back to float for a setter may round.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFaceParams_ScaleFactor_get")]
  public static extern float tellalorFaceParams_ScaleFactor_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFaceParams_SkinAdjust_get")]
  public static extern float tellalorFaceParams_SkinAdjust_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_new_tellalorFaceParams")]
  public static extern global::System.IntPtr new_tellalorFaceParams();

  /// <summary>
  /// SetParams has six entry points. __SWIG_0 sends all five values, and each following suffix
  /// drops the last one, so __SWIG_2 sends only the three ints and __SWIG_5 only the handle. To
  /// pass (24, 200, 3) with no floats, call __SWIG_2.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFaceParams_SetParams__SWIG_0")]
  public static extern void tellalorFaceParams_SetParams__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, float jarg5, float jarg6);

  /// <summary>
  /// Four values: the three ints and the first float. The second float position is not sent.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFaceParams_SetParams__SWIG_1")]
  public static extern void tellalorFaceParams_SetParams__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4, float jarg5);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFaceParams_SetParams__SWIG_2")]
  public static extern void tellalorFaceParams_SetParams__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFaceParams_SetParams__SWIG_3")]
  public static extern void tellalorFaceParams_SetParams__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFaceParams_SetParams__SWIG_4")]
  public static extern void tellalorFaceParams_SetParams__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// The handle alone is sent, and none of the five values reaches the native setter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFaceParams_SetParams__SWIG_5")]
  public static extern void tellalorFaceParams_SetParams__SWIG_5(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Release entry for the params object created by new_tellalorFaceParams.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_delete_tellalorFaceParams")]
  public static extern void delete_tellalorFaceParams(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Found comes back as bool under default return marshaling. The native 4-byte result is read as
  /// an integer and any nonzero value becomes true, so the native function must return a full
  /// 4-byte type here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFace3DResult_Found_get")]
  public static extern bool tellalorFace3DResult_Found_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// T, Pos, Rot, FacePts and Face3DPts each return a bare IntPtr. The pointer carries no length,
  /// so it does not tell how many elements lie behind it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFace3DResult_T_get")]
  public static extern global::System.IntPtr tellalorFace3DResult_T_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFace3DResult_Pos_get")]
  public static extern global::System.IntPtr tellalorFace3DResult_Pos_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFace3DResult_Rot_get")]
  public static extern global::System.IntPtr tellalorFace3DResult_Rot_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFace3DResult_FacePts_get")]
  public static extern global::System.IntPtr tellalorFace3DResult_FacePts_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_tellalorFace3DResult_Face3DPts_get")]
  public static extern global::System.IntPtr tellalorFace3DResult_Face3DPts_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes no arguments and returns the new 3D result's pointer. Its release entry is
  /// delete_tellalorFace3DResult.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_new_tellalorFace3DResult")]
  public static extern global::System.IntPtr new_tellalorFace3DResult();

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_delete_tellalorFace3DResult")]
  public static extern void delete_tellalorFace3DResult(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The vecInt bindings expose list-style operations on a native int sequence: clear, append, size
  /// and capacity queries, reserve, indexed get and set, range operations, insert, remove, search
  /// and reverse. Every one except the constructors and vecInt_Repeat takes the target sequence's
  /// pointer as jarg1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_Clear")]
  public static extern void vecInt_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Appends one int passed by value as 4 bytes. The managed caller keeps no reference into the
  /// native storage.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_Add")]
  public static extern void vecInt_Add(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// size and capacity come back as uint, but index and count arguments elsewhere are int. A size
  /// has to be cast before use as an int loop bound: 5u becomes 5, and only values above
  /// int.MaxValue would not fit.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_size")]
  public static extern uint vecInt_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_capacity")]
  public static extern uint vecInt_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// reserve takes its count as uint, so a negative int cannot be passed without an explicit cast.
  /// Such a cast turns −1 into 4294967295.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_reserve")]
  public static extern void vecInt_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// vecInt has three constructors: __SWIG_0 with no arguments, __SWIG_1 taking another vecInt's
  /// HandleRef, and __SWIG_2 taking a single int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_new_vecInt__SWIG_0")]
  public static extern global::System.IntPtr new_vecInt__SWIG_0();

  /// <summary>
  /// The source HandleRef keeps the other vecInt's owner alive while the native constructor reads
  /// it. The return is a bare IntPtr with no owner attached.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_new_vecInt__SWIG_1")]
  public static extern global::System.IntPtr new_vecInt__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_new_vecInt__SWIG_2")]
  public static extern global::System.IntPtr new_vecInt__SWIG_2(int jarg1);

  /// <summary>
  /// getitemcopy and getitem both return a plain int by value across the boundary, so their managed
  /// results look the same. Any difference between them lies in the native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_getitemcopy")]
  public static extern int vecInt_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_getitem")]
  public static extern int vecInt_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// setitem takes (pointer, index, value) in that order. Since index and value are both int,
  /// swapping them still compiles: setitem(h, 2, 7) targets index 2 with value 7, while setitem(h,
  /// 7, 2) targets index 7.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_setitem")]
  public static extern void vecInt_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// AddRange takes a second vecInt pointer as jarg2. Both pointers travel as HandleRefs, so both
  /// owners stay reachable until the call returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_AddRange")]
  public static extern void vecInt_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// GetRange takes (pointer, int, int) and returns an IntPtr, instead of writing into a vecInt
  /// passed in by the caller.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_GetRange")]
  public static extern global::System.IntPtr vecInt_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Insert has the same all-int shape as setitem, (pointer, int, int). Position and value are told
  /// apart only by argument order.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_Insert")]
  public static extern void vecInt_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// InsertRange takes the target pointer, an int position, and a source vecInt pointer. The source
  /// is wrapped in its own HandleRef for the length of the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_InsertRange")]
  public static extern void vecInt_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_RemoveAt")]
  public static extern void vecInt_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// RemoveRange takes two ints after the pointer, while RemoveAt takes one. Calling the wrong one
  /// with a single int fails to compile rather than misbehaving.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_RemoveRange")]
  public static extern void vecInt_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Repeat takes no target pointer. Across vecInt_Repeat(int, int), vecBool_Repeat(bool, int) and
  /// vecUChar_Repeat(byte, int), the first parameter has the element type and the second is always
  /// int. For vecInt that makes the two parameters indistinguishable by type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_Repeat")]
  public static extern global::System.IntPtr vecInt_Repeat(int jarg1, int jarg2);

  /// <summary>
  /// Reverse has two forms: the handle only (__SWIG_0), and the handle plus two ints (__SWIG_1).
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_Reverse__SWIG_0")]
  public static extern void vecInt_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_Reverse__SWIG_1")]
  public static extern void vecInt_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// SetRange takes (pointer, int, source pointer). The source sequence is passed as a HandleRef,
  /// not as a managed array.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_SetRange")]
  public static extern void vecInt_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// Contains returns bool through the default 4-byte integer marshaling, where any nonzero native
  /// result reads as true.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_Contains")]
  public static extern bool vecInt_Contains(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// The value to search for is an int, the same type as an index. IndexOf(h, 0) therefore looks
  /// for the element 0, not position 0.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_IndexOf")]
  public static extern int vecInt_IndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_LastIndexOf")]
  public static extern int vecInt_LastIndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Remove returns bool while RemoveAt returns void, so only the value-based removal reports an
  /// outcome to the caller.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecInt_Remove")]
  public static extern bool vecInt_Remove(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Release entry for any vecInt pointer, whether it came from a constructor, GetRange or Repeat.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_delete_vecInt")]
  public static extern void delete_vecInt(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// vecBool mirrors vecInt entry for entry, with bool in place of int for element values while
  /// indexes and counts stay int. Every bool element crosses as a 4-byte integer, whatever storage
  /// the native sequence uses.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_Clear")]
  public static extern void vecBool_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Appends one bool, sent as 1 for true or 0 for false.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_Add")]
  public static extern void vecBool_Add(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_size")]
  public static extern uint vecBool_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_capacity")]
  public static extern uint vecBool_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_reserve")]
  public static extern void vecBool_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_new_vecBool__SWIG_0")]
  public static extern global::System.IntPtr new_vecBool__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_new_vecBool__SWIG_1")]
  public static extern global::System.IntPtr new_vecBool__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// new_vecBool__SWIG_2 takes an int, not a bool, so this constructor cannot be reached by passing
  /// true or false.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_new_vecBool__SWIG_2")]
  public static extern global::System.IntPtr new_vecBool__SWIG_2(int jarg1);

  /// <summary>
  /// Returns one bool element. Default return marshaling reads any nonzero native value as true.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_getitemcopy")]
  public static extern bool vecBool_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_getitem")]
  public static extern bool vecBool_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// setitem here takes (pointer, int, bool). Unlike vecInt, index and value have different types,
  /// so swapping them fails to compile.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_setitem")]
  public static extern void vecBool_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, bool jarg3);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_AddRange")]
  public static extern void vecBool_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_GetRange")]
  public static extern global::System.IntPtr vecBool_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_Insert")]
  public static extern void vecBool_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, bool jarg3);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_InsertRange")]
  public static extern void vecBool_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_RemoveAt")]
  public static extern void vecBool_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_RemoveRange")]
  public static extern void vecBool_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Repeat(bool, int) has distinct parameter types, so value and count cannot be swapped by
  /// mistake as they can in vecInt_Repeat.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_Repeat")]
  public static extern global::System.IntPtr vecBool_Repeat(bool jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_Reverse__SWIG_0")]
  public static extern void vecBool_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_Reverse__SWIG_1")]
  public static extern void vecBool_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_SetRange")]
  public static extern void vecBool_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// Contains takes a bool and returns a bool, both marshaled as 4-byte integers.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_Contains")]
  public static extern bool vecBool_Contains(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  /// <summary>
  /// IndexOf searches by a bool value and returns an int position computed natively.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_IndexOf")]
  public static extern int vecBool_IndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_LastIndexOf")]
  public static extern int vecBool_LastIndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Value-based removal for vecBool. It returns bool, like vecInt_Remove.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecBool_Remove")]
  public static extern bool vecBool_Remove(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Release entry for vecBool pointers from the constructors, GetRange or Repeat.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_delete_vecBool")]
  public static extern void delete_vecBool(global::System.Runtime.InteropServices.HandleRef jarg1);


  /// <summary>
  /// vecUChar follows the same pattern with byte elements, an unsigned 8-bit value from 0 to 255.
  /// Indexes and counts stay int, as in the other two sequences.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecUChar_Clear")]
  public static extern void vecUChar_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Add takes a byte. A constant such as 200 converts implicitly because it is in range, while a
  /// constant 300 fails to compile.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecUChar_Add")]
  public static extern void vecUChar_Add(global::System.Runtime.InteropServices.HandleRef jarg1, byte jarg2);

  /// <summary>
  /// The size comes back as uint, like the other two sequence types.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecUChar_size")]
  public static extern uint vecUChar_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecUChar_capacity")]
  public static extern uint vecUChar_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecUChar_reserve")]
  public static extern void vecUChar_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// The three vecUChar constructors follow the vecInt layout: no arguments, another vecUChar's
  /// HandleRef, or a single int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_new_vecUChar__SWIG_0")]
  public static extern global::System.IntPtr new_vecUChar__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_new_vecUChar__SWIG_1")]
  public static extern global::System.IntPtr new_vecUChar__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_new_vecUChar__SWIG_2")]
  public static extern global::System.IntPtr new_vecUChar__SWIG_2(int jarg1);

  /// <summary>
  /// Returns a byte, which widens to int without sign extension: 255 stays 255, never −1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecUChar_getitemcopy")]
  public static extern byte vecUChar_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecUChar_getitem")]
  public static extern byte vecUChar_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// setitem takes (pointer, int index, byte value). The distinct types stop index and value from
  /// being swapped unnoticed, unless an int value is passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecUChar_setitem")]
  public static extern void vecUChar_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, byte jarg3);

  /// <summary>
  /// AddRange takes a second vecUChar pointer. Both owners stay reachable through their HandleRefs
  /// for the duration of the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecUChar_AddRange")]
  public static extern void vecUChar_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// GetRange returns a bare IntPtr, matching the vecInt and vecBool range getters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecUChar_GetRange")]
  public static extern global::System.IntPtr vecUChar_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Insert takes (pointer, int position, byte value).
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecUChar_Insert")]
  public static extern void vecUChar_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, byte jarg3);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecUChar_InsertRange")]
  public static extern void vecUChar_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecUChar_RemoveAt")]
  public static extern void vecUChar_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecUChar_RemoveRange")]
  public static extern void vecUChar_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Repeat takes (byte, int). A non-constant int cast with (byte) in an unchecked context keeps
  /// only the low 8 bits, so 256 becomes 0 and 300 becomes 44 before the call is made.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecUChar_Repeat")]
  public static extern global::System.IntPtr vecUChar_Repeat(byte jarg1, int jarg2);

  /// <summary>
  /// Whole-sequence Reverse for vecUChar, taking only the target pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("milpc", EntryPoint="CSharp_vecUChar_Reverse__SWIG_0")]
  public static extern void vecUChar_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);
}
