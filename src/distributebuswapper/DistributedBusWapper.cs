using System;
using System.Runtime.InteropServices;

namespace MultiScreen.velvilix.distributebuswapper
{
    /// <summary>
    /// Values match the Win32 LoadLibraryEx dwFlags bits, so they can be combined with bitwise OR.
    /// </summary>
    [Flags]
    enum LoadLibraryFlags
    {
        /// <summary>
        /// Maps the module without calling its DllMain and without loading its dependencies, so
        /// exports found this way may not be ready to call.
        /// </summary>
        DONT_RESOLVE_DLL_REFERENCES = 0x0001,
        LOAD_IGNORE_CODE_AUTHZ_LEVEL = 0x0010,
        LOAD_LIBRARY_AS_DATAFILE = 0x0002,
        LOAD_LIBRARY_AS_DATAFILE_EXCLUSIVE = 0x0040,
        LOAD_LIBRARY_AS_IMAGE_RESOURCE = 0x0020,
        LOAD_LIBRARY_SEARCH_APPLICATION_DIR = 0x00000200,
        LOAD_LIBRARY_SEARCH_DEFAULT_DIRS = 0x00001000,
        LOAD_LIBRARY_SEARCH_DLL_LOAD_DIR = 0x00000100,
        LOAD_LIBRARY_SEARCH_SYSTEM32 = 0x00000800,
        LOAD_LIBRARY_SEARCH_USER_DIRS = 0x00000400,
        LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008
    }




    /// <summary>
    /// Loads and frees the native library by hand and turns exported functions into delegates.
    /// </summary>
    class DistributedBusWapper
    {
        #region LoadSDK
        /// <summary>
        /// Declared without SetLastError, so this reads the thread's raw last error, which the
        /// runtime may already have overwritten after the previous P/Invoke returned.
        /// </summary>
        [DllImport("Kernel32")]
        private static extern UInt32 GetLastError();
        /// <summary>
        /// No CharSet is given, so the file name is marshalled as ANSI and paths with non-ANSI
        /// characters can fail to resolve.
        /// </summary>
        [DllImport("Kernel32", SetLastError = true)]
        private static extern IntPtr LoadLibraryEx(String lpFileName, IntPtr hReservedNull, LoadLibraryFlags dwFlags);

        /// <summary>
        /// Marshals the file name as Unicode.
        /// </summary>
        [DllImport("Kernel32", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern IntPtr LoadLibrary(string lpFileName);

        /// <summary>
        /// Returns the handle of a module already loaded in the process without adding to its
        /// reference count.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetModuleHandle", SetLastError = true)]
        public static extern IntPtr GetModuleHandle(String libname);

        /// <summary>
        /// Export names are ANSI in the Win32 API, which matches the default marshalling used here.
        /// </summary>
        [DllImport("Kernel32", SetLastError = true)]
        public static extern IntPtr GetProcAddress(IntPtr handle, String funcname);

        /// <summary>
        /// Takes the whole module handle, so 64-bit handles reach FreeLibrary intact.
        /// </summary>
        [DllImport("Kernel32", SetLastError = true)]
        private static extern int FreeLibrary(IntPtr handle);
        /// <summary>
        /// 获取dll函数
        /// </summary>
        /// <param name="dllModule"></param>
        /// <param name="functionName"></param>
        /// <param name="t">委托类型</param>
        /// <returns></returns>
        public static Delegate GetFunctionAddress(IntPtr dllModule, string functionName, Type t)
        {
            // Returns IntPtr.Zero when the export does not exist, and that case yields null
            // instead of an exception.
            IntPtr address = GetProcAddress(dllModule, functionName);
            if (address == IntPtr.Zero)
            {
                return null;
            }
            // The delegate type t must match the export's signature and calling convention
            // exactly; no check is made here.
            return Marshal.GetDelegateForFunctionPointer(address, t);
        }

        /// <summary>
        /// Wraps a function pointer that came from native code; a zero pointer gives null so
        /// callers test the result before invoking it.
        /// </summary>
        public static Delegate GetDelegateFromIntPtr(IntPtr address, Type t)
        {
            if (address == IntPtr.Zero)
            {
                return null;
            }
            return Marshal.GetDelegateForFunctionPointer(address, t);
        }

        /// <summary>
        /// 加载Dll
        /// </summary>
        /// <param name="lpFileName"></param>
        /// <returns></returns>
        public static IntPtr LoadSDK(string lpFileName)
        {
            // A missing file returns IntPtr.Zero without calling Win32, so a zero result can mean
            // either "not found" or "load failed".
            if (System.IO.File.Exists(lpFileName))
            {
                // Loaded with no flags, so dependent DLLs are loaded and DllMain runs before any
                // export is called.
                IntPtr r = LoadLibraryEx(lpFileName, IntPtr.Zero, 0);

                // The marshaller saves this call's own error code; a failed load returns the
                // null handle itself.
                int err = Marshal.GetLastWin32Error();
                // Logs the handle and error code on every load attempt, whether it succeeds or
                // fails.
                velvilix.commonutil.LoggerUtils.Info($"LoadSDK Result:{r}, ErrorCode: {err}");
                return r;
            }
            else
            {
                // Same zero result as a failed load, so callers cannot tell the two cases apart.
                return IntPtr.Zero;
            }
        }
        /// <summary>
        /// 释放SDK
        /// </summary>
        /// <param name="handle"></param>
        /// <returns></returns>
        public static int ReleaseSDK(IntPtr handle)
        {
            // Returns 0 once FreeLibrary has been called, whatever it returned, and -1 for a
            // null handle or an exception.
            try
            {
                // A null handle is skipped and reported as -1.
                if (handle != IntPtr.Zero)
                {
                    velvilix.commonutil.LoggerUtils.Info($"FreeLibrary handle：{handle}");
                    // The FreeLibrary result is logged only, so a failed free still returns 0 to
                    // the caller.
                    int result = FreeLibrary(handle);
                    uint err = GetLastError();
                    velvilix.commonutil.LoggerUtils.Info($"FreeLibrary Result:{result}, ErrorCode: {err}");
                    return 0;
                }
                return -1;
            }
            catch (Exception e)
            {
                // Only the exception message is logged; the stack trace is dropped.
                velvilix.commonutil.LoggerUtils.Error(e.Message);
                return -1;
            }
        }
        #endregion
    }
}
