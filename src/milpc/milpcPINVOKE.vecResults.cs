/*
 * Provides static pass-through entry points for native vector containers, from vecFaceResults
 * through vecRecognitionMarker, covering element access, range edits, sizing, construction and
 * deletion. Every method takes its arguments, hands them unchanged to the CSharp_ function of the
 * same name, and returns that function's result untouched. Containers and elements travel as
 * HandleRef values, and new containers, ranges and items come back as raw IntPtr values. The class
 * keeps no state of its own, so calls on different containers don't affect each other, and the
 * only required order is that a handle is used between its creation and its delete_ call.
 */
using System;
using System.Runtime.InteropServices;

internal partial class milpcPINVOKE {
  /// <summary>
  /// Returns the pointer from CSharp_vecFaceResults_getitem as-is; the index is not range-checked
  /// here, so a value like -1 or the current count reaches the native side unchanged.
  /// </summary>
  public static IntPtr vecFaceResults_getitem(HandleRef jarg1, int jarg2) {
    return CSharp_vecFaceResults_getitem(jarg1, jarg2);
  }

  /// <summary>
  /// jarg3 wraps the element being stored at index jarg2; being a HandleRef, it keeps that
  /// element's managed wrapper from being collected until the native call returns.
  /// </summary>
  public static void vecFaceResults_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecFaceResults_setitem(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// Both arguments are container handles; jarg2 is the source whose items go onto jarg1, and
  /// nothing here stops the two from being the same handle.
  /// </summary>
  public static void vecFaceResults_AddRange(HandleRef jarg1, HandleRef jarg2) {
    CSharp_vecFaceResults_AddRange(jarg1, jarg2);
  }

  /// <summary>
  /// The two ints go through in order, so GetRange(h, 2, 3) calls CSharp_vecFaceResults_GetRange(h,
  /// 2, 3); the returned IntPtr is not wrapped here, so the caller decides its lifetime.
  /// </summary>
  public static IntPtr vecFaceResults_GetRange(HandleRef jarg1, int jarg2, int jarg3) {
    return CSharp_vecFaceResults_GetRange(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// Unlike setitem, this takes its position before the element handle in the same slot order,
  /// index then item, which the native call relies on since all three values are passed
  /// positionally.
  /// </summary>
  public static void vecFaceResults_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecFaceResults_Insert(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// Same shape as Insert, but jarg3 is a whole container handle rather than a single element.
  /// </summary>
  public static void vecFaceResults_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecFaceResults_InsertRange(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// Only an int index goes across; any bounds handling is left entirely to
  /// CSharp_vecFaceResults_RemoveAt.
  /// </summary>
  public static void vecFaceResults_RemoveAt(HandleRef jarg1, int jarg2) {
    CSharp_vecFaceResults_RemoveAt(jarg1, jarg2);
  }

  /// <summary>
  /// Two ints follow the handle, so RemoveRange(h, 1, 4) forwards 1 then 4; swapping them here
  /// would change which native parameter each value lands in.
  /// </summary>
  public static void vecFaceResults_RemoveRange(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_vecFaceResults_RemoveRange(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// Unlike the other range methods, this one returns an IntPtr, and it does nothing with it, so
  /// wrapping and later release are up to the caller.
  /// </summary>
  public static IntPtr vecFaceResults_Repeat(HandleRef jarg1, int jarg2) {
    return CSharp_vecFaceResults_Repeat(jarg1, jarg2);
  }

  /// <summary>
  /// The __SWIG_0 and __SWIG_1 suffixes separate two overloads sharing the Reverse name; this one
  /// takes only the container handle.
  /// </summary>
  public static void vecFaceResults_Reverse__SWIG_0(HandleRef jarg1) {
    CSharp_vecFaceResults_Reverse__SWIG_0(jarg1);
  }

  /// <summary>
  /// The range overload of Reverse, taking two ints after the handle and passing them straight
  /// through in the same order.
  /// </summary>
  public static void vecFaceResults_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_vecFaceResults_Reverse__SWIG_1(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// Index comes first, then the handle of the container supplying the replacement items.
  /// </summary>
  public static void vecFaceResults_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecFaceResults_SetRange(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// After this forward, the native object behind jarg1 is handed to CSharp_delete_vecFaceResults;
  /// this method keeps no record of it, so nothing here stops the same handle from being passed
  /// again.
  /// </summary>
  public static void delete_vecFaceResults(HandleRef jarg1) {
    CSharp_delete_vecFaceResults(jarg1);
  }

  /// <summary>
  /// vecPt2DArr starts the full set of methods that vecFaceResults also uses, beginning with Clear,
  /// which forwards only the container handle.
  /// </summary>
  public static void vecPt2DArr_Clear(HandleRef jarg1) {
    CSharp_vecPt2DArr_Clear(jarg1);
  }

  /// <summary>
  /// Appends a single element handle; compare AddRange, where jarg2 is a container instead.
  /// </summary>
  public static void vecPt2DArr_Add(HandleRef jarg1, HandleRef jarg2) {
    CSharp_vecPt2DArr_Add(jarg1, jarg2);
  }

  /// <summary>
  /// The count comes back as uint, while every index parameter in this file is int, so callers cast
  /// between them; a count above 2147483647 becomes negative under an unchecked cast to int.
  /// </summary>
  public static uint vecPt2DArr_size(HandleRef jarg1) {
    return CSharp_vecPt2DArr_size(jarg1);
  }

  /// <summary>
  /// Forwards the same way as size and also returns uint, so the same int-cast caution applies.
  /// </summary>
  public static uint vecPt2DArr_capacity(HandleRef jarg1) {
    return CSharp_vecPt2DArr_capacity(jarg1);
  }

  /// <summary>
  /// The requested capacity is a uint, so an int argument needs a cast; an unchecked cast of -1
  /// gives 4294967295, which is forwarded as-is.
  /// </summary>
  public static void vecPt2DArr_reserve(HandleRef jarg1, uint jarg2) {
    CSharp_vecPt2DArr_reserve(jarg1, jarg2);
  }

  /// <summary>
  /// The three constructor entry points differ by argument: none here, a HandleRef in __SWIG_1 and
  /// an int in __SWIG_2, and each returns the new native pointer as a bare IntPtr.
  /// </summary>
  public static IntPtr new_vecPt2DArr__SWIG_0() {
    return CSharp_new_vecPt2DArr__SWIG_0();
  }

  /// <summary>
  /// jarg1 is a handle to an existing container passed to CSharp_new_vecPt2DArr__SWIG_1; the result
  /// is a separate IntPtr that the caller must wrap.
  /// </summary>
  public static IntPtr new_vecPt2DArr__SWIG_1(HandleRef jarg1) {
    return CSharp_new_vecPt2DArr__SWIG_1(jarg1);
  }

  /// <summary>
  /// The int goes through unchecked, so a negative value reaches CSharp_new_vecPt2DArr__SWIG_2
  /// as-is.
  /// </summary>
  public static IntPtr new_vecPt2DArr__SWIG_2(int jarg1) {
    return CSharp_new_vecPt2DArr__SWIG_2(jarg1);
  }

  /// <summary>
  /// Has the same signature as getitem and differs only in which CSharp_ function it calls; the
  /// pointer it returns is handed back without being wrapped here.
  /// </summary>
  public static IntPtr vecPt2DArr_getitemcopy(HandleRef jarg1, int jarg2) {
    return CSharp_vecPt2DArr_getitemcopy(jarg1, jarg2);
  }

  /// <summary>
  /// Index access with the same unchecked int as getitemcopy.
  /// </summary>
  public static IntPtr vecPt2DArr_getitem(HandleRef jarg1, int jarg2) {
    return CSharp_vecPt2DArr_getitem(jarg1, jarg2);
  }

  public static void vecPt2DArr_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecPt2DArr_setitem(jarg1, jarg2, jarg3);
  }

  public static void vecPt2DArr_AddRange(HandleRef jarg1, HandleRef jarg2) {
    CSharp_vecPt2DArr_AddRange(jarg1, jarg2);
  }

  /// <summary>
  /// Like the vecFaceResults version, the two ints are forwarded in their given order and the
  /// IntPtr result is returned without wrapping.
  /// </summary>
  public static IntPtr vecPt2DArr_GetRange(HandleRef jarg1, int jarg2, int jarg3) {
    return CSharp_vecPt2DArr_GetRange(jarg1, jarg2, jarg3);
  }

  public static void vecPt2DArr_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecPt2DArr_Insert(jarg1, jarg2, jarg3);
  }

  public static void vecPt2DArr_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecPt2DArr_InsertRange(jarg1, jarg2, jarg3);
  }

  public static void vecPt2DArr_RemoveAt(HandleRef jarg1, int jarg2) {
    CSharp_vecPt2DArr_RemoveAt(jarg1, jarg2);
  }

  public static void vecPt2DArr_RemoveRange(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_vecPt2DArr_RemoveRange(jarg1, jarg2, jarg3);
  }

  public static IntPtr vecPt2DArr_Repeat(HandleRef jarg1, int jarg2) {
    return CSharp_vecPt2DArr_Repeat(jarg1, jarg2);
  }

  public static void vecPt2DArr_Reverse__SWIG_0(HandleRef jarg1) {
    CSharp_vecPt2DArr_Reverse__SWIG_0(jarg1);
  }

  public static void vecPt2DArr_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_vecPt2DArr_Reverse__SWIG_1(jarg1, jarg2, jarg3);
  }

  public static void vecPt2DArr_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecPt2DArr_SetRange(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// Ends the vecPt2DArr family; a handle passed here should not be given to any other vecPt2DArr
  /// method afterwards, since this class cannot tell that it was deleted.
  /// </summary>
  public static void delete_vecPt2DArr(HandleRef jarg1) {
    CSharp_delete_vecPt2DArr(jarg1);
  }

  /// <summary>
  /// vecPt2DArrs repeats the same method set with its own CSharp_vecPt2DArrs_ functions; handles
  /// from the vecPt2DArr family and this one are both HandleRef, so the compiler cannot catch a
  /// handle passed to the wrong family.
  /// </summary>
  public static void vecPt2DArrs_Clear(HandleRef jarg1) {
    CSharp_vecPt2DArrs_Clear(jarg1);
  }

  public static void vecPt2DArrs_Add(HandleRef jarg1, HandleRef jarg2) {
    CSharp_vecPt2DArrs_Add(jarg1, jarg2);
  }

  /// <summary>
  /// As with every size method here, the result is uint.
  /// </summary>
  public static uint vecPt2DArrs_size(HandleRef jarg1) {
    return CSharp_vecPt2DArrs_size(jarg1);
  }

  public static uint vecPt2DArrs_capacity(HandleRef jarg1) {
    return CSharp_vecPt2DArrs_capacity(jarg1);
  }

  public static void vecPt2DArrs_reserve(HandleRef jarg1, uint jarg2) {
    CSharp_vecPt2DArrs_reserve(jarg1, jarg2);
  }

  /// <summary>
  /// Parameterless constructor entry point for vecPt2DArrs, returning a bare IntPtr the caller must
  /// wrap.
  /// </summary>
  public static IntPtr new_vecPt2DArrs__SWIG_0() {
    return CSharp_new_vecPt2DArrs__SWIG_0();
  }

  public static IntPtr new_vecPt2DArrs__SWIG_1(HandleRef jarg1) {
    return CSharp_new_vecPt2DArrs__SWIG_1(jarg1);
  }

  public static IntPtr new_vecPt2DArrs__SWIG_2(int jarg1) {
    return CSharp_new_vecPt2DArrs__SWIG_2(jarg1);
  }

  public static IntPtr vecPt2DArrs_getitemcopy(HandleRef jarg1, int jarg2) {
    return CSharp_vecPt2DArrs_getitemcopy(jarg1, jarg2);
  }

  public static IntPtr vecPt2DArrs_getitem(HandleRef jarg1, int jarg2) {
    return CSharp_vecPt2DArrs_getitem(jarg1, jarg2);
  }

  public static void vecPt2DArrs_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecPt2DArrs_setitem(jarg1, jarg2, jarg3);
  }

  public static void vecPt2DArrs_AddRange(HandleRef jarg1, HandleRef jarg2) {
    CSharp_vecPt2DArrs_AddRange(jarg1, jarg2);
  }

  /// <summary>
  /// Same argument order and unwrapped IntPtr result as the other GetRange methods.
  /// </summary>
  public static IntPtr vecPt2DArrs_GetRange(HandleRef jarg1, int jarg2, int jarg3) {
    return CSharp_vecPt2DArrs_GetRange(jarg1, jarg2, jarg3);
  }

  public static void vecPt2DArrs_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecPt2DArrs_Insert(jarg1, jarg2, jarg3);
  }

  public static void vecPt2DArrs_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecPt2DArrs_InsertRange(jarg1, jarg2, jarg3);
  }

  public static void vecPt2DArrs_RemoveAt(HandleRef jarg1, int jarg2) {
    CSharp_vecPt2DArrs_RemoveAt(jarg1, jarg2);
  }

  public static void vecPt2DArrs_RemoveRange(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_vecPt2DArrs_RemoveRange(jarg1, jarg2, jarg3);
  }

  public static IntPtr vecPt2DArrs_Repeat(HandleRef jarg1, int jarg2) {
    return CSharp_vecPt2DArrs_Repeat(jarg1, jarg2);
  }

  public static void vecPt2DArrs_Reverse__SWIG_0(HandleRef jarg1) {
    CSharp_vecPt2DArrs_Reverse__SWIG_0(jarg1);
  }

  public static void vecPt2DArrs_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_vecPt2DArrs_Reverse__SWIG_1(jarg1, jarg2, jarg3);
  }

  public static void vecPt2DArrs_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecPt2DArrs_SetRange(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// Releases a vecPt2DArrs handle through CSharp_delete_vecPt2DArrs.
  /// </summary>
  public static void delete_vecPt2DArrs(HandleRef jarg1) {
    CSharp_delete_vecPt2DArrs(jarg1);
  }

  /// <summary>
  /// vecSize begins another full copy of the method set, each call forwarding to its matching
  /// CSharp_vecSize_ function.
  /// </summary>
  public static void vecSize_Clear(HandleRef jarg1) {
    CSharp_vecSize_Clear(jarg1);
  }

  public static void vecSize_Add(HandleRef jarg1, HandleRef jarg2) {
    CSharp_vecSize_Add(jarg1, jarg2);
  }

  public static uint vecSize_size(HandleRef jarg1) {
    return CSharp_vecSize_size(jarg1);
  }

  public static uint vecSize_capacity(HandleRef jarg1) {
    return CSharp_vecSize_capacity(jarg1);
  }

  /// <summary>
  /// Same uint capacity argument as the other reserve methods, so an int argument needs a cast
  /// before the call.
  /// </summary>
  public static void vecSize_reserve(HandleRef jarg1, uint jarg2) {
    CSharp_vecSize_reserve(jarg1, jarg2);
  }

  public static IntPtr new_vecSize__SWIG_0() {
    return CSharp_new_vecSize__SWIG_0();
  }

  public static IntPtr new_vecSize__SWIG_1(HandleRef jarg1) {
    return CSharp_new_vecSize__SWIG_1(jarg1);
  }

  /// <summary>
  /// Constructor taking an int, forwarded unchanged, as in the other families.
  /// </summary>
  public static IntPtr new_vecSize__SWIG_2(int jarg1) {
    return CSharp_new_vecSize__SWIG_2(jarg1);
  }

  public static IntPtr vecSize_getitemcopy(HandleRef jarg1, int jarg2) {
    return CSharp_vecSize_getitemcopy(jarg1, jarg2);
  }

  public static IntPtr vecSize_getitem(HandleRef jarg1, int jarg2) {
    return CSharp_vecSize_getitem(jarg1, jarg2);
  }

  public static void vecSize_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecSize_setitem(jarg1, jarg2, jarg3);
  }

  public static void vecSize_AddRange(HandleRef jarg1, HandleRef jarg2) {
    CSharp_vecSize_AddRange(jarg1, jarg2);
  }

  public static IntPtr vecSize_GetRange(HandleRef jarg1, int jarg2, int jarg3) {
    return CSharp_vecSize_GetRange(jarg1, jarg2, jarg3);
  }

  public static void vecSize_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecSize_Insert(jarg1, jarg2, jarg3);
  }

  public static void vecSize_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecSize_InsertRange(jarg1, jarg2, jarg3);
  }

  public static void vecSize_RemoveAt(HandleRef jarg1, int jarg2) {
    CSharp_vecSize_RemoveAt(jarg1, jarg2);
  }

  public static void vecSize_RemoveRange(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_vecSize_RemoveRange(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// Returns the forwarded IntPtr without wrapping, as every Repeat here does.
  /// </summary>
  public static IntPtr vecSize_Repeat(HandleRef jarg1, int jarg2) {
    return CSharp_vecSize_Repeat(jarg1, jarg2);
  }

  public static void vecSize_Reverse__SWIG_0(HandleRef jarg1) {
    CSharp_vecSize_Reverse__SWIG_0(jarg1);
  }

  public static void vecSize_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_vecSize_Reverse__SWIG_1(jarg1, jarg2, jarg3);
  }

  public static void vecSize_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecSize_SetRange(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// Releases a vecSize handle.
  /// </summary>
  public static void delete_vecSize(HandleRef jarg1) {
    CSharp_delete_vecSize(jarg1);
  }

  /// <summary>
  /// vecResult repeats the method set using its own CSharp_vecResult_ functions.
  /// </summary>
  public static void vecResult_Clear(HandleRef jarg1) {
    CSharp_vecResult_Clear(jarg1);
  }

  public static void vecResult_Add(HandleRef jarg1, HandleRef jarg2) {
    CSharp_vecResult_Add(jarg1, jarg2);
  }

  public static uint vecResult_size(HandleRef jarg1) {
    return CSharp_vecResult_size(jarg1);
  }

  public static uint vecResult_capacity(HandleRef jarg1) {
    return CSharp_vecResult_capacity(jarg1);
  }

  public static void vecResult_reserve(HandleRef jarg1, uint jarg2) {
    CSharp_vecResult_reserve(jarg1, jarg2);
  }

  public static IntPtr new_vecResult__SWIG_0() {
    return CSharp_new_vecResult__SWIG_0();
  }

  public static IntPtr new_vecResult__SWIG_1(HandleRef jarg1) {
    return CSharp_new_vecResult__SWIG_1(jarg1);
  }

  public static IntPtr new_vecResult__SWIG_2(int jarg1) {
    return CSharp_new_vecResult__SWIG_2(jarg1);
  }

  /// <summary>
  /// Same signature as vecResult_getitem; the two differ only in which native function they call.
  /// </summary>
  public static IntPtr vecResult_getitemcopy(HandleRef jarg1, int jarg2) {
    return CSharp_vecResult_getitemcopy(jarg1, jarg2);
  }

  public static IntPtr vecResult_getitem(HandleRef jarg1, int jarg2) {
    return CSharp_vecResult_getitem(jarg1, jarg2);
  }

  public static void vecResult_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecResult_setitem(jarg1, jarg2, jarg3);
  }

  public static void vecResult_AddRange(HandleRef jarg1, HandleRef jarg2) {
    CSharp_vecResult_AddRange(jarg1, jarg2);
  }

  public static IntPtr vecResult_GetRange(HandleRef jarg1, int jarg2, int jarg3) {
    return CSharp_vecResult_GetRange(jarg1, jarg2, jarg3);
  }

  public static void vecResult_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecResult_Insert(jarg1, jarg2, jarg3);
  }

  public static void vecResult_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecResult_InsertRange(jarg1, jarg2, jarg3);
  }

  public static void vecResult_RemoveAt(HandleRef jarg1, int jarg2) {
    CSharp_vecResult_RemoveAt(jarg1, jarg2);
  }

  public static void vecResult_RemoveRange(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_vecResult_RemoveRange(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// Same return handling as the other Repeat methods.
  /// </summary>
  public static IntPtr vecResult_Repeat(HandleRef jarg1, int jarg2) {
    return CSharp_vecResult_Repeat(jarg1, jarg2);
  }

  public static void vecResult_Reverse__SWIG_0(HandleRef jarg1) {
    CSharp_vecResult_Reverse__SWIG_0(jarg1);
  }

  public static void vecResult_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_vecResult_Reverse__SWIG_1(jarg1, jarg2, jarg3);
  }

  public static void vecResult_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecResult_SetRange(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// Releases a vecResult handle.
  /// </summary>
  public static void delete_vecResult(HandleRef jarg1) {
    CSharp_delete_vecResult(jarg1);
  }

  /// <summary>
  /// vecTransform follows the same layout as the families above, forwarding to its own
  /// CSharp_vecTransform_ functions.
  /// </summary>
  public static void vecTransform_Clear(HandleRef jarg1) {
    CSharp_vecTransform_Clear(jarg1);
  }

  public static void vecTransform_Add(HandleRef jarg1, HandleRef jarg2) {
    CSharp_vecTransform_Add(jarg1, jarg2);
  }

  public static uint vecTransform_size(HandleRef jarg1) {
    return CSharp_vecTransform_size(jarg1);
  }

  public static uint vecTransform_capacity(HandleRef jarg1) {
    return CSharp_vecTransform_capacity(jarg1);
  }

  public static void vecTransform_reserve(HandleRef jarg1, uint jarg2) {
    CSharp_vecTransform_reserve(jarg1, jarg2);
  }

  public static IntPtr new_vecTransform__SWIG_0() {
    return CSharp_new_vecTransform__SWIG_0();
  }

  public static IntPtr new_vecTransform__SWIG_1(HandleRef jarg1) {
    return CSharp_new_vecTransform__SWIG_1(jarg1);
  }

  public static IntPtr new_vecTransform__SWIG_2(int jarg1) {
    return CSharp_new_vecTransform__SWIG_2(jarg1);
  }

  public static IntPtr vecTransform_getitemcopy(HandleRef jarg1, int jarg2) {
    return CSharp_vecTransform_getitemcopy(jarg1, jarg2);
  }

  /// <summary>
  /// Forwards the handle and the unchecked int index, returning the IntPtr as given.
  /// </summary>
  public static IntPtr vecTransform_getitem(HandleRef jarg1, int jarg2) {
    return CSharp_vecTransform_getitem(jarg1, jarg2);
  }

  public static void vecTransform_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecTransform_setitem(jarg1, jarg2, jarg3);
  }

  public static void vecTransform_AddRange(HandleRef jarg1, HandleRef jarg2) {
    CSharp_vecTransform_AddRange(jarg1, jarg2);
  }

  public static IntPtr vecTransform_GetRange(HandleRef jarg1, int jarg2, int jarg3) {
    return CSharp_vecTransform_GetRange(jarg1, jarg2, jarg3);
  }

  public static void vecTransform_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecTransform_Insert(jarg1, jarg2, jarg3);
  }

  public static void vecTransform_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecTransform_InsertRange(jarg1, jarg2, jarg3);
  }

  public static void vecTransform_RemoveAt(HandleRef jarg1, int jarg2) {
    CSharp_vecTransform_RemoveAt(jarg1, jarg2);
  }

  public static void vecTransform_RemoveRange(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_vecTransform_RemoveRange(jarg1, jarg2, jarg3);
  }

  public static IntPtr vecTransform_Repeat(HandleRef jarg1, int jarg2) {
    return CSharp_vecTransform_Repeat(jarg1, jarg2);
  }

  public static void vecTransform_Reverse__SWIG_0(HandleRef jarg1) {
    CSharp_vecTransform_Reverse__SWIG_0(jarg1);
  }

  /// <summary>
  /// Range overload of Reverse with the same two-int order as the other families.
  /// </summary>
  public static void vecTransform_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_vecTransform_Reverse__SWIG_1(jarg1, jarg2, jarg3);
  }

  public static void vecTransform_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecTransform_SetRange(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// Releases a vecTransform handle.
  /// </summary>
  public static void delete_vecTransform(HandleRef jarg1) {
    CSharp_delete_vecTransform(jarg1);
  }

  /// <summary>
  /// vecNFTBootStrap follows the same pattern of methods.
  /// </summary>
  public static void vecNFTBootStrap_Clear(HandleRef jarg1) {
    CSharp_vecNFTBootStrap_Clear(jarg1);
  }

  public static void vecNFTBootStrap_Add(HandleRef jarg1, HandleRef jarg2) {
    CSharp_vecNFTBootStrap_Add(jarg1, jarg2);
  }

  public static uint vecNFTBootStrap_size(HandleRef jarg1) {
    return CSharp_vecNFTBootStrap_size(jarg1);
  }

  public static uint vecNFTBootStrap_capacity(HandleRef jarg1) {
    return CSharp_vecNFTBootStrap_capacity(jarg1);
  }

  public static void vecNFTBootStrap_reserve(HandleRef jarg1, uint jarg2) {
    CSharp_vecNFTBootStrap_reserve(jarg1, jarg2);
  }

  public static IntPtr new_vecNFTBootStrap__SWIG_0() {
    return CSharp_new_vecNFTBootStrap__SWIG_0();
  }

  public static IntPtr new_vecNFTBootStrap__SWIG_1(HandleRef jarg1) {
    return CSharp_new_vecNFTBootStrap__SWIG_1(jarg1);
  }

  /// <summary>
  /// Constructor entry point taking an int, forwarded unchanged.
  /// </summary>
  public static IntPtr new_vecNFTBootStrap__SWIG_2(int jarg1) {
    return CSharp_new_vecNFTBootStrap__SWIG_2(jarg1);
  }

  public static IntPtr vecNFTBootStrap_getitemcopy(HandleRef jarg1, int jarg2) {
    return CSharp_vecNFTBootStrap_getitemcopy(jarg1, jarg2);
  }

  public static IntPtr vecNFTBootStrap_getitem(HandleRef jarg1, int jarg2) {
    return CSharp_vecNFTBootStrap_getitem(jarg1, jarg2);
  }

  public static void vecNFTBootStrap_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecNFTBootStrap_setitem(jarg1, jarg2, jarg3);
  }

  public static void vecNFTBootStrap_AddRange(HandleRef jarg1, HandleRef jarg2) {
    CSharp_vecNFTBootStrap_AddRange(jarg1, jarg2);
  }

  public static IntPtr vecNFTBootStrap_GetRange(HandleRef jarg1, int jarg2, int jarg3) {
    return CSharp_vecNFTBootStrap_GetRange(jarg1, jarg2, jarg3);
  }

  public static void vecNFTBootStrap_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecNFTBootStrap_Insert(jarg1, jarg2, jarg3);
  }

  public static void vecNFTBootStrap_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecNFTBootStrap_InsertRange(jarg1, jarg2, jarg3);
  }

  public static void vecNFTBootStrap_RemoveAt(HandleRef jarg1, int jarg2) {
    CSharp_vecNFTBootStrap_RemoveAt(jarg1, jarg2);
  }

  public static void vecNFTBootStrap_RemoveRange(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_vecNFTBootStrap_RemoveRange(jarg1, jarg2, jarg3);
  }

  public static IntPtr vecNFTBootStrap_Repeat(HandleRef jarg1, int jarg2) {
    return CSharp_vecNFTBootStrap_Repeat(jarg1, jarg2);
  }

  public static void vecNFTBootStrap_Reverse__SWIG_0(HandleRef jarg1) {
    CSharp_vecNFTBootStrap_Reverse__SWIG_0(jarg1);
  }

  public static void vecNFTBootStrap_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_vecNFTBootStrap_Reverse__SWIG_1(jarg1, jarg2, jarg3);
  }

  public static void vecNFTBootStrap_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecNFTBootStrap_SetRange(jarg1, jarg2, jarg3);
  }

  /// <summary>
  /// Releases a vecNFTBootStrap handle.
  /// </summary>
  public static void delete_vecNFTBootStrap(HandleRef jarg1) {
    CSharp_delete_vecNFTBootStrap(jarg1);
  }

  /// <summary>
  /// vecRecognitionMarker uses the same forwarding pattern with CSharp_vecRecognitionMarker_
  /// functions.
  /// </summary>
  public static void vecRecognitionMarker_Clear(HandleRef jarg1) {
    CSharp_vecRecognitionMarker_Clear(jarg1);
  }

  public static void vecRecognitionMarker_Add(HandleRef jarg1, HandleRef jarg2) {
    CSharp_vecRecognitionMarker_Add(jarg1, jarg2);
  }

  /// <summary>
  /// The count comes back as uint here too, so the int-cast caution above applies.
  /// </summary>
  public static uint vecRecognitionMarker_size(HandleRef jarg1) {
    return CSharp_vecRecognitionMarker_size(jarg1);
  }

  public static uint vecRecognitionMarker_capacity(HandleRef jarg1) {
    return CSharp_vecRecognitionMarker_capacity(jarg1);
  }

  public static void vecRecognitionMarker_reserve(HandleRef jarg1, uint jarg2) {
    CSharp_vecRecognitionMarker_reserve(jarg1, jarg2);
  }

  /// <summary>
  /// Parameterless constructor for vecRecognitionMarker, returning the native pointer as an
  /// unwrapped IntPtr.
  /// </summary>
  public static IntPtr new_vecRecognitionMarker__SWIG_0() {
    return CSharp_new_vecRecognitionMarker__SWIG_0();
  }

  /// <summary>
  /// Constructor taking an existing container handle; the returned IntPtr is independent of jarg1
  /// as far as this method is concerned, and its lifetime is up to the caller.
  /// </summary>
  public static IntPtr new_vecRecognitionMarker__SWIG_1(HandleRef jarg1) {
    return CSharp_new_vecRecognitionMarker__SWIG_1(jarg1);
  }
}
