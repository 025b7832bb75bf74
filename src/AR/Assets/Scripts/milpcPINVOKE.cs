/*
 * Static forwarding methods that let managed code work with native vectors of bytes, floats,
 * doubles, strings, Pt2D, Pt3D, VidActivatedRegion and FaceResults elements. Each method passes
 * its arguments unchanged to the matching CSharp_ function and returns that function's result as
 * is, with no checks or conversions of its own. An existing vector is always addressed by the
 * HandleRef in jarg1. Constructors, GetRange and Repeat hand back a raw IntPtr instead. Element
 * types that are native objects, from Pt2D on, travel as HandleRef or IntPtr rather than by value.
 */
using System;
using System.Runtime.InteropServices;

internal partial class milpcPINVOKE
{
    /// <summary>
    /// The two ints go straight through; any bounds rule for this ranged reverse is enforced, if at
    /// all, by CSharp_vecUChar_Reverse__SWIG_1, not here.
    /// </summary>
    public static void vecUChar_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) {
        CSharp_vecUChar_Reverse__SWIG_1(jarg1, jarg2, jarg3);
    }
    /// <summary>
    /// The source in jarg3 is another native vector's handle, not a managed array, so the data must
    /// already sit in a native vector before this call.
    /// </summary>
    public static void vecUChar_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
        CSharp_vecUChar_SetRange(jarg1, jarg2, jarg3);
    }
    /// <summary>
    /// Contains, IndexOf and LastIndexOf compare a single byte value natively and return the
    /// callee's bool or int without interpretation.
    /// </summary>
    public static bool vecUChar_Contains(HandleRef jarg1, byte jarg2) {
        return CSharp_vecUChar_Contains(jarg1, jarg2);
    }
    public static int vecUChar_IndexOf(HandleRef jarg1, byte jarg2) {
        return CSharp_vecUChar_IndexOf(jarg1, jarg2);
    }
    public static int vecUChar_LastIndexOf(HandleRef jarg1, byte jarg2) {
        return CSharp_vecUChar_LastIndexOf(jarg1, jarg2);
    }
    /// <summary>
    /// The bool from CSharp_vecUChar_Remove is returned unchanged, so the caller learns whatever
    /// the native side reports about the removal.
    /// </summary>
    public static bool vecUChar_Remove(HandleRef jarg1, byte jarg2) {
        return CSharp_vecUChar_Remove(jarg1, jarg2);
    }
    /// <summary>
    /// The class keeps no record that a handle was passed here, so nothing in it stops later calls
    /// with the same handle.
    /// </summary>
    public static void delete_vecUChar(HandleRef jarg1) {
        CSharp_delete_vecUChar(jarg1);
    }

    /// <summary>
    /// The float group runs in the order Clear, Add, size, capacity, reserve, constructors, item
    /// access, range operations, search, Remove, delete, and the double and string groups keep the
    /// same order and set.
    /// </summary>
    public static void vecFlt_Clear(HandleRef jarg1) {
        CSharp_vecFlt_Clear(jarg1);
    }
    public static void vecFlt_Add(HandleRef jarg1, float jarg2) {
        CSharp_vecFlt_Add(jarg1, jarg2);
    }
    /// <summary>
    /// size and capacity come back as uint, while the index arguments of getitem, Insert and
    /// RemoveAt are int. Turning a size into an index needs a cast, and a size above int.MaxValue
    /// would not fit.
    /// </summary>
    public static uint vecFlt_size(HandleRef jarg1) {
        return CSharp_vecFlt_size(jarg1);
    }
    public static uint vecFlt_capacity(HandleRef jarg1) {
        return CSharp_vecFlt_capacity(jarg1);
    }
    /// <summary>
    /// The requested capacity is a uint, matching what capacity returns, so those two values can be
    /// exchanged without a cast.
    /// </summary>
    public static void vecFlt_reserve(HandleRef jarg1, uint jarg2) {
        CSharp_vecFlt_reserve(jarg1, jarg2);
    }
    /// <summary>
    /// The three constructor overloads differ only by suffix. _0 takes nothing, _1 takes another
    /// vector's handle and _2 takes an int. Each result is a bare IntPtr that nothing in this class
    /// wraps or frees.
    /// </summary>
    public static IntPtr new_vecFlt__SWIG_0() {
        return CSharp_new_vecFlt__SWIG_0();
    }
    public static IntPtr new_vecFlt__SWIG_1(HandleRef jarg1) {
        return CSharp_new_vecFlt__SWIG_1(jarg1);
    }
    public static IntPtr new_vecFlt__SWIG_2(int jarg1) {
        return CSharp_new_vecFlt__SWIG_2(jarg1);
    }
    /// <summary>
    /// getitemcopy and getitem both take an int index and forward to different CSharp_ functions.
    /// For float elements both return a plain float, so the caller gets a value either way.
    /// </summary>
    public static float vecFlt_getitemcopy(HandleRef jarg1, int jarg2) {
        return CSharp_vecFlt_getitemcopy(jarg1, jarg2);
    }
    public static float vecFlt_getitem(HandleRef jarg1, int jarg2) {
        return CSharp_vecFlt_getitem(jarg1, jarg2);
    }
    /// <summary>
    /// The index and the new float are forwarded in that order. No managed range check happens
    /// before the native call.
    /// </summary>
    public static void vecFlt_setitem(HandleRef jarg1, int jarg2, float jarg3) {
        CSharp_vecFlt_setitem(jarg1, jarg2, jarg3);
    }
    /// <summary>
    /// jarg2 is the source vector's handle. Both vectors are kept reachable through their
    /// HandleRefs for the duration of the call.
    /// </summary>
    public static void vecFlt_AddRange(HandleRef jarg1, HandleRef jarg2) {
        CSharp_vecFlt_AddRange(jarg1, jarg2);
    }
    /// <summary>
    /// Unlike most wrappers here, GetRange returns a raw IntPtr rather than filling an existing
    /// vector. The two ints are forwarded exactly as given.
    /// </summary>
    public static IntPtr vecFlt_GetRange(HandleRef jarg1, int jarg2, int jarg3) {
        return CSharp_vecFlt_GetRange(jarg1, jarg2, jarg3);
    }
    public static void vecFlt_Insert(HandleRef jarg1, int jarg2, float jarg3) {
        CSharp_vecFlt_Insert(jarg1, jarg2, jarg3);
    }
    public static void vecFlt_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
        CSharp_vecFlt_InsertRange(jarg1, jarg2, jarg3);
    }
    public static void vecFlt_RemoveAt(HandleRef jarg1, int jarg2) {
        CSharp_vecFlt_RemoveAt(jarg1, jarg2);
    }
    public static void vecFlt_RemoveRange(HandleRef jarg1, int jarg2, int jarg3) {
        CSharp_vecFlt_RemoveRange(jarg1, jarg2, jarg3);
    }
    /// <summary>
    /// Repeat takes no vector handle: it receives an element value and an int and returns a raw
    /// IntPtr, which makes it a static factory like the constructors.
    /// </summary>
    public static IntPtr vecFlt_Repeat(float jarg1, int jarg2) {
        return CSharp_vecFlt_Repeat(jarg1, jarg2);
    }
    /// <summary>
    /// Reverse has two overloads. _0 takes only the vector, while _1 in the next method adds two
    /// ints that are forwarded untouched.
    /// </summary>
    public static void vecFlt_Reverse__SWIG_0(HandleRef jarg1) {
        CSharp_vecFlt_Reverse__SWIG_0(jarg1);
    }
    public static void vecFlt_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) {
        CSharp_vecFlt_Reverse__SWIG_1(jarg1, jarg2, jarg3);
    }
    public static void vecFlt_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
        CSharp_vecFlt_SetRange(jarg1, jarg2, jarg3);
    }
    public static bool vecFlt_Contains(HandleRef jarg1, float jarg2) {
        return CSharp_vecFlt_Contains(jarg1, jarg2);
    }
    public static int vecFlt_IndexOf(HandleRef jarg1, float jarg2) {
        return CSharp_vecFlt_IndexOf(jarg1, jarg2);
    }
    public static int vecFlt_LastIndexOf(HandleRef jarg1, float jarg2) {
        return CSharp_vecFlt_LastIndexOf(jarg1, jarg2);
    }
    /// <summary>
    /// Removal is by value, not by index; RemoveAt and RemoveRange above are the index-based forms.
    /// </summary>
    public static bool vecFlt_Remove(HandleRef jarg1, float jarg2) {
        return CSharp_vecFlt_Remove(jarg1, jarg2);
    }
    public static void delete_vecFlt(HandleRef jarg1) {
        CSharp_delete_vecFlt(jarg1);
    }

    /// <summary>
    /// The double group mirrors the float group with double in place of float. Values pass as
    /// 64-bit doubles, so nothing is narrowed on the managed side.
    /// </summary>
    public static void vecDbl_Clear(HandleRef jarg1) {
        CSharp_vecDbl_Clear(jarg1);
    }
    public static void vecDbl_Add(HandleRef jarg1, double jarg2) {
        CSharp_vecDbl_Add(jarg1, jarg2);
    }
    public static uint vecDbl_size(HandleRef jarg1) {
        return CSharp_vecDbl_size(jarg1);
    }
    public static uint vecDbl_capacity(HandleRef jarg1) {
        return CSharp_vecDbl_capacity(jarg1);
    }
    public static void vecDbl_reserve(HandleRef jarg1, uint jarg2) {
        CSharp_vecDbl_reserve(jarg1, jarg2);
    }
    public static IntPtr new_vecDbl__SWIG_0() {
        return CSharp_new_vecDbl__SWIG_0();
    }
    public static IntPtr new_vecDbl__SWIG_1(HandleRef jarg1) {
        return CSharp_new_vecDbl__SWIG_1(jarg1);
    }
    public static IntPtr new_vecDbl__SWIG_2(int jarg1) {
        return CSharp_new_vecDbl__SWIG_2(jarg1);
    }
    /// <summary>
    /// As with floats, both item accessors return a plain double value. The caller's copy is
    /// independent of later changes made through setitem.
    /// </summary>
    public static double vecDbl_getitemcopy(HandleRef jarg1, int jarg2) {
        return CSharp_vecDbl_getitemcopy(jarg1, jarg2);
    }
    public static double vecDbl_getitem(HandleRef jarg1, int jarg2) {
        return CSharp_vecDbl_getitem(jarg1, jarg2);
    }
    public static void vecDbl_setitem(HandleRef jarg1, int jarg2, double jarg3) {
        CSharp_vecDbl_setitem(jarg1, jarg2, jarg3);
    }
    public static void vecDbl_AddRange(HandleRef jarg1, HandleRef jarg2) {
        CSharp_vecDbl_AddRange(jarg1, jarg2);
    }
    public static IntPtr vecDbl_GetRange(HandleRef jarg1, int jarg2, int jarg3) {
        return CSharp_vecDbl_GetRange(jarg1, jarg2, jarg3);
    }
    public static void vecDbl_Insert(HandleRef jarg1, int jarg2, double jarg3) {
        CSharp_vecDbl_Insert(jarg1, jarg2, jarg3);
    }
    public static void vecDbl_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
        CSharp_vecDbl_InsertRange(jarg1, jarg2, jarg3);
    }
    public static void vecDbl_RemoveAt(HandleRef jarg1, int jarg2) {
        CSharp_vecDbl_RemoveAt(jarg1, jarg2);
    }
    public static void vecDbl_RemoveRange(HandleRef jarg1, int jarg2, int jarg3) {
        CSharp_vecDbl_RemoveRange(jarg1, jarg2, jarg3);
    }
    /// <summary>
    /// Static factory for doubles: element value plus int in, raw IntPtr out, with no vector handle
    /// involved.
    /// </summary>
    public static IntPtr vecDbl_Repeat(double jarg1, int jarg2) {
        return CSharp_vecDbl_Repeat(jarg1, jarg2);
    }
    public static void vecDbl_Reverse__SWIG_0(HandleRef jarg1) {
        CSharp_vecDbl_Reverse__SWIG_0(jarg1);
    }
    public static void vecDbl_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) {
        CSharp_vecDbl_Reverse__SWIG_1(jarg1, jarg2, jarg3);
    }
    public static void vecDbl_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
        CSharp_vecDbl_SetRange(jarg1, jarg2, jarg3);
    }
    public static bool vecDbl_Contains(HandleRef jarg1, double jarg2) {
        return CSharp_vecDbl_Contains(jarg1, jarg2);
    }
    public static int vecDbl_IndexOf(HandleRef jarg1, double jarg2) {
        return CSharp_vecDbl_IndexOf(jarg1, jarg2);
    }
    public static int vecDbl_LastIndexOf(HandleRef jarg1, double jarg2) {
        return CSharp_vecDbl_LastIndexOf(jarg1, jarg2);
    }
    public static bool vecDbl_Remove(HandleRef jarg1, double jarg2) {
        return CSharp_vecDbl_Remove(jarg1, jarg2);
    }
    public static void delete_vecDbl(HandleRef jarg1) {
        CSharp_delete_vecDbl(jarg1);
    }

    /// <summary>
    /// In the string group, elements are managed strings. How text is converted to and from native
    /// form depends on how the CSharp_ functions are marshaled, not on these wrappers.
    /// </summary>
    public static void vecString_Clear(HandleRef jarg1) {
        CSharp_vecString_Clear(jarg1);
    }
    public static void vecString_Add(HandleRef jarg1, string jarg2) {
        CSharp_vecString_Add(jarg1, jarg2);
    }
    public static uint vecString_size(HandleRef jarg1) {
        return CSharp_vecString_size(jarg1);
    }
    public static uint vecString_capacity(HandleRef jarg1) {
        return CSharp_vecString_capacity(jarg1);
    }
    public static void vecString_reserve(HandleRef jarg1, uint jarg2) {
        CSharp_vecString_reserve(jarg1, jarg2);
    }
    public static IntPtr new_vecString__SWIG_0() {
        return CSharp_new_vecString__SWIG_0();
    }
    public static IntPtr new_vecString__SWIG_1(HandleRef jarg1) {
        return CSharp_new_vecString__SWIG_1(jarg1);
    }
    public static IntPtr new_vecString__SWIG_2(int jarg1) {
        return CSharp_new_vecString__SWIG_2(jarg1);
    }
    /// <summary>
    /// Both accessors return a managed string built from the native element during the call.
    /// </summary>
    public static string vecString_getitemcopy(HandleRef jarg1, int jarg2) {
        return CSharp_vecString_getitemcopy(jarg1, jarg2);
    }
    public static string vecString_getitem(HandleRef jarg1, int jarg2) {
        return CSharp_vecString_getitem(jarg1, jarg2);
    }
    public static void vecString_setitem(HandleRef jarg1, int jarg2, string jarg3) {
        CSharp_vecString_setitem(jarg1, jarg2, jarg3);
    }
    public static void vecString_AddRange(HandleRef jarg1, HandleRef jarg2) {
        CSharp_vecString_AddRange(jarg1, jarg2);
    }
    public static IntPtr vecString_GetRange(HandleRef jarg1, int jarg2, int jarg3) {
        return CSharp_vecString_GetRange(jarg1, jarg2, jarg3);
    }
    public static void vecString_Insert(HandleRef jarg1, int jarg2, string jarg3) {
        CSharp_vecString_Insert(jarg1, jarg2, jarg3);
    }
    public static void vecString_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
        CSharp_vecString_InsertRange(jarg1, jarg2, jarg3);
    }
    public static void vecString_RemoveAt(HandleRef jarg1, int jarg2) {
        CSharp_vecString_RemoveAt(jarg1, jarg2);
    }
    public static void vecString_RemoveRange(HandleRef jarg1, int jarg2, int jarg3) {
        CSharp_vecString_RemoveRange(jarg1, jarg2, jarg3);
    }
    /// <summary>
    /// The string to repeat and the int are forwarded as given, and the result is a raw IntPtr like
    /// the other factories.
    /// </summary>
    public static IntPtr vecString_Repeat(string jarg1, int jarg2) {
        return CSharp_vecString_Repeat(jarg1, jarg2);
    }
    public static void vecString_Reverse__SWIG_0(HandleRef jarg1) {
        CSharp_vecString_Reverse__SWIG_0(jarg1);
    }
    public static void vecString_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) {
        CSharp_vecString_Reverse__SWIG_1(jarg1, jarg2, jarg3);
    }
    public static void vecString_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
        CSharp_vecString_SetRange(jarg1, jarg2, jarg3);
    }
    /// <summary>
    /// Matching of the string value happens inside CSharp_vecString_Contains; this wrapper adds no
    /// comparison rules of its own.
    /// </summary>
    public static bool vecString_Contains(HandleRef jarg1, string jarg2) {
        return CSharp_vecString_Contains(jarg1, jarg2);
    }
    public static int vecString_IndexOf(HandleRef jarg1, string jarg2) {
        return CSharp_vecString_IndexOf(jarg1, jarg2);
    }
    public static int vecString_LastIndexOf(HandleRef jarg1, string jarg2) {
        return CSharp_vecString_LastIndexOf(jarg1, jarg2);
    }
    public static bool vecString_Remove(HandleRef jarg1, string jarg2) {
        return CSharp_vecString_Remove(jarg1, jarg2);
    }
    public static void delete_vecString(HandleRef jarg1) {
        CSharp_delete_vecString(jarg1);
    }

    /// <summary>
    /// Pt2D elements are native objects, so Add and similar calls take a HandleRef to a point
    /// rather than coordinates. That point's managed wrapper is kept reachable only until the call
    /// returns.
    /// </summary>
    public static void vecPt2D_Clear(HandleRef jarg1) {
        CSharp_vecPt2D_Clear(jarg1);
    }
    public static void vecPt2D_Add(HandleRef jarg1, HandleRef jarg2) {
        CSharp_vecPt2D_Add(jarg1, jarg2);
    }
    public static uint vecPt2D_size(HandleRef jarg1) {
        return CSharp_vecPt2D_size(jarg1);
    }
    public static uint vecPt2D_capacity(HandleRef jarg1) {
        return CSharp_vecPt2D_capacity(jarg1);
    }
    public static void vecPt2D_reserve(HandleRef jarg1, uint jarg2) {
        CSharp_vecPt2D_reserve(jarg1, jarg2);
    }
    public static IntPtr new_vecPt2D__SWIG_0() {
        return CSharp_new_vecPt2D__SWIG_0();
    }
    public static IntPtr new_vecPt2D__SWIG_1(HandleRef jarg1) {
        return CSharp_new_vecPt2D__SWIG_1(jarg1);
    }
    public static IntPtr new_vecPt2D__SWIG_2(int jarg1) {
        return CSharp_new_vecPt2D__SWIG_2(jarg1);
    }
    /// <summary>
    /// Both item accessors return a bare IntPtr, not a point object. Nothing here ties that pointer
    /// to the vector's HandleRef, so keeping the vector alive while the pointer is used is up to
    /// the caller.
    /// </summary>
    public static IntPtr vecPt2D_getitemcopy(HandleRef jarg1, int jarg2) {
        return CSharp_vecPt2D_getitemcopy(jarg1, jarg2);
    }
    public static IntPtr vecPt2D_getitem(HandleRef jarg1, int jarg2) {
        return CSharp_vecPt2D_getitem(jarg1, jarg2);
    }
    /// <summary>
    /// The new element arrives as a HandleRef, so the source point must itself be a live native
    /// object when setitem runs.
    /// </summary>
    public static void vecPt2D_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) {
        CSharp_vecPt2D_setitem(jarg1, jarg2, jarg3);
    }
    public static void vecPt2D_AddRange(HandleRef jarg1, HandleRef jarg2) {
        CSharp_vecPt2D_AddRange(jarg1, jarg2);
    }
    public static IntPtr vecPt2D_GetRange(HandleRef jarg1, int jarg2, int jarg3) {
        return CSharp_vecPt2D_GetRange(jarg1, jarg2, jarg3);
    }
    public static void vecPt2D_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3) {
        CSharp_vecPt2D_Insert(jarg1, jarg2, jarg3);
    }
    public static void vecPt2D_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
        CSharp_vecPt2D_InsertRange(jarg1, jarg2, jarg3);
    }
    public static void vecPt2D_RemoveAt(HandleRef jarg1, int jarg2) {
        CSharp_vecPt2D_RemoveAt(jarg1, jarg2);
    }
    public static void vecPt2D_RemoveRange(HandleRef jarg1, int jarg2, int jarg3) {
        CSharp_vecPt2D_RemoveRange(jarg1, jarg2, jarg3);
    }
    /// <summary>
    /// Repeat here takes the element as a HandleRef instead of a value, because points cannot be
    /// passed by value through these wrappers.
    /// </summary>
    public static IntPtr vecPt2D_Repeat(HandleRef jarg1, int jarg2) {
        return CSharp_vecPt2D_Repeat(jarg1, jarg2);
    }
    public static void vecPt2D_Reverse__SWIG_0(HandleRef jarg1) {
        CSharp_vecPt2D_Reverse__SWIG_0(jarg1);
    }
    public static void vecPt2D_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) {
        CSharp_vecPt2D_Reverse__SWIG_1(jarg1, jarg2, jarg3);
    }
    /// <summary>
    /// Unlike the float, double and string groups, no Contains, IndexOf, LastIndexOf or Remove
    /// wrappers come between SetRange and delete in the Pt2D group.
    /// </summary>
    public static void vecPt2D_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
        CSharp_vecPt2D_SetRange(jarg1, jarg2, jarg3);
    }
    public static void delete_vecPt2D(HandleRef jarg1) {
        CSharp_delete_vecPt2D(jarg1);
    }

    /// <summary>
    /// The Pt3D group has the same shape as the Pt2D group: HandleRef elements in, IntPtr elements
    /// out, and no search-by-value wrappers.
    /// </summary>
    public static void vecPt3D_Clear(HandleRef jarg1) {
        CSharp_vecPt3D_Clear(jarg1);
    }
    public static void vecPt3D_Add(HandleRef jarg1, HandleRef jarg2) {
        CSharp_vecPt3D_Add(jarg1, jarg2);
    }
    public static uint vecPt3D_size(HandleRef jarg1) {
        return CSharp_vecPt3D_size(jarg1);
    }
    public static uint vecPt3D_capacity(HandleRef jarg1) {
        return CSharp_vecPt3D_capacity(jarg1);
    }
    public static void vecPt3D_reserve(HandleRef jarg1, uint jarg2) {
        CSharp_vecPt3D_reserve(jarg1, jarg2);
    }
    public static IntPtr new_vecPt3D__SWIG_0() {
        return CSharp_new_vecPt3D__SWIG_0();
    }
    public static IntPtr new_vecPt3D__SWIG_1(HandleRef jarg1) {
        return CSharp_new_vecPt3D__SWIG_1(jarg1);
    }
    public static IntPtr new_vecPt3D__SWIG_2(int jarg1) {
        return CSharp_new_vecPt3D__SWIG_2(jarg1);
    }
    /// <summary>
    /// The returned IntPtr is unmanaged and untracked, just like the Pt2D accessors.
    /// </summary>
    public static IntPtr vecPt3D_getitemcopy(HandleRef jarg1, int jarg2) {
        return CSharp_vecPt3D_getitemcopy(jarg1, jarg2);
    }
    public static IntPtr vecPt3D_getitem(HandleRef jarg1, int jarg2) {
        return CSharp_vecPt3D_getitem(jarg1, jarg2);
    }
    public static void vecPt3D_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) {
        CSharp_vecPt3D_setitem(jarg1, jarg2, jarg3);
    }
    public static void vecPt3D_AddRange(HandleRef jarg1, HandleRef jarg2) {
        CSharp_vecPt3D_AddRange(jarg1, jarg2);
    }
    public static IntPtr vecPt3D_GetRange(HandleRef jarg1, int jarg2, int jarg3) {
        return CSharp_vecPt3D_GetRange(jarg1, jarg2, jarg3);
    }
    public static void vecPt3D_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3) {
        CSharp_vecPt3D_Insert(jarg1, jarg2, jarg3);
    }
    public static void vecPt3D_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
        CSharp_vecPt3D_InsertRange(jarg1, jarg2, jarg3);
    }
    public static void vecPt3D_RemoveAt(HandleRef jarg1, int jarg2) {
        CSharp_vecPt3D_RemoveAt(jarg1, jarg2);
    }
    public static void vecPt3D_RemoveRange(HandleRef jarg1, int jarg2, int jarg3) {
        CSharp_vecPt3D_RemoveRange(jarg1, jarg2, jarg3);
    }
    /// <summary>
    /// The element to repeat is passed as a HandleRef, and the resulting vector comes back as a raw
    /// IntPtr.
    /// </summary>
    public static IntPtr vecPt3D_Repeat(HandleRef jarg1, int jarg2) {
        return CSharp_vecPt3D_Repeat(jarg1, jarg2);
    }
    public static void vecPt3D_Reverse__SWIG_0(HandleRef jarg1) {
        CSharp_vecPt3D_Reverse__SWIG_0(jarg1);
    }
    public static void vecPt3D_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) {
        CSharp_vecPt3D_Reverse__SWIG_1(jarg1, jarg2, jarg3);
    }
    public static void vecPt3D_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
        CSharp_vecPt3D_SetRange(jarg1, jarg2, jarg3);
    }
    public static void delete_vecPt3D(HandleRef jarg1) {
        CSharp_delete_vecPt3D(jarg1);
    }

    /// <summary>
    /// VidActivatedRegion vectors follow the same object-element layout as Pt2D and Pt3D.
    /// </summary>
    public static void vecVidActivatedRegion_Clear(HandleRef jarg1) {
        CSharp_vecVidActivatedRegion_Clear(jarg1);
    }
    public static void vecVidActivatedRegion_Add(HandleRef jarg1, HandleRef jarg2) {
        CSharp_vecVidActivatedRegion_Add(jarg1, jarg2);
    }
    public static uint vecVidActivatedRegion_size(HandleRef jarg1) {
        return CSharp_vecVidActivatedRegion_size(jarg1);
    }
    public static uint vecVidActivatedRegion_capacity(HandleRef jarg1) {
        return CSharp_vecVidActivatedRegion_capacity(jarg1);
    }
    public static void vecVidActivatedRegion_reserve(HandleRef jarg1, uint jarg2) {
        CSharp_vecVidActivatedRegion_reserve(jarg1, jarg2);
    }
    public static IntPtr new_vecVidActivatedRegion__SWIG_0() {
        return CSharp_new_vecVidActivatedRegion__SWIG_0();
    }
    public static IntPtr new_vecVidActivatedRegion__SWIG_1(HandleRef jarg1) {
        return CSharp_new_vecVidActivatedRegion__SWIG_1(jarg1);
    }
    public static IntPtr new_vecVidActivatedRegion__SWIG_2(int jarg1) {
        return CSharp_new_vecVidActivatedRegion__SWIG_2(jarg1);
    }
    public static IntPtr vecVidActivatedRegion_getitemcopy(HandleRef jarg1, int jarg2) {
        return CSharp_vecVidActivatedRegion_getitemcopy(jarg1, jarg2);
    }
    /// <summary>
    /// Returns an IntPtr for the element at the int index; no managed object is created around it
    /// here.
    /// </summary>
    public static IntPtr vecVidActivatedRegion_getitem(HandleRef jarg1, int jarg2) {
        return CSharp_vecVidActivatedRegion_getitem(jarg1, jarg2);
    }
    public static void vecVidActivatedRegion_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) {
        CSharp_vecVidActivatedRegion_setitem(jarg1, jarg2, jarg3);
    }
    public static void vecVidActivatedRegion_AddRange(HandleRef jarg1, HandleRef jarg2) {
        CSharp_vecVidActivatedRegion_AddRange(jarg1, jarg2);
    }
    public static IntPtr vecVidActivatedRegion_GetRange(HandleRef jarg1, int jarg2, int jarg3) {
        return CSharp_vecVidActivatedRegion_GetRange(jarg1, jarg2, jarg3);
    }
    public static void vecVidActivatedRegion_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3) {
        CSharp_vecVidActivatedRegion_Insert(jarg1, jarg2, jarg3);
    }
    public static void vecVidActivatedRegion_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
        CSharp_vecVidActivatedRegion_InsertRange(jarg1, jarg2, jarg3);
    }
    public static void vecVidActivatedRegion_RemoveAt(HandleRef jarg1, int jarg2) {
        CSharp_vecVidActivatedRegion_RemoveAt(jarg1, jarg2);
    }
    public static void vecVidActivatedRegion_RemoveRange(HandleRef jarg1, int jarg2, int jarg3) {
        CSharp_vecVidActivatedRegion_RemoveRange(jarg1, jarg2, jarg3);
    }
    /// <summary>
    /// The factory takes a region handle and an int, and returns a raw IntPtr.
    /// </summary>
    public static IntPtr vecVidActivatedRegion_Repeat(HandleRef jarg1, int jarg2) {
        return CSharp_vecVidActivatedRegion_Repeat(jarg1, jarg2);
    }
    public static void vecVidActivatedRegion_Reverse__SWIG_0(HandleRef jarg1) {
        CSharp_vecVidActivatedRegion_Reverse__SWIG_0(jarg1);
    }
    public static void vecVidActivatedRegion_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) {
        CSharp_vecVidActivatedRegion_Reverse__SWIG_1(jarg1, jarg2, jarg3);
    }
    public static void vecVidActivatedRegion_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
        CSharp_vecVidActivatedRegion_SetRange(jarg1, jarg2, jarg3);
    }
    /// <summary>
    /// Once the handle is passed here, this class does not stop it from being used again in any
    /// vecVidActivatedRegion wrapper.
    /// </summary>
    public static void delete_vecVidActivatedRegion(HandleRef jarg1) {
        CSharp_delete_vecVidActivatedRegion(jarg1);
    }

    /// <summary>
    /// The FaceResults group starts with the same operations as the other object-element groups,
    /// with elements passed as HandleRef.
    /// </summary>
    public static void vecFaceResults_Clear(HandleRef jarg1) {
        CSharp_vecFaceResults_Clear(jarg1);
    }
    public static void vecFaceResults_Add(HandleRef jarg1, HandleRef jarg2) {
        CSharp_vecFaceResults_Add(jarg1, jarg2);
    }
    public static uint vecFaceResults_size(HandleRef jarg1) {
        return CSharp_vecFaceResults_size(jarg1);
    }
    public static uint vecFaceResults_capacity(HandleRef jarg1) {
        return CSharp_vecFaceResults_capacity(jarg1);
    }
    public static void vecFaceResults_reserve(HandleRef jarg1, uint jarg2) {
        CSharp_vecFaceResults_reserve(jarg1, jarg2);
    }
    /// <summary>
    /// The constructor overloads use the same suffix scheme: _0 takes nothing, _1 takes a handle
    /// and _2 takes an int, and each returns a raw IntPtr.
    /// </summary>
    public static IntPtr new_vecFaceResults__SWIG_0() {
        return CSharp_new_vecFaceResults__SWIG_0();
    }
    public static IntPtr new_vecFaceResults__SWIG_1(HandleRef jarg1) {
        return CSharp_new_vecFaceResults__SWIG_1(jarg1);
    }
    public static IntPtr new_vecFaceResults__SWIG_2(int jarg1) {
        return CSharp_new_vecFaceResults__SWIG_2(jarg1);
    }
    /// <summary>
    /// The element at the int index is returned as a bare IntPtr, with the same lifetime caveat as
    /// the point accessors.
    /// </summary>
    public static IntPtr vecFaceResults_getitemcopy(HandleRef jarg1, int jarg2) {
        return CSharp_vecFaceResults_getitemcopy(jarg1, jarg2);
    }
}
