/*
 * Declares delegate types meant to be marshaled to native code as callbacks. The marshaler
 * converts each argument at the boundary: LPStr strings through the ANSI code page, LPUTF8Str
 * strings as UTF-8, BOOL from a 4-byte integer, and anything else passed as IntPtr left raw.
 */
using System;
using System.Runtime.InteropServices;

namespace MultiScreen.velvilix.distributebuswapper
{
    /// <summary>
    /// Holds only nested delegate types. Any instance passed to native code must stay referenced
    /// while native code may still call it.
    /// </summary>
    public class DistributedBusDelegate
    {
        /// <summary>
        /// isPlugin arrives as a 4-byte BOOL, so any nonzero value becomes true.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public unsafe delegate void ChangeDeviceCallBack([MarshalAs(UnmanagedType.Bool)] bool isPlugin,
                                                         [MarshalAs(UnmanagedType.LPStr)] string msg);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public unsafe delegate void CreateQRCodeString([Out] IntPtr qrcodeInfo);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public unsafe delegate void FileManagerCallBack([MarshalAs(UnmanagedType.LPStr)] string msg, [Out] int port);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public unsafe delegate void FileManagerRemountCallBack([MarshalAs(UnmanagedType.LPStr)] string driverLetter);

        /// <summary>
        /// profile is decoded as UTF-8, unlike the LPStr strings in the other delegates, which use
        /// the ANSI code page. Switching the attribute changes how any non-ASCII text is read.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public unsafe delegate void MSCServiceStateChange([Out] int state, [Out][MarshalAs(UnmanagedType.LPUTF8Str)] string profile);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public unsafe delegate void ProjectionDeviceDisconnectChange();

        /// <summary>
        /// The pointer and the count arrive together, but the signature names no element type.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public unsafe delegate void ProjectionDeviceListChange([Out] IntPtr allDevice, [Out] int sizeCount);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public unsafe delegate void ProjectionDeviceStateChange([Out] IntPtr device);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public unsafe delegate void ProjectionMirAndExpCastConnectResultDelegate([Out] int state);

        /// <summary>
        /// This is the only delegate here without UnmanagedFunctionPointer. When marshaled to a
        /// function pointer, it uses the platform default calling convention rather than Cdecl.
        /// </summary>
        public delegate void ProjectionMirAndExpstartCastCallBackDelegate([Out][MarshalAs(UnmanagedType.LPUTF8Str)] string profile);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public unsafe delegate void ProjectionServiceStateChange([Out] int state, [Out][MarshalAs(UnmanagedType.LPUTF8Str)] string profile);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public unsafe delegate void QrCodeCallback([Out][MarshalAs(UnmanagedType.LPStr)] string qrcodeInfo);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public unsafe delegate void RdbExecResultStdError([MarshalAs(UnmanagedType.LPStr)] string msgStdError);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public unsafe delegate void RdbExecResultStdOut([MarshalAs(UnmanagedType.LPStr)] string msgStdOut);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public unsafe delegate void CastMirrorPlayCallBack();
    }
}
