/*
 * Declares shared static state and binds C# names to native functions: Win32 file, path, registry
 * and environment APIs; C runtime string, memory and startup routines; C++ string, stream and
 * exception helpers. The fixed-address statics keep one address for the life of the process, so
 * native code can hold pointers to them. Member functions of native classes use ThisCall, so their
 * first pointer argument is the object the member runs on. Free C functions use Cdecl and Win32
 * APIs use StdCall. Several C# overloads share a name but bind different EntryPoint strings, so
 * the argument list decides which native function runs.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;


internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps this static at one address for its whole lifetime, so a pointer
    /// to it taken by native code stays valid. That is the only behaviour the shown code fixes for
    /// this int.
    /// </summary>
    [FixedAddressValueType]
    internal static int bigDef;

    /// <summary>
    /// Holds a Progress.State value at a fixed address. It is kept apart from viterState,
    /// returnState and initialState, which share the type, so each keeps its own value.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress.State state;

    /// <summary>
    /// A one-byte bool kept at a fixed address. Native code that reads it through a pointer must
    /// read a single byte, not a 32-bit BOOL.
    /// </summary>
    [FixedAddressValueType]
    internal static bool lineDrown;

    /// <summary>
    /// A second Progress.State slot with its own fixed address, separate from state.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress.State viterState;

    /// <summary>
    /// An int static pinned like bigDef. Nothing shown reads or writes it.
    /// </summary>
    [FixedAddressValueType]
    internal static int attempt1;

    /// <summary>
    /// Another Progress.State kept at a fixed address, distinct from state and viterState.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress.State returnState;

    /// <summary>
    /// Progress.State value at a fixed address, separate from the three other Progress.State
    /// statics above.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress.State initialState;

    /// <summary>
    /// Unsigned count paired by name with the two exit-list pointer fields below. Being uint, it
    /// cannot go negative; decrementing it past zero wraps to 4294967295.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// A LiteralBlock value held at a fixed address so its contents can be reached by pointer from
    /// native code.
    /// </summary>
    [FixedAddressValueType]
    internal static LiteralBlock literalBlock;

    /// <summary>
    /// A pointer to slots that each hold an unmanaged function taking no arguments and returning
    /// void. Read together with __onexitend_app_domain, the two pointers can bound a range of such
    /// slots.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// End pointer matching __onexitbegin_app_domain. For a range of three 4-byte slots starting at
    /// address A, it would equal A + 12.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// No DllImport here: Unmanaged marks the body as native code supplied outside this
    /// declaration. PreserveSig keeps the uint return exactly as the native function returns it,
    /// with no HRESULT translation.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint _mainCRTStartup();

    /// <summary>
    /// C strlen: counts bytes up to, but not including, the first zero byte. For the bytes
    /// 'a','b',0 it returns 2. The pointer must reach a zero byte, or the scan runs past the
    /// buffer.
    /// </summary>
    [DllImport("win32", EntryPoint = "strlen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint strlen(sbyte* arg1);

    /// <summary>
    /// Both ints are passed by address rather than by value. The one-byte bool return is read
    /// through MarshalAs U1 to match a C++ bool.
    /// </summary>
    [DllImport("win32", EntryPoint = "IsLess", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool IsLess(int* arg1, int* arg2);

    /// <summary>
    /// ThisCall: arg1 is the native object the member runs on. The U1 return maps a one-byte C++
    /// bool, not a four-byte Win32 BOOL.
    /// </summary>
    [DllImport("win32", EntryPoint = "good", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool good(std.ios_base* arg1);

    /// <summary>
    /// Returns the flag word of the stream object passed as arg1, as a 32-bit int.
    /// </summary>
    [DllImport("win32", EntryPoint = "flags", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int flags(std.ios_base* arg1);

    /// <summary>
    /// The one-argument width binds the entry point named width. The two-argument overload below
    /// binds width_set instead, so adding or removing arg2 changes which native function is called.
    /// </summary>
    [DllImport("win32", EntryPoint = "width", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int width(std.ios_base* arg1);

    /// <summary>
    /// Setter form of width: arg2 is the new value for the object in arg1.
    /// </summary>
    [DllImport("win32", EntryPoint = "width_set", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int width(std.ios_base* arg1, int arg2);

    /// <summary>
    /// Native constructor style: arg1 is caller-provided storage for a NarrowString and arg2 a
    /// zero-terminated byte string to copy from. The returned pointer is typed like arg1.
    /// </summary>
    [DllImport("win32", EntryPoint = "ConstructString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* ConstructString(std.NarrowString* arg1, sbyte* arg2);

    /// <summary>
    /// Copy-construct overload, bound to ConstructString_copy: arg2 is an existing NarrowString,
    /// not a raw char pointer.
    /// </summary>
    [DllImport("win32", EntryPoint = "ConstructString_copy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* ConstructString(std.NarrowString* arg1, std.NarrowString* arg2);

    /// <summary>
    /// Runs on the NarrowString in arg1. ThisCall places that pointer as the hidden object
    /// argument.
    /// </summary>
    [DllImport("win32", EntryPoint = "DestroyString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyString(std.NarrowString* arg1);

    /// <summary>
    /// Gives a zero-terminated byte pointer into the NarrowString in arg1. The managed caller does
    /// not own that buffer.
    /// </summary>
    [DllImport("win32", EntryPoint = "c_str", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* c_str(std.NarrowString* arg1);

    /// <summary>
    /// Default-construct overload: only the storage pointer is passed, with no source text.
    /// </summary>
    [DllImport("win32", EntryPoint = "ConstructWideString_default", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.WideString* ConstructWideString(std.WideString* arg1);

    /// <summary>
    /// Constructs a WideString in arg1 from a zero-terminated UTF-16 string. ushort* is used for
    /// wchar_t, two bytes per unit.
    /// </summary>
    [DllImport("win32", EntryPoint = "ConstructWideString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.WideString* ConstructWideString(std.WideString* arg1, ushort* arg2);

    /// <summary>
    /// Copy-construct overload for WideString, bound to ConstructWideString_copy.
    /// </summary>
    [DllImport("win32", EntryPoint = "ConstructWideString_copy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.WideString* ConstructWideString(std.WideString* arg1, std.WideString* arg2);

    [DllImport("win32", EntryPoint = "DestroyWideString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyWideString(std.WideString* arg1);

    /// <summary>
    /// Assigns one WideString to another. The _str entry point takes a WideString; the
    /// AssignWideString overload further down takes a raw ushort* and binds a different entry.
    /// </summary>
    [DllImport("win32", EntryPoint = "AssignWideString_str", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.WideString* AssignWideString(std.WideString* arg1, std.WideString* arg2);

    /// <summary>
    /// Shares the C# name c_str with the narrow version but binds c_str_wide. The WideString*
    /// argument type selects it and the result is a ushort* UTF-16 pointer.
    /// </summary>
    [DllImport("win32", EntryPoint = "c_str_wide", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ushort* c_str(std.WideString* arg1);

    /// <summary>
    /// arg3 is marshalled as a single byte (U1) to match a C++ bool parameter rather than a
    /// four-byte int.
    /// </summary>
    [DllImport("win32", EntryPoint = "DestroyStream", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyStream(std.ba* arg1, int arg2, [MarshalAs(UnmanagedType.U1)] bool arg3);

    [DllImport("win32", EntryPoint = "get_allocator", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ar* get_allocator(std.ba* arg1);

    /// <summary>
    /// Overload of assign bound to assign_am with an unsigned count. The assign_am_int overload
    /// further down takes a signed int, so passing a uint or an int literal picks a different
    /// native entry.
    /// </summary>
    [DllImport("win32", EntryPoint = "assign_am", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.am* assign(std.am* arg1, uint arg2);

    [DllImport("win32", EntryPoint = "_Tidy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.am* _Tidy(std.am* arg1);

    [DllImport("win32", EntryPoint = "assign_bo", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.bo* assign(std.bo* arg1, std.bo* arg2);

    [DllImport("win32", EntryPoint = "insert_bq", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.bq* insert(std.bq* arg1, std.bq* arg2);

    /// <summary>
    /// arg2 is a single signed byte passed by value; the result is a 32-bit int.
    /// </summary>
    [DllImport("win32", EntryPoint = "max_size", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int max_size(std.ar* arg1, sbyte arg2);

    [DllImport("win32", EntryPoint = "DestroyBuffer", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyBuffer(std.ar* arg1);

    [DllImport("win32", EntryPoint = "rend", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte rend(std.ba* arg1);

    [DllImport("win32", EntryPoint = "ReleaseBuffer", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ReleaseBuffer(std.ar* arg1);

    [DllImport("win32", EntryPoint = "begin", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.am* begin(std.ba* arg1);

    [DllImport("win32", EntryPoint = "DestroyEntry", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyEntry(std.am* arg1);

    [DllImport("win32", EntryPoint = "assign_ar", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int assign(std.ar* arg1, sbyte* arg2, int arg3);

    /// <summary>
    /// C++ operator new is exported under the entry name new. The @ prefix lets C# use the keyword
    /// as a method name. arg1 is the byte count to allocate.
    /// </summary>
    [DllImport("win32", EntryPoint = "new", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* @new(uint arg1);

    /// <summary>
    /// C++ exception-handling helper returning a size as an int. It takes no arguments, so its
    /// result does not depend on any particular exception.
    /// </summary>
    [DllImport("win32", EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxQueryExceptionSize();

    [DllImport("win32", EntryPoint = "__CxxDetectRethrow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxDetectRethrow(void* arg1);

    /// <summary>
    /// Win32 CloseHandle: returns nonzero on success and zero on failure, with the reason left for
    /// the last-error value captured by SetLastError.
    /// </summary>
    [DllImport("win32", EntryPoint = "CloseHandle", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CloseHandle(void* arg1);

    /// <summary>
    /// wcscpy_s: arg2 is the destination size in wide characters, not bytes, including room for the
    /// terminator. A 260-element ushort buffer passes 260. A source of 260 or more characters does
    /// not fit and makes the call report an error instead of copying.
    /// </summary>
    [DllImport("win32", EntryPoint = "wcscpy_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int wcscpy_s(ushort* arg1, uint arg2, ushort* arg3);

    /// <summary>
    /// StdCall, unlike the Cdecl helpers around it. arg1 is the thrown object and arg2 the
    /// ThrowInfo describing its type. In C++ this call does not return to its caller.
    /// </summary>
    [DllImport("win32", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _CxxThrowException(void* arg1, _s__ThrowInfo* arg2);

    [DllImport("win32", EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* arg1, int arg2);

    [DllImport("win32", EntryPoint = "delete", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* arg1);

    /// <summary>
    /// Reads the thread's last Win32 error. The runtime may overwrite that value between two
    /// P/Invoke calls, so the code tied to an earlier import is the one captured by its
    /// SetLastError and read with Marshal.GetLastWin32Error.
    /// </summary>
    [DllImport("win32", EntryPoint = "GetLastError", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint GetLastError();

    /// <summary>
    /// Cdecl filter helper taking three pointers and an int. Its int result is the kind of value an
    /// exception filter returns.
    /// </summary>
    [DllImport("win32", EntryPoint = "__CxxExceptionFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxExceptionFilter(void* arg1, void* arg2, int arg3, void* arg4);

    [DllImport("win32", EntryPoint = "DeleteArray", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DeleteArray(void* arg1);

    /// <summary>
    /// Win32 CreateFileW: arg1 is a UTF-16 path, then access mask, share mode, optional security
    /// attributes, creation disposition, flags and attributes, and an optional template handle.
    /// Failure returns INVALID_HANDLE_VALUE, a pointer with every bit set, not null. A handle it
    /// returns is released with CloseHandle.
    /// </summary>
    [DllImport("win32", EntryPoint = "CreateFileW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateFileW(ushort* arg1, uint arg2, uint arg3, _SECURITY_ATTRIBUTES* arg4, uint arg5, uint arg6, void* arg7);

    /// <summary>
    /// CRT handler for invalid parameters, called with no detail about which parameter failed.
    /// </summary>
    [DllImport("win32", EntryPoint = "_invalid_parameter_noinfo", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _invalid_parameter_noinfo();

    /// <summary>
    /// FormatMessageA: arg1 holds the flags, arg2 the message source, arg3 the message id, arg4 the
    /// language id, arg5 the output buffer and arg6 its size. arg7 supplies insert arguments. The
    /// result is the number of characters stored, with zero meaning failure.
    /// </summary>
    [DllImport("win32", EntryPoint = "FormatMessageA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint FormatMessageA(uint arg1, void* arg2, uint arg3, uint arg4, sbyte* arg5, uint arg6, sbyte** arg7);

    /// <summary>
    /// Returns an int from registering an exception object given two pointers. Its unregister
    /// counterpart is __CxxUnregisterExceptionObject above.
    /// </summary>
    [DllImport("win32", EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxRegisterExceptionObject(void* arg1, void* arg2);

    /// <summary>
    /// Standard C++ uncaught_exception: true while a thrown exception has not yet reached a
    /// handler, such as during stack unwinding. Marshalled as a one-byte bool.
    /// </summary>
    [DllImport("win32", EntryPoint = "uncaught_exception", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool uncaught_exception();

    /// <summary>
    /// Three ConstructException overloads share one C# name. The copy form takes another exception,
    /// the next takes a pointer to a char pointer, and the default form takes only storage. Each
    /// binds its own entry point.
    /// </summary>
    [DllImport("win32", EntryPoint = "ConstructException_copy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* ConstructException(std.exception* arg1, std.exception* arg2);

    [DllImport("win32", EntryPoint = "ConstructException", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* ConstructException(std.exception* arg1, sbyte** arg2);

    [DllImport("win32", EntryPoint = "ConstructException_default", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* ConstructException(std.exception* arg1);

    [DllImport("win32", EntryPoint = "DestroyException", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyException(std.exception* arg1);

    /// <summary>
    /// Win32 SearchPathW: arg1 holds the optional search path, arg2 the file name and arg3 an
    /// optional extension. arg4 is the buffer size in characters, arg5 the buffer, and arg6
    /// receives a pointer to the file-name part. If the buffer is too small, the result is the size
    /// needed including the terminator.
    /// </summary>
    [DllImport("win32", EntryPoint = "SearchPathW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint SearchPathW(ushort* arg1, ushort* arg2, ushort* arg3, uint arg4, ushort* arg5, ushort** arg6);

    /// <summary>
    /// Case-insensitive UTF-16 comparison: negative, zero or positive like wcscmp. For L"ABC" and
    /// L"abc" it returns 0.
    /// </summary>
    [DllImport("win32", EntryPoint = "_wcsicmp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _wcsicmp(ushort* arg1, ushort* arg2);

    /// <summary>
    /// memmove_s: arg2 is the destination size and arg4 the count to move. If the count exceeds the
    /// destination size, it reports an error instead of writing past the end. Overlapping source
    /// and destination are allowed.
    /// </summary>
    [DllImport("win32", EntryPoint = "memmove_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int memmove_s(void* arg1, uint arg2, void* arg3, uint arg4);

    /// <summary>
    /// Pointer to the NarrowString's characters. Unlike c_str, the entry name data does not by
    /// itself promise a terminator.
    /// </summary>
    [DllImport("win32", EntryPoint = "data", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* data(std.NarrowString* arg1);

    /// <summary>
    /// Narrow length; the length_wide overload below counts UTF-16 units of a WideString instead.
    /// </summary>
    [DllImport("win32", EntryPoint = "length", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint length(std.NarrowString* arg1);

    [DllImport("win32", EntryPoint = "AssignWideString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.WideString* AssignWideString(std.WideString* arg1, ushort* arg2);

    [DllImport("win32", EntryPoint = "AppendWideString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.WideString* AppendWideString(std.WideString* arg1, ushort* arg2);

    /// <summary>
    /// replace on a WideString: arg2 is a start position, arg3 a count of characters to replace,
    /// and arg4 a zero-terminated replacement.
    /// </summary>
    [DllImport("win32", EntryPoint = "replace", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.WideString* replace(std.WideString* arg1, uint arg2, uint arg3, ushort* arg4);

    /// <summary>
    /// Bound to at_wide. It returns a pointer to the UTF-16 unit at index arg2, so writes through
    /// it change the string in place.
    /// </summary>
    [DllImport("win32", EntryPoint = "at_wide", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ushort* at(std.WideString* arg1, uint arg2);

    [DllImport("win32", EntryPoint = "length_wide", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint length(std.WideString* arg1);

    [DllImport("win32", EntryPoint = "empty_wide", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool empty(std.WideString* arg1);

    /// <summary>
    /// Searches the WideString in arg1 for the text in arg2, starting at position arg3. A uint
    /// result cannot be negative, so a no-match result has to be a value distinct from every valid
    /// index.
    /// </summary>
    [DllImport("win32", EntryPoint = "find_wide", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint find(std.WideString* arg1, ushort* arg2, uint arg3);

    [DllImport("win32", EntryPoint = "rfind_wide", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint rfind(std.WideString* arg1, ushort* arg2, uint arg3);

    /// <summary>
    /// Substring assign: copies up to arg4 characters of arg2, starting at position arg3, into
    /// arg1.
    /// </summary>
    [DllImport("win32", EntryPoint = "AssignWideString_sub", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.WideString* AssignWideString(std.WideString* arg1, std.WideString* arg2, uint arg3, uint arg4);

    [DllImport("win32", EntryPoint = "swap_wide", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void swap(std.WideString* arg1, std.WideString* arg2);

    /// <summary>
    /// Win32 GetPrivateProfileSectionW: arg1 holds the section name, arg2 the output buffer, arg3
    /// its size in characters and arg4 the file path. The buffer receives key=value entries, each
    /// zero-terminated, with one more zero after the last. When the buffer is too small, the result
    /// is arg3 - 2; for arg3 = 100 that is 98.
    /// </summary>
    [DllImport("win32", EntryPoint = "GetPrivateProfileSectionW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetPrivateProfileSectionW(ushort* arg1, ushort* arg2, uint arg3, ushort* arg4);

    /// <summary>
    /// wcscat_s: arg2 is the destination's total capacity in wide characters, counting the text
    /// already there and the terminator, not the space left.
    /// </summary>
    [DllImport("win32", EntryPoint = "wcscat_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int wcscat_s(ushort* arg1, uint arg2, ushort* arg3);

    /// <summary>
    /// mbstowcs_s: arg1 receives the converted count including the terminator, arg2 and arg3 are
    /// the wide buffer and its size in characters, arg4 is the source and arg5 the maximum to
    /// convert. Converting "abc" fully gives 4 in arg1.
    /// </summary>
    [DllImport("win32", EntryPoint = "mbstowcs_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int mbstowcs_s(uint* arg1, ushort* arg2, uint arg3, sbyte* arg4, uint arg5);

    /// <summary>
    /// Closes a search handle from FindFirstFileW. CloseHandle is the call for CreateFileW handles
    /// instead.
    /// </summary>
    [DllImport("win32", EntryPoint = "FindClose", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int FindClose(void* arg1);

    /// <summary>
    /// Reverse of mbstowcs_s: arg3 is the byte size of the narrow buffer and arg1 receives the
    /// bytes written including the terminator.
    /// </summary>
    [DllImport("win32", EntryPoint = "wcstombs_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int wcstombs_s(uint* arg1, sbyte* arg2, uint arg3, ushort* arg4, uint arg5);

    /// <summary>
    /// Win32 GetCurrentDirectoryW: on success it returns the length without the terminator. If arg1
    /// is too small, it returns the size needed including the terminator, so a result greater than
    /// or equal to arg1 means nothing usable was written. Zero means failure.
    /// </summary>
    [DllImport("win32", EntryPoint = "GetCurrentDirectoryW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetCurrentDirectoryW(uint arg1, ushort* arg2);

    /// <summary>
    /// Win32 GetModuleFileNameW: a null arg1 means the executable of the current process. The
    /// result is the number of characters copied. If the path is truncated, the result equals arg3.
    /// </summary>
    [DllImport("win32", EntryPoint = "GetModuleFileNameW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetModuleFileNameW(HINSTANCE__* arg1, ushort* arg2, uint arg3);

    /// <summary>
    /// wcsrchr: last occurrence of a UTF-16 unit, or null if absent. Searching L"a\\b\\c" for '\\'
    /// returns a pointer to the second backslash.
    /// </summary>
    [DllImport("win32", EntryPoint = "wcsrchr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ushort* wcsrchr(ushort* arg1, ushort arg2);

    /// <summary>
    /// wcstol: arg2 receives where parsing stopped, and arg3 is the base, where 0 detects a prefix,
    /// so L"0x1A" gives 26. Values outside the int range saturate at int.MinValue or int.MaxValue.
    /// </summary>
    [DllImport("win32", EntryPoint = "wcstol", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int wcstol(ushort* arg1, ushort** arg2, int arg3);

    /// <summary>
    /// C free: releases memory from malloc. Passing null is allowed and does nothing.
    /// </summary>
    [DllImport("win32", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void free(void* arg1);

    /// <summary>
    /// Win32 FindFirstFileW: arg1 is a path pattern and arg2 receives the first match. Failure
    /// returns INVALID_HANDLE_VALUE. Further matches come from FindNextFileW, and the handle is
    /// closed with FindClose.
    /// </summary>
    [DllImport("win32", EntryPoint = "FindFirstFileW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* FindFirstFileW(ushort* arg1, _WIN32_FIND_DATAW* arg2);

    /// <summary>
    /// Unlike the other ThisCall constructors, this one is declared Cdecl. It receives FileStream
    /// storage in arg1 and a narrow string in arg2.
    /// </summary>
    [DllImport("win32", EntryPoint = "ConstructFileStream", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.FileStream* ConstructFileStream(std.FileStream* arg1, sbyte* arg2);

    /// <summary>
    /// Win32 GetFullPathNameW: arg2 is the buffer size in characters. If it is too small, the
    /// result is the size needed including the terminator. arg4 receives a pointer to the file-name
    /// part within arg3.
    /// </summary>
    [DllImport("win32", EntryPoint = "GetFullPathNameW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetFullPathNameW(ushort* arg1, uint arg2, ushort* arg3, ushort** arg4);

    [DllImport("win32", EntryPoint = "ConstructString_default", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* ConstructString(std.NarrowString* arg1);

    /// <summary>
    /// Two AssignString overloads: the _str entry copies from another NarrowString, while
    /// AssignString takes a zero-terminated byte string.
    /// </summary>
    [DllImport("win32", EntryPoint = "AssignString_str", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* AssignString(std.NarrowString* arg1, std.NarrowString* arg2);

    [DllImport("win32", EntryPoint = "AssignString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* AssignString(std.NarrowString* arg1, sbyte* arg2);

    [DllImport("win32", EntryPoint = "append_str", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* append(std.NarrowString* arg1, std.NarrowString* arg2);

    [DllImport("win32", EntryPoint = "append", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* append(std.NarrowString* arg1, sbyte* arg2);

    /// <summary>
    /// Erases arg3 characters starting at position arg2 of the NarrowString in arg1.
    /// </summary>
    [DllImport("win32", EntryPoint = "erase", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* erase(std.NarrowString* arg1, uint arg2, uint arg3);

    [DllImport("win32", EntryPoint = "clear", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void clear(std.NarrowString* arg1);

    /// <summary>
    /// Narrow at: a pointer to the byte at index arg2. at_wide above is the UTF-16 counterpart
    /// chosen by the WideString* argument.
    /// </summary>
    [DllImport("win32", EntryPoint = "at", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* at(std.NarrowString* arg1, uint arg2);

    [DllImport("win32", EntryPoint = "size", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint size(std.NarrowString* arg1);

    [DllImport("win32", EntryPoint = "empty", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool empty(std.NarrowString* arg1);

    [DllImport("win32", EntryPoint = "find", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint find(std.NarrowString* arg1, sbyte* arg2, uint arg3);

    [DllImport("win32", EntryPoint = "rfind", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint rfind(std.NarrowString* arg1, sbyte* arg2, uint arg3);

    /// <summary>
    /// Inserts part of arg2 into arg1. The two uint arguments give a position and a count, in that
    /// order in the signature.
    /// </summary>
    [DllImport("win32", EntryPoint = "insert", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* insert(std.NarrowString* arg1, std.NarrowString* arg2, uint arg3, uint arg4);

    [DllImport("win32", EntryPoint = "AppendWideString_str", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.WideString* AppendWideString(std.WideString* arg1, std.WideString* arg2);

    [DllImport("win32", EntryPoint = "erase_wide", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.WideString* erase(std.WideString* arg1, uint arg2, uint arg3);

    [DllImport("win32", EntryPoint = "clear_wide", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void clear(std.WideString* arg1);

    /// <summary>
    /// Second assign overload for std.am, bound to assign_am_int with a signed int. Calls with an
    /// int argument bind here rather than to assign_am.
    /// </summary>
    [DllImport("win32", EntryPoint = "assign_am_int", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.am* assign(std.am* arg1, int arg2);

    [DllImport("win32", EntryPoint = "swap", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void swap(std.NarrowString* arg1, std.NarrowString* arg2);

    /// <summary>
    /// strncpy_s: arg2 is the destination size in bytes and arg4 the maximum number of bytes to
    /// copy. The destination is always left zero-terminated when the call succeeds.
    /// </summary>
    [DllImport("win32", EntryPoint = "strncpy_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int strncpy_s(sbyte* arg1, uint arg2, sbyte* arg3, uint arg4);

    /// <summary>
    /// Win32 GetWindowsDirectoryW: arg2 is the size in characters. A result larger than arg2 is the
    /// size needed, and zero means failure.
    /// </summary>
    [DllImport("win32", EntryPoint = "GetWindowsDirectoryW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetWindowsDirectoryW(ushort* arg1, uint arg2);

    /// <summary>
    /// SHGetSpecialFolderPathW: arg2 must have room for at least 260 UTF-16 units. arg3 chooses the
    /// folder id and arg4 nonzero asks for the folder to be created if absent.
    /// </summary>
    [DllImport("win32", EntryPoint = "SHGetSpecialFolderPathW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SHGetSpecialFolderPathW(HWND__* arg1, ushort* arg2, int arg3, int arg4);

    /// <summary>
    /// strcat_s and strcpy_s take the full destination size in bytes as arg2. A result that would
    /// not fit makes them fail rather than truncate.
    /// </summary>
    [DllImport("win32", EntryPoint = "strcat_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int strcat_s(sbyte* arg1, uint arg2, sbyte* arg3);

    [DllImport("win32", EntryPoint = "strcpy_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int strcpy_s(sbyte* arg1, uint arg2, sbyte* arg3);

    /// <summary>
    /// Win32 ReadFile: arg3 is the byte count requested and arg4 receives the count actually read.
    /// A synchronous read that succeeds with zero bytes read means end of file.
    /// </summary>
    [DllImport("win32", EntryPoint = "ReadFile", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ReadFile(void* arg1, void* arg2, uint arg3, uint* arg4, _OVERLAPPED* arg5);

    /// <summary>
    /// _strcmpi and _stricmp below both compare narrow strings without regard to case; they are
    /// bound under separate entry names.
    /// </summary>
    [DllImport("win32", EntryPoint = "_strcmpi", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _strcmpi(sbyte* arg1, sbyte* arg2);

    /// <summary>
    /// Same buffer and return rules as GetWindowsDirectoryW, for the system directory.
    /// </summary>
    [DllImport("win32", EntryPoint = "GetSystemDirectoryW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetSystemDirectoryW(ushort* arg1, uint arg2);

    /// <summary>
    /// memset: fills arg3 bytes at arg1 with the low byte of arg2 and returns arg1. Passing 0x1FF
    /// stores 0xFF bytes.
    /// </summary>
    [DllImport("win32", EntryPoint = "memset", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memset(void* arg1, int arg2, uint arg3);

    /// <summary>
    /// Win32 WriteFile: arg4 receives the bytes actually written, which a caller compares with arg3
    /// to detect a short write.
    /// </summary>
    [DllImport("win32", EntryPoint = "WriteFile", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WriteFile(void* arg1, void* arg2, uint arg3, uint* arg4, _OVERLAPPED* arg5);

    [DllImport("win32", EntryPoint = "strrchr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* strrchr(sbyte* arg1, int arg2);

    /// <summary>
    /// The C# name CrtStrstr binds the C function strstr. It returns a pointer to the first
    /// occurrence of arg2 in arg1, or null. An empty arg2 returns arg1 itself.
    /// </summary>
    [DllImport("win32", EntryPoint = "strstr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* CrtStrstr(sbyte* arg1, sbyte* arg2);

    /// <summary>
    /// C malloc: returns null when the allocation fails; memory from it goes back through free.
    /// </summary>
    [DllImport("win32", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* malloc(uint arg1);

    /// <summary>
    /// strncmp compares at most arg3 bytes, so "abcX" and "abcY" compare equal when arg3 is 3.
    /// </summary>
    [DllImport("win32", EntryPoint = "strncmp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int strncmp(sbyte* arg1, sbyte* arg2, uint arg3);

    /// <summary>
    /// memmove copies arg3 bytes and handles overlapping ranges; it has no destination-size check,
    /// unlike memmove_s.
    /// </summary>
    [DllImport("win32", EntryPoint = "memmove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memmove(void* arg1, void* arg2, uint arg3);

    /// <summary>
    /// Win32 SetFilePointer: arg2 is the low 32 bits of the distance and arg3 optionally the high
    /// 32 bits. arg4 selects the origin: 0 for start, 1 for current and 2 for end. 0xFFFFFFFF can
    /// be a valid low half when arg3 is used, so the last error must be checked to tell failure
    /// apart.
    /// </summary>
    [DllImport("win32", EntryPoint = "SetFilePointer", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint SetFilePointer(void* arg1, int arg2, int* arg3, uint arg4);

    [DllImport("win32", EntryPoint = "_stricmp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _stricmp(sbyte* arg1, sbyte* arg2);

    /// <summary>
    /// Compares two WideStrings and returns an int whose sign orders them, with zero for equal.
    /// </summary>
    [DllImport("win32", EntryPoint = "compare", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int compare(std.WideString* arg1, std.WideString* arg2);

    /// <summary>
    /// Win32 FindNextFileW: returns zero when there are no more files, and the last error then
    /// tells end-of-list from a real failure.
    /// </summary>
    [DllImport("win32", EntryPoint = "FindNextFileW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int FindNextFileW(void* arg1, _WIN32_FIND_DATAW* arg2);

    /// <summary>
    /// wcsncat_s: appends at most arg4 characters of arg3 to arg1, whose total capacity in
    /// characters is arg2.
    /// </summary>
    [DllImport("win32", EntryPoint = "wcsncat_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int wcsncat_s(ushort* arg1, uint arg2, ushort* arg3, uint arg4);

    /// <summary>
    /// wcsstr: first occurrence of the UTF-16 text arg2 in arg1, or null.
    /// </summary>
    [DllImport("win32", EntryPoint = "wcsstr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ushort* wcsstr(ushort* arg1, ushort* arg2);

    /// <summary>
    /// Win32 RegQueryValueW reads the default value of subkey arg2 under arg1. arg4 is in and out,
    /// holding a size in bytes, not characters, so 260 UTF-16 units is 520. The result is a Win32
    /// error code, with zero meaning success.
    /// </summary>
    [DllImport("win32", EntryPoint = "RegQueryValueW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int RegQueryValueW(HKEY__* arg1, ushort* arg2, ushort* arg3, int* arg4);

    /// <summary>
    /// Win32 GetEnvironmentVariableW: returns the length without the terminator on success, or the
    /// size needed including the terminator if arg3 is too small. It returns 0 when the variable is
    /// absent.
    /// </summary>
    [DllImport("win32", EntryPoint = "GetEnvironmentVariableW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetEnvironmentVariableW(ushort* arg1, ushort* arg2, uint arg3);

    /// <summary>
    /// Declared without DllImport, like _mainCRTStartup: the body is native code reached through
    /// the Unmanaged implementation flag, and the raw pointer is returned unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// CRT _amsg_exit reports the runtime error numbered by arg1 and ends the process instead of
    /// returning.
    /// </summary>
    [DllImport("win32", EntryPoint = "_amsg_exit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _amsg_exit(int arg1);

    /// <summary>
    /// Initializes the /GS stack-protection cookie. It has to run before any function that checks
    /// that cookie returns, or the check would compare against a different value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void __security_init_cookie();

    /// <summary>
    /// Win32 Sleep: arg1 is in milliseconds. A value of 0 gives up the rest of the time slice
    /// without a fixed wait.
    /// </summary>
    [DllImport("win32", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint arg1);

    /// <summary>
    /// Two overloads marshal a managed string, and optionally an Exception, into a Cdecl native
    /// entry. The one-argument form binds ThrowModuleLoadException, while this form binds the
    /// _inner entry.
    /// </summary>
    [DllImport("win32", EntryPoint = "ThrowModuleLoadException_inner", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowModuleLoadException(string arg1, Exception arg2);

    [DllImport("win32", EntryPoint = "ThrowModuleLoadException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowModuleLoadException(string arg1);

    [DllImport("win32", EntryPoint = "InitializeModule", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void InitializeModule();

    [DllImport("win32", EntryPoint = "ThrowNestedModuleLoadException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowNestedModuleLoadException(Exception arg1, Exception arg2);

    /// <summary>
    /// arg1 is a managed delegate marshalled as a native function pointer. The marshaller keeps the
    /// delegate alive only for the call, so the caller must hold a reference for as long as native
    /// code may invoke it.
    /// </summary>
    [DllImport("win32", EntryPoint = "RegisterModuleUninitializer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RegisterModuleUninitializer(EventHandler arg1);

    /// <summary>
    /// CRT _cexit runs the registered exit handlers and flushes streams but, unlike exit, returns
    /// to the caller instead of ending the process.
    /// </summary>
    [DllImport("win32", EntryPoint = "_cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _cexit();

    [DllImport("win32", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* arg1);

    /// <summary>
    /// Standard C++ terminate: by default it aborts the process and does not return.
    /// </summary>
    [DllImport("win32", EntryPoint = "terminate", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void terminate();

    /// <summary>
    /// CRT pointer encoding: _decode_pointer(_encode_pointer(p)) gives back p, so a value stored
    /// encoded must be decoded before use.
    /// </summary>
    [DllImport("win32", EntryPoint = "_encode_pointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encode_pointer(void* arg1);

    [DllImport("win32", EntryPoint = "_decode_pointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _decode_pointer(void* arg1);

    /// <summary>
    /// Gives the encoded form of null, so a stored encoded pointer can be tested for "empty" by
    /// comparing it with this value rather than with zero.
    /// </summary>
    [DllImport("win32", EntryPoint = "_encoded_null", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encoded_null();
}
