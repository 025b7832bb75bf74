using System.Runtime.InteropServices;

// The library's log messages, handed to the application by MILThread_SetCallBack.
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void milLogCallback(string Message);
