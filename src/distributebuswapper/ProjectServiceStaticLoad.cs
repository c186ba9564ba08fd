/*
 * Binds the projection service exports of the library named by DistributedBusStaticLoad.LIB_NAME.
 * Callbacks are registered first, then the service is initialised and started. Device and state
 * changes then arrive through those delegates, while the void methods return no status at all.
 */
using System.Runtime.InteropServices;

namespace MultiScreen.velvilix.distributebuswapper
{
    class ProjectServiceStaticLoad
    {
        /// <summary>
        /// Each of the three delegates is stored by native code for later events, so all three
        /// instances must stay referenced while registered.
        /// </summary>
        [DllImport(DistributedBusStaticLoad.LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int registerProjectDeviceCallBack(DistributedBusDelegate.ProjectionDeviceListChange listChange, DistributedBusDelegate.ProjectionDeviceStateChange stateChange, DistributedBusDelegate.ProjectionDeviceDisconnectChange disconnectChange);

        [DllImport(DistributedBusStaticLoad.LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int registerProjectStateCallBack(DistributedBusDelegate.ProjectionServiceStateChange serviceStateChange);

        [DllImport(DistributedBusStaticLoad.LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int initProjectService();
        [DllImport(DistributedBusStaticLoad.LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int startProjectionService();

        [DllImport(DistributedBusStaticLoad.LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int stopProjectionService();


        /// <summary>
        /// Both profile strings go as ANSI char*. Each flag is marshalled as a 4-byte BOOL, so the
        /// native parameters must be int-sized.
        /// </summary>
        [DllImport(DistributedBusStaticLoad.LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void CreateConnection([In, MarshalAs(UnmanagedType.LPStr)] string serviceProfile, [In, MarshalAs(UnmanagedType.LPStr)] string connectionProfile,
            [In, MarshalAs(UnmanagedType.Bool)] bool isPhysical, [In, MarshalAs(UnmanagedType.Bool)] bool needStartService);

        /// <summary>
        /// Has the same signature as OnStartProjection below, so swapping the two calls still
        /// compiles without any warning.
        /// </summary>
        [DllImport(DistributedBusStaticLoad.LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void StartProjection([In, MarshalAs(UnmanagedType.LPStr)] string deviceId, [In, MarshalAs(UnmanagedType.LPStr)] string qrcodeInfo);

        [DllImport(DistributedBusStaticLoad.LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void OnStartProjection([In, MarshalAs(UnmanagedType.LPStr)] string deviceId, [In, MarshalAs(UnmanagedType.LPStr)] string qrcodeInfo);

        [DllImport(DistributedBusStaticLoad.LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void QueryDeviceBattery();

        /// <summary>
        /// rejectReson is sent as an ANSI char* alongside deviceId.
        /// </summary>
        [DllImport(DistributedBusStaticLoad.LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void ProjectRejectDevice([In, MarshalAs(UnmanagedType.LPStr)] string deviceId, [In, MarshalAs(UnmanagedType.LPStr)] string rejectReson);

    }
}
