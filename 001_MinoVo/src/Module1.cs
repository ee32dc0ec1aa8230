/*
 * Holds process-wide static state and the extern declarations through which managed code calls
 * native Win32, C runtime and C++ library functions. These cover runtime startup and C++ exception
 * support, native string and stream objects, device-tree and device-interface enumeration, windows
 * and video capture, network adapters, routes and ICMP, serial ports and files, memory, disks, and
 * audio device capabilities. Every method is extern, so no logic lives here: results, errors and
 * ordering rules all come from the native side. Callers must keep the native pairings, such as
 * freeing each block with its own allocator and closing each handle with the function that matches
 * how it was opened. SuppressUnmanagedCodeSecurity on each declaration skips the runtime's
 * permission stack walk for each call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps this static's storage at one address for its whole lifetime, so
    /// a native pointer taken to it stays valid. Every field below carries the same attribute.
    /// </summary>
    [FixedAddressValueType]
    internal static int ProgressIndex;

    /// <summary>
    /// Each of the Progress.State fields is one shared static value. Any code that writes one
    /// changes what every reader sees, and nothing declared here orders concurrent writes.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State CurrentState;

    /// <summary>
    /// Nothing here orders a read of this flag against a write from another thread. A thread that
    /// polls it should use Volatile.Read or a lock to be sure it sees the latest value.
    /// </summary>
    [FixedAddressValueType]
    internal static bool IsRunning;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State PreviousState;

    [FixedAddressValueType]
    internal static int RetryCount;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State PendingState;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State FinalState;

    /// <summary>
    /// The runtime neither tracks nor frees memory reached through a raw pointer static, so whoever
    /// stores a value here owns the lifetime of what it points to.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* FiberPointer;

    [FixedAddressValueType]
    internal static int FiberId;

    /// <summary>
    /// Hides a pointer behind a per-process secret, and _decode_pointer reverses it, so
    /// decode(encode(p)) gives back p. A value encoded in one process cannot be decoded in another.
    /// ReliabilityContract allows these calls inside constrained execution regions.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint="_encode_pointer", CallingConvention=CallingConvention.Cdecl), ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* _encode_pointer(void* pointer);

    [DllImport("MSVCR80.dll", EntryPoint="_decode_pointer", CallingConvention=CallingConvention.Cdecl), ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* _decode_pointer(void* pointer);

    /// <summary>
    /// The encoded form of null is generally not zero, so test whether an encoded slot is empty by
    /// comparing it with this result, not with null.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint="_encoded_null", CallingConvention=CallingConvention.Cdecl), ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* _encoded_null();

    /// <summary>
    /// With MethodImplOptions.Unmanaged and no DllImport, the body is native code in this same
    /// module. PreserveSig hands back the raw return value with no HRESULT translation.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* _getFiberPtrId();

    /// <summary>
    /// Reports a C runtime error by its number and ends the process with exit code 255, so the call
    /// never returns to its caller.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint="_amsg_exit", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void _amsg_exit(int code);

    /// <summary>
    /// Seeds the value used to detect stack buffer overruns. It has to run before any protected
    /// native function is entered, because a frame that saw the old value would fail its check on
    /// return once the value changes.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void __security_init_cookie();

    /// <summary>
    /// Sleep(0) only gives up the rest of the time slice to ready threads of equal priority. Longer
    /// waits are rounded up to the timer tick, so Sleep(1) can last about 15.6 ms at the default 64
    /// Hz resolution.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint milliseconds);

    /// <summary>
    /// Without an EntryPoint, the runtime binds each ThrowLoadException overload by its method
    /// name. The two overloads differ only in whether an inner exception is passed.
    /// </summary>
    [DllImport("MSVCM80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void ThrowLoadException(string message, Exception innerException);

    [DllImport("MSVCM80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void ThrowLoadException(string message);

    /// <summary>
    /// It takes no arguments and returns nothing, so the only ways it can report a failure are
    /// throwing or ending the process.
    /// </summary>
    [DllImport("MSVCM80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void CheckModuleLoad();

    [DllImport("MSVCM80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void ThrowNestedLoadException(Exception innerException, Exception nestedException);

    /// <summary>
    /// A delegate passed to native code stays alive only while managed code still references it.
    /// The caller must hold on to the handler for as long as the native side may invoke it, or the
    /// collector can reclaim it first.
    /// </summary>
    [DllImport("MSVCM80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void RegisterUninitializer(EventHandler handler);

    /// <summary>
    /// _cexit runs the registered atexit handlers and flushes streams but leaves the process
    /// running. terminate ends it, calling abort unless a terminate handler has been installed.
    /// </summary>
    [DllImport("MSVCR80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void _cexit();

    [DllImport("MSVCR80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void terminate();

    /// <summary>
    /// It serves as a structured exception filter, so it returns 1 to run the handler, 0 to keep
    /// searching or -1 to resume at the faulting instruction.
    /// </summary>
    [DllImport("MSVCR80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

    /// <summary>
    /// With ThisCall, the first argument is the object the call acts on, and on x86 it is passed in
    /// ECX. Each ThisCall declaration below follows that rule for its first pointer.
    /// </summary>
    [DllImport("MSVCR80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void DestroyException(std.exception* exception);

    [DllImport("MSVCR80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern sbyte* ExceptionMessage(std.exception* exception);

    /// <summary>
    /// The object is built in memory the caller supplies. The memory must be large enough for the
    /// native object, and each object built this way needs exactly one matching destroy call before
    /// the memory is reused or freed.
    /// </summary>
    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern std.exception* ConstructException(std.exception* exception, std.exception* source);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void DestroyNarrowString(NarrowString* text);

    /// <summary>
    /// Memory handed to native C++ code must return through the release routine of the same
    /// library. Mixing free, LocalFree, GlobalFree and delete across allocators corrupts the heaps
    /// involved.
    /// </summary>
    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void ReleaseMemory(void* memory);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern sbyte* NarrowStringData(NarrowString* text);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern NarrowString* ConstructNarrowString(NarrowString* text, NarrowString* source);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void delete(void* memory);

    /// <summary>
    /// Passing null as deviceId locates the root of the device tree. Every CM_ call here returns a
    /// CONFIGRET, where 0 (CR_SUCCESS) means success; other values are configuration manager codes,
    /// not Win32 errors, so GetLastError does not describe them.
    /// </summary>
    [DllImport("SETUPAPI.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint CM_Locate_DevNodeW(uint* devInst, char* deviceId, uint flags);

    /// <summary>
    /// To list one level of the tree, take the first node from CM_Get_Child, then call
    /// CM_Get_Sibling on the last node found until it returns CR_NO_SUCH_DEVNODE. That code ends
    /// the level rather than signalling a failure.
    /// </summary>
    [DllImport("SETUPAPI.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint CM_Get_Sibling(uint* sibling, uint devInst, uint flags);

    [DllImport("SETUPAPI.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint CM_Get_Child(uint* child, uint devInst, uint flags);

    /// <summary>
    /// length is in bytes both ways. When the buffer is too small, the call returns CR_BUFFER_SMALL
    /// and writes the needed size into length. String properties are UTF-16, so a 10-character name
    /// needs (10 + 1) × 2 = 22 bytes.
    /// </summary>
    [DllImport("SETUPAPI.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint CM_Get_DevNode_Registry_PropertyW(uint devInst, uint property, uint* registryDataType, void* buffer, uint* length, uint flags);

    /// <summary>
    /// bufferLength counts characters, not bytes. A device ID is at most 200 characters
    /// (MAX_DEVICE_ID_LEN), so a 201-character buffer always leaves room for the terminator.
    /// </summary>
    [DllImport("SETUPAPI.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint CM_Get_Device_IDW(uint devInst, char* buffer, uint bufferLength, uint flags);

    /// <summary>
    /// problemNumber is meaningful only when status has the DN_HAS_PROBLEM bit set. Otherwise its
    /// value says nothing about the device.
    /// </summary>
    [DllImport("SETUPAPI.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint CM_Get_DevNode_Status(uint* status, uint* problemNumber, uint devInst, uint flags);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern WideString* AssignWideString(WideString* text, WideString* source);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void AppendWideString(WideString* text, WideString* source);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern WideString* ConstructWideString(WideString* text);

    /// <summary>
    /// The message is passed as a pointer to a narrow-string pointer, so the caller keeps the
    /// characters alive for the duration of the call.
    /// </summary>
    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern std.exception* ConstructException(std.exception* exception, sbyte** message);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern NarrowString* ConstructNarrowString(NarrowString* text, sbyte* source);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern std.exception* ConstructException(std.exception* exception);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern WideString* ConstructWideString(WideString* text, WideString* source);

    /// <summary>
    /// It never returns: unwinding starts from here. throwInfo describes the thrown type so that
    /// catch clauses can match it, and it must outlive the throw.
    /// </summary>
    [DllImport("MSVCR80.dll", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo);

    /// <summary>
    /// Calls the current invalid-parameter handler. The default handler ends the process.
    /// </summary>
    [DllImport("MSVCR80.dll", EntryPoint="_invalid_parameter_noinfo", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern void _invalid_parameter_noinfo();

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* @new(uint size);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void DestroyWideString(WideString* text);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern WideString* ConstructWideString(WideString* text, char* source);

    /// <summary>
    /// __CxxQueryExceptionSize gives the number of bytes the storage must hold. Registering records
    /// the in-flight exception when a catch is entered, and unregistering releases it at catch
    /// exit, with rethrow nonzero when the exception is leaving again. Each register call needs
    /// exactly one unregister on the same storage.
    /// </summary>
    [DllImport("MSVCR80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void __CxxUnregisterExceptionObject(void* storage, int rethrow);

    [DllImport("MSVCR80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern int __CxxQueryExceptionSize();

    /// <summary>
    /// Returns nonzero when the exception being handled is a rethrow of the current one rather than
    /// a new throw.
    /// </summary>
    [DllImport("MSVCR80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int __CxxDetectRethrow(void* exceptionPointers);

    [DllImport("MSVCR80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int __CxxRegisterExceptionObject(void* exceptionPointers, void* storage);

    /// <summary>
    /// Like __FrameUnwindFilter, it returns a structured-filter result. It compares the exception's
    /// type against type, and adjectives carries qualifiers of the catch.
    /// </summary>
    [DllImport("MSVCR80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int __CxxExceptionFilter(void* exceptionPointers, void* type, int adjectives, void* buildObject);

    /// <summary>
    /// A critical section must be initialized before first use and deleted only when no thread owns
    /// it. The owning thread may enter it again, but it must leave once for each enter, or other
    /// threads block forever.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void LeaveCriticalSection(_RTL_CRITICAL_SECTION* criticalSection);

    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* criticalSection);

    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* criticalSection);

    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void InitializeCriticalSection(_RTL_CRITICAL_SECTION* criticalSection);

    /// <summary>
    /// Windows may refuse the request when the caller does not own the foreground. It then returns
    /// zero, and the window may only flash in the taskbar.
    /// </summary>
    [DllImport("USER32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int SetForegroundWindow(HWND__* window);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern char* WideStringData(WideString* text);

    /// <summary>
    /// flags SWP_NOSIZE (0x1) | SWP_NOMOVE (0x2) = 0x3 changes only the z-order and ignores x, y,
    /// width and height. Passing (HWND)-1 as insertAfter places the window in the topmost band.
    /// </summary>
    [DllImport("USER32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int SetWindowPos(HWND__* window, HWND__* insertAfter, int x, int y, int width, int height, uint flags);

    /// <summary>
    /// SendMessageW waits until the target window procedure has handled the message and returns its
    /// result. A send across threads therefore blocks until the owning thread pumps messages.
    /// </summary>
    [DllImport("USER32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int SendMessageW(HWND__* window, uint message, uint wParam, int lParam);

    /// <summary>
    /// A window can only be destroyed from the thread that created it. Any other thread gets a
    /// failure with a zero result.
    /// </summary>
    [DllImport("user32.dll", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int DestroyWindow(HWND__* window);

    /// <summary>
    /// PostMessageW only queues the message and returns at once. Pointers passed in lParam must
    /// stay valid until the receiver has processed the message.
    /// </summary>
    [DllImport("USER32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int PostMessageW(HWND__* window, uint message, uint wParam, int lParam);

    /// <summary>
    /// Window handles can be reused after a window is destroyed. A nonzero result only means some
    /// window has this handle now, not necessarily the one first obtained.
    /// </summary>
    [DllImport("USER32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int IsWindow(HWND__* window);

    /// <summary>
    /// Returns null on failure. The returned window is driven by messages sent to it, and it
    /// belongs to the creating thread, which must pump messages for it to respond.
    /// </summary>
    [DllImport("AVICAP32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern HWND__* capCreateCaptureWindowW(char* windowName, uint style, int x, int y, int width, int height, HWND__* parent, int id);

    /// <summary>
    /// Every set returned by SetupDiGetClassDevsW needs exactly one call to this function.
    /// Interface and detail data read from the set are invalid afterwards.
    /// </summary>
    [DllImport("SETUPAPI.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int SetupDiDestroyDeviceInfoList(void* deviceInfoSet);

    /// <summary>
    /// LocalFree returns null on success and the original handle on failure, the reverse of most
    /// release calls.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* LocalFree(void* memory);

    /// <summary>
    /// Returns null when the request cannot be met. Every block must go back through free from the
    /// same runtime library.
    /// </summary>
    [DllImport("MSVCR80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* malloc(uint size);

    /// <summary>
    /// flags 0x40 (LMEM_ZEROINIT) together with 0x0 (LMEM_FIXED) gives zeroed memory whose handle
    /// is also its address.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* LocalAlloc(uint flags, uint size);

    /// <summary>
    /// This reads the thread's current error code directly. Marshal.GetLastWin32Error instead
    /// returns the value the runtime saved right after the last call marked SetLastError.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern uint GetLastError();

    /// <summary>
    /// Use it in two calls. First pass a null detailData and 0 size: the call fails with
    /// ERROR_INSUFFICIENT_BUFFER and writes requiredSize. Then allocate that many bytes and call
    /// again. cbSize in detailData must be the size of the fixed header, not of the whole buffer.
    /// </summary>
    [DllImport("SETUPAPI.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int SetupDiGetDeviceInterfaceDetailW(void* deviceInfoSet, _SP_DEVICE_INTERFACE_DATA* interfaceData, _SP_DEVICE_INTERFACE_DETAIL_DATA_W* detailData, uint detailDataSize, uint* requiredSize, _SP_DEVINFO_DATA* deviceInfoData);

    /// <summary>
    /// Call it with memberIndex 0, 1, 2 and so on until it returns zero with ERROR_NO_MORE_ITEMS.
    /// interfaceData.cbSize must be set before each call.
    /// </summary>
    [DllImport("SETUPAPI.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int SetupDiEnumDeviceInterfaces(void* deviceInfoSet, _SP_DEVINFO_DATA* deviceInfoData, _GUID* interfaceClassGuid, uint memberIndex, _SP_DEVICE_INTERFACE_DATA* interfaceData);

    /// <summary>
    /// flags 0x2 (DIGCF_PRESENT) | 0x10 (DIGCF_DEVICEINTERFACE) = 0x12 lists interfaces of devices
    /// present now. Failure returns INVALID_HANDLE_VALUE, not null.
    /// </summary>
    [DllImport("SETUPAPI.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* SetupDiGetClassDevsW(_GUID* classGuid, char* enumerator, HWND__* parent, uint flags);

    /// <summary>
    /// free(null) does nothing, so a pointer that may be null can be passed without a check.
    /// </summary>
    [DllImport("msvcr80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void free(void* memory);

    /// <summary>
    /// Pseudo-handles from GetCurrentProcess need no close. Handles from IcmpCreateFile are closed
    /// with IcmpCloseHandle instead.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int CloseHandle(void* handle);

    /// <summary>
    /// ioControlCode packs (DeviceType &lt;&lt; 16) | (Access &lt;&lt; 14) | (Function &lt;&lt; 2)
    /// | Method. For example, type 0x22, function 0x800, method 0 and access 0 give 0x220000 |
    /// 0x2000 = 0x222000.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int DeviceIoControl(void* device, uint ioControlCode, void* inBuffer, uint inBufferSize, void* outBuffer, uint outBufferSize, uint* bytesReturned, _OVERLAPPED* overlapped);

    /// <summary>
    /// Failure returns INVALID_HANDLE_VALUE (-1), not null. Serial ports above COM9 must be opened
    /// with the \\.\ prefix, for example \\.\COM10.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* CreateFileW(char* fileName, uint desiredAccess, uint shareMode, _SECURITY_ATTRIBUTES* securityAttributes, uint creationDisposition, uint flagsAndAttributes, void* templateFile);

    /// <summary>
    /// BatteryLifePercent is 255 when the charge is unknown, so treat that value as unknown rather
    /// than full.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int GetSystemPowerStatus(_SYSTEM_POWER_STATUS* status);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern WideString* AppendWideText(WideString* text, char* source);

    /// <summary>
    /// wideLength -1 means the input is null-terminated, and the count then includes the
    /// terminator. Passing multiByteLength 0 returns the needed size without writing anything.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int WideCharToMultiByte(uint codePage, uint flags, char* wideText, int wideLength, sbyte* multiByteText, int multiByteLength, sbyte* defaultChar, int* usedDefaultChar);

    /// <summary>
    /// GlobalFree, like LocalFree, returns null on success and the handle on failure. With
    /// GMEM_FIXED (0) the handle is the block's address.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* GlobalFree(void* memory);

    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* GlobalAlloc(uint flags, uint size);

    /// <summary>
    /// The root node has no parent, so asking for it returns CR_NO_SUCH_DEVNODE instead of a
    /// handle.
    /// </summary>
    [DllImport("SETUPAPI.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint CM_Get_Parent(uint* parent, uint devInst, uint flags);

    [DllImport("USER32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int UnregisterDeviceNotification(void* notification);

    /// <summary>
    /// Each non-null result must be passed to UnregisterDeviceNotification before the recipient
    /// window is destroyed. The filter's first field must hold its own size in bytes.
    /// </summary>
    [DllImport("USER32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* RegisterDeviceNotificationW(void* recipient, void* notificationFilter, uint flags);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern TextStream* ConstructTextStream(TextStream* stream, int mode);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void LoadTextStream(TextStream* stream, char* text, int length, int mode);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern StreamBuffer* ConstructStreamBuffer(StreamBuffer* buffer, int flags);

    /// <summary>
    /// Source and destination may overlap. It returns zero on success, and nonzero when a pointer
    /// is null or count exceeds destinationSize, in which case nothing is copied.
    /// </summary>
    [DllImport("MSVCR80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int memmove_s(void* destination, uint destinationSize, void* source, uint count);

    /// <summary>
    /// It reports only windows attached to the calling thread's message queue and returns null when
    /// that thread has none active.
    /// </summary>
    [DllImport("USER32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern HWND__* GetActiveWindow();

    /// <summary>
    /// convertedCount includes the terminating null. destinationSize is in bytes and count in wide
    /// characters, so converting "abc" reports 4.
    /// </summary>
    [DllImport("MSVCR80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int wcstombs_s(uint* convertedCount, sbyte* destination, uint destinationSize, char* source, uint count);

    /// <summary>
    /// The three 64-bit outputs allow sizes above 4 GB. freeBytesAvailable honours per-user quotas,
    /// so it can be smaller than totalFreeBytes, and any output may be null.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int GetDiskFreeSpaceExW(char* directory, _ULARGE_INTEGER* freeBytesAvailable, _ULARGE_INTEGER* totalBytes, _ULARGE_INTEGER* totalFreeBytes);

    [DllImport("msvcr80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern double ComputeValue(double value);

    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern uint GetCurrentThreadId();

    /// <summary>
    /// The millisecond counter wraps after 2^32 ms, about 49.7 days. Unsigned subtraction still
    /// measures intervals across the wrap: 200 − 4294967000 as uint is 496.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern uint GetTickCount();

    /// <summary>
    /// Returns zeroed memory of count × size bytes, and returns null when that product would
    /// overflow. The block is released with free.
    /// </summary>
    [DllImport("msvcr80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* calloc(uint count, uint size);

    /// <summary>
    /// A running thread reports STILL_ACTIVE (259). A thread that exits with that same code looks
    /// the same, so wait on the handle to tell the two apart.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int GetExitCodeThread(void* thread, uint* exitCode);

    /// <summary>
    /// Returns 0 (WAIT_OBJECT_0) when the handle is signalled, 0x102 (WAIT_TIMEOUT) on timeout and
    /// 0xFFFFFFFF on failure. 0xFFFFFFFF as milliseconds waits forever.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint WaitForSingleObject(void* handle, uint milliseconds);

    [DllImport("SHLWAPI.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int PathFileExistsW(char* path);

    /// <summary>
    /// Expects the braced form {xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx} and returns an HRESULT, 0 on
    /// success.
    /// </summary>
    [DllImport("OLE32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int CLSIDFromString(char* text, _GUID* clsid);

    /// <summary>
    /// path must hold at least 260 characters (MAX_PATH). The call inserts one backslash between
    /// the two parts when neither side has one.
    /// </summary>
    [DllImport("SHLWAPI.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int PathAppendW(char* path, char* more);

    /// <summary>
    /// path must hold at least 260 characters. A nonzero create asks for the folder to be made when
    /// it is missing.
    /// </summary>
    [DllImport("SHELL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int SHGetSpecialFolderPathW(HWND__* owner, char* path, int folder, int create);

    /// <summary>
    /// A GUID string is 38 characters plus a null, so bufferLength must be at least 39. The return
    /// value counts characters including the null, and is 0 when the buffer is too small.
    /// </summary>
    [DllImport("OLE32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int StringFromGUID2(_GUID* guid, char* buffer, int bufferLength);

    /// <summary>
    /// When size is too small, the call returns 111 (ERROR_BUFFER_OVERFLOW) and writes the needed
    /// byte count into size. Grow the buffer and retry, because adapters can appear between the two
    /// calls.
    /// </summary>
    [DllImport("IPHLPAPI.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint GetAdaptersAddresses(uint family, uint flags, void* reserved, _IP_ADAPTER_ADDRESSES_XP* addresses, uint* size);

    /// <summary>
    /// Changing the routing table needs administrative rights. Addresses and masks in the route row
    /// are in network byte order.
    /// </summary>
    [DllImport("IPHLPAPI.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint CreateIpForwardEntry(_MIB_IPFORWARDROW* route);

    [DllImport("IPHLPAPI.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint SetIpForwardEntry(_MIB_IPFORWARDROW* route);

    [DllImport("IPHLPAPI.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint DeleteIpForwardEntry(_MIB_IPFORWARDROW* route);

    /// <summary>
    /// Like the adapter queries, a too-small size returns an error and writes the needed byte
    /// count. A nonzero order sorts the rows.
    /// </summary>
    [DllImport("IPHLPAPI.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint GetIpForwardTable(_MIB_IPFORWARDTABLE* table, uint* size, int order);

    /// <summary>
    /// The C standard leaves abs undefined for the most negative int, whose positive value cannot
    /// be represented.
    /// </summary>
    [DllImport("msvcr80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern int abs(int value);

    [DllImport("msvcr80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern double fabs(double value);

    /// <summary>
    /// Like _getFiberPtrId, this is native code within this module; it has no DllImport.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* AllocateMemory(uint size);

    /// <summary>
    /// The mode applies to the whole process and the call returns the previous mode. That lets a
    /// caller restore it after the work that needed the change.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern uint SetErrorMode(uint mode);

    /// <summary>
    /// count is in wide characters. When the output does not fit, the call returns a negative value
    /// and may leave the buffer without a terminator.
    /// </summary>
    [DllImport("MSVCR80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int _vsnwprintf(char* buffer, uint count, char* format, sbyte* arguments);

    /// <summary>
    /// Index 0 (SM_CXSCREEN) and 1 (SM_CYSCREEN) give the primary screen's width and height in
    /// pixels.
    /// </summary>
    [DllImport("USER32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern int GetSystemMetrics(int index);

    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void GetSystemInfo(_SYSTEM_INFO* info);

    /// <summary>
    /// A null name returns the handle of the executable itself. The call does not add a reference,
    /// so its result must not be passed to FreeLibrary.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern HINSTANCE__* GetModuleHandleW(char* moduleName);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern NarrowString* ConstructNarrowString(NarrowString* text);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void DestroyTextStream(TextStream* stream);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void DestroyStreamBuffer(StreamBuffer* buffer);

    [DllImport("ICMP.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int IcmpCloseHandle(void* handle);

    [DllImport("WS2_32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint inet_addr(sbyte* address);

    /// <summary>
    /// Failure returns INVALID_HANDLE_VALUE. Each handle obtained here is closed with
    /// IcmpCloseHandle.
    /// </summary>
    [DllImport("ICMP.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* IcmpCreateFile();

    /// <summary>
    /// IPv4 only. A too-small buffer returns 111 (ERROR_BUFFER_OVERFLOW) with the needed size
    /// written to size.
    /// </summary>
    [DllImport("IPHLPAPI.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint GetAdaptersInfo(_IP_ADAPTER_INFO* adapterInfo, uint* size);

    /// <summary>
    /// Valid device ids run from 0 to the count from waveInGetNumDevs minus one. capsSize must be
    /// the structure size, and a result of 0 (MMSYSERR_NOERROR) means success.
    /// </summary>
    [DllImport("WINMM.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint waveInGetDevCapsW(uint deviceId, tagWAVEINCAPSW* caps, uint capsSize);

    [DllImport("WINMM.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern uint waveInGetNumDevs();

    [DllImport("WINMM.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static extern uint waveOutGetNumDevs();

    [DllImport("WINMM.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern uint waveOutGetDevCapsW(uint deviceId, tagWAVEOUTCAPSW* caps, uint capsSize);

    /// <summary>
    /// Returns a negative, zero or positive value by the first differing byte, and 0 when count is
    /// 0.
    /// </summary>
    [DllImport("MSVCR80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int memcmp(void* first, void* second, uint count);

    /// <summary>
    /// On a serial port, success with bytesRead 0 means the read timed out under the current
    /// timeouts. On a file, it means end of file.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int ReadFile(void* file, void* buffer, uint bytesToRead, uint* bytesRead, _OVERLAPPED* overlapped);

    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int WriteFile(void* file, void* buffer, uint bytesToWrite, uint* bytesWritten, _OVERLAPPED* overlapped);

    /// <summary>
    /// Fill the structure with GetCommState first, then change only what is needed, so that fields
    /// left alone keep the driver's values. DCBlength must hold the structure size.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int SetCommState(void* file, _DCB* dcb);

    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int GetCommState(void* file, _DCB* dcb);

    /// <summary>
    /// ReadIntervalTimeout 0xFFFFFFFF with the two read totals at 0 makes ReadFile return at once
    /// with whatever bytes are already buffered, even none.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int SetCommTimeouts(void* file, _COMMTIMEOUTS* timeouts);

    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int GetCommTimeouts(void* file, _COMMTIMEOUTS* timeouts);

    /// <summary>
    /// The queue sizes are only recommendations, and the driver may keep its own.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int SetupComm(void* file, uint inQueueSize, uint outQueueSize);

    /// <summary>
    /// dwOSVersionInfoSize must be set to the structure size before the call, or the call fails.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int GetVersionExW(_OSVERSIONINFOW* versionInfo);

    /// <summary>
    /// LoadLibraryW adds a reference and FreeLibrary removes one. A module unloads only when its
    /// count reaches zero, so each load needs one free.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int FreeLibrary(HINSTANCE__* module);

    /// <summary>
    /// Returns a pseudo-handle (-1) that stands for the current process, with no need to close it.
    /// </summary>
    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* GetCurrentProcess();

    [DllImport("KERNEL32.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern HINSTANCE__* LoadLibraryW(char* fileName);

    /// <summary>
    /// Returns an HRESULT: 0 (S_OK) on success, and 1 (S_FALSE) when the folder does not exist.
    /// path must hold 260 characters.
    /// </summary>
    [DllImport("SHFOLDER.DLL", SetLastError=true, CallingConvention=CallingConvention.StdCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern int SHGetFolderPathW(HWND__* owner, int folder, void* token, uint flags, char* path);

    /// <summary>
    /// A null memory acts like malloc. On failure the call returns null and leaves the old block
    /// untouched, so keep the result in a separate variable to avoid losing that block.
    /// </summary>
    [DllImport("msvcr80.dll", SetLastError=true, CallingConvention=CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern void* realloc(void* memory, uint size);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern ValueBox* CopyValueBox(ValueBox* box, ValueBox* source);

    [DllImport("MSVCP80.dll", SetLastError=true, CallingConvention=CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    public static unsafe extern RefBox* CopyRefBox(RefBox* box, RefBox* source);
}
