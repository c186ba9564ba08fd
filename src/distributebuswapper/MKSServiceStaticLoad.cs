/*
 * Binds the MSC service lifecycle exports of the library named by
 * DistributedBusStaticLoad.LIB_NAME, using Cdecl. Every call returns void, so progress can be
 * observed only through the registered state callback.
 */
using System.Runtime.InteropServices;

namespace MultiScreen.velvilix.distributebuswapper
{
    class MKSServiceStaticLoad
    {
        /// <summary>
        /// 注册回调状态 在这个回调函数里面启动播控镜像服务
        /// </summary>
        /// <param name="serviceStateChange"></param>
        /// <returns></returns>
        [DllImport(DistributedBusStaticLoad.LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void registerServiceStateCallBack(DistributedBusDelegate.MSCServiceStateChange serviceStateChange);

        [DllImport(DistributedBusStaticLoad.LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void initMSCService();

        [DllImport(DistributedBusStaticLoad.LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void startMSCService();

        /// <summary>
        /// configPath goes as an ANSI char*; passing null sends a null pointer.
        /// </summary>
        [DllImport(DistributedBusStaticLoad.LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void startMSCServiceServer([In, MarshalAs(UnmanagedType.LPStr)] string configPath);

        [DllImport(DistributedBusStaticLoad.LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void stopMSCServiceServer();
    }
}
