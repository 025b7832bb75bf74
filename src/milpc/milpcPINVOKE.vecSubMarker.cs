/*
 * Thin static forwarders for a native vector of sub-markers: each public method passes its
 * arguments unchanged to the CSharp_-prefixed function of the same name and returns that
 * function's result as is. Vectors travel as HandleRef. The constructors and the element and range
 * getters hand back raw IntPtr values, which callers must wrap themselves. No index, count or
 * handle is checked here before it is forwarded.
 */
using System;
using System.Runtime.InteropServices;

internal partial class milpcPINVOKE {
  public static void vecSubMarker_Clear(HandleRef jarg1) {
    CSharp_vecSubMarker_Clear(jarg1);
  }

  public static void vecSubMarker_Add(HandleRef jarg1, HandleRef jarg2) {
    CSharp_vecSubMarker_Add(jarg1, jarg2);
  }

  public static uint vecSubMarker_size(HandleRef jarg1) {
    return CSharp_vecSubMarker_size(jarg1);
  }

  public static uint vecSubMarker_capacity(HandleRef jarg1) {
    return CSharp_vecSubMarker_capacity(jarg1);
  }

  public static void vecSubMarker_reserve(HandleRef jarg1, uint jarg2) {
    CSharp_vecSubMarker_reserve(jarg1, jarg2);
  }

  /// <summary>
  /// Three constructor entry points, told apart by suffix: one takes no arguments, one takes
  /// another vector's handle, and one takes an int.
  /// </summary>
  public static IntPtr new_vecSubMarker__SWIG_0() {
    return CSharp_new_vecSubMarker__SWIG_0();
  }

  public static IntPtr new_vecSubMarker__SWIG_1(HandleRef jarg1) {
    return CSharp_new_vecSubMarker__SWIG_1(jarg1);
  }

  public static IntPtr new_vecSubMarker__SWIG_2(int jarg1) {
    return CSharp_new_vecSubMarker__SWIG_2(jarg1);
  }

  /// <summary>
  /// getitemcopy and getitem both take a handle and an int index and return a raw pointer; nothing
  /// here decides who owns what it points to.
  /// </summary>
  public static IntPtr vecSubMarker_getitemcopy(HandleRef jarg1, int jarg2) {
    return CSharp_vecSubMarker_getitemcopy(jarg1, jarg2);
  }

  public static IntPtr vecSubMarker_getitem(HandleRef jarg1, int jarg2) {
    return CSharp_vecSubMarker_getitem(jarg1, jarg2);
  }

  public static void vecSubMarker_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecSubMarker_setitem(jarg1, jarg2, jarg3);
  }

  public static void vecSubMarker_AddRange(HandleRef jarg1, HandleRef jarg2) {
    CSharp_vecSubMarker_AddRange(jarg1, jarg2);
  }

  /// <summary>
  /// GetRange and Repeat return new raw pointers, whereas AddRange, InsertRange and SetRange take a
  /// second vector's handle as their input.
  /// </summary>
  public static IntPtr vecSubMarker_GetRange(HandleRef jarg1, int jarg2, int jarg3) {
    return CSharp_vecSubMarker_GetRange(jarg1, jarg2, jarg3);
  }

  public static void vecSubMarker_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecSubMarker_Insert(jarg1, jarg2, jarg3);
  }

  public static void vecSubMarker_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecSubMarker_InsertRange(jarg1, jarg2, jarg3);
  }

  public static void vecSubMarker_RemoveAt(HandleRef jarg1, int jarg2) {
    CSharp_vecSubMarker_RemoveAt(jarg1, jarg2);
  }

  public static void vecSubMarker_RemoveRange(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_vecSubMarker_RemoveRange(jarg1, jarg2, jarg3);
  }

  public static IntPtr vecSubMarker_Repeat(HandleRef jarg1, int jarg2) {
    return CSharp_vecSubMarker_Repeat(jarg1, jarg2);
  }

  /// <summary>
  /// Two Reverse entry points: the _0 one takes only the vector, and the _1 one adds two ints.
  /// </summary>
  public static void vecSubMarker_Reverse__SWIG_0(HandleRef jarg1) {
    CSharp_vecSubMarker_Reverse__SWIG_0(jarg1);
  }

  public static void vecSubMarker_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) {
    CSharp_vecSubMarker_Reverse__SWIG_1(jarg1, jarg2, jarg3);
  }

  public static void vecSubMarker_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) {
    CSharp_vecSubMarker_SetRange(jarg1, jarg2, jarg3);
  }

  public static void delete_vecSubMarker(HandleRef jarg1) {
    CSharp_delete_vecSubMarker(jarg1);
  }

}
