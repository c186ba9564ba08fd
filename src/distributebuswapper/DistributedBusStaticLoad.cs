/*
 * Declares the managed entry points into one native library, grouped as background input service,
 * pad menu, mirror casting, clipboard, file-manager mounts, service publishing and subscription,
 * device discovery and connection, command and payload exchange, the RDB channel and PIN and IP
 * queries. Every entry point uses the Cdecl convention. Strings marked LPStr, and the plain String
 * parameters (the default for DllImport without a CharSet), are passed as ANSI char*. Results come
 * back as an int status, through delegates the native code calls, or as raw pointers. Structures
 * travel as IntPtr or ref IntPtr to memory the caller fills, so their layout must match the native
 * side.
 */
using System;
using System.Runtime.InteropServices;

namespace MultiScreen.velvilix.distributebuswapper
{
    /// <summary>
    /// Internal, static-only holder of extern declarations with no managed state of its own. The
    /// runtime finds and binds the library on the first call to any member, not when the class is
    /// loaded. A missing library surfaces at that call as DllNotFoundException, and a missing
    /// export as EntryPointNotFoundException. Delegate arguments stay alive only for the length of
    /// the call, so a delegate the native side keeps must also be held in a managed field until it
    /// is unregistered.
    /// </summary>
    class DistributedBusStaticLoad
    {
        /// <summary>
        /// Shared by MKSServiceStaticLoad and ProjectServiceStaticLoad, so all three classes bind
        /// to the same module. Being const, its value is compiled into each DllImport attribute, so
        /// a change takes effect only after every referencing class is rebuilt. The name has no
        /// directory, so Windows resolves it through its normal DLL search order, starting with the
        /// application directory.
        /// </summary>
        internal const string LIB_NAME = "libDistributeBus.dll"; 

        /// <summary>
        /// Nbackservice start
        /// </summary>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int startInputBackService();


        /// <summary>
        /// Nbackservice stop
        /// </summary>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int stopInputBackService();



        #region 灭屏
        // pad菜单显示
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void sendOpenPadMenu([In, MarshalAs(UnmanagedType.Bool)] bool isOpen);


        #endregion



        #region Mirror    
        /// <summary>
        /// 镜像扩展播控SDK初始化
        /// </summary>
        /// <param name="param">初始化参数 json序列化 [DistributeBusStruct.CastInfo]</param>
        /// <param name="castMirrorPlayCallBack">初始化回调函数</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int initCastInfo(String param, DistributedBusDelegate.CastMirrorPlayCallBack castMirrorPlayCallBack);


        /// <summary>
        /// 设置投屏接收端连接码返回回调
        /// </summary>
        /// <param name="mProjectionMirAndExpCastConnectResult"> 投屏接收端连接码返回回调 </param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int setCastConnectCallback(DistributedBusDelegate.ProjectionMirAndExpCastConnectResultDelegate mProjectionMirAndExpCastConnectResult);


        /// <summary>
        /// 播放镜像
        /// </summary>
        /// <param name="mirrorType">镜像模式</param>
        /// <param name="deviceId">连接码</param>
        /// <param name="pinCode">验证码</param>
        /// <param name="timeOut">超时时间</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int startCurrentCast(int mirrorType, [In, MarshalAs(UnmanagedType.LPStr)] string deviceId, [In, MarshalAs(UnmanagedType.LPStr)] string pinCode, int timeOut);

        /// <summary>
        /// 停止投屏
        /// </summary>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int stopCurrentCast();

        /// <summary>
        /// 挂起投屏
        /// </summary>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int suspendCast();


        /// <summary>
        /// 恢复投屏
        /// </summary>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int resumeCast();

        /// <summary>
        /// 设置镜像音频源
        /// </summary>
        /// <param name="audioSource">音频源</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int setMirrorAndExpandAudioSource(int audioSource);

        /// <summary>
        /// 设置镜像最大码率
        /// </summary>
        /// <param name="videoSource">视频码率</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int setMirrorAndExpandVideoMaxBitRate(int videoSource);

        /// <summary>
        /// 设置设备信息
        /// </summary>
        /// <param name="deviceInfo">设备信息 [DistributeBusStruct.PAY_LOAD_PARAM]</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int setMirrorAndExpandDeviceInfo(String deviceInfo);


        /// <summary>
        /// 发送镜像快速开启消息  主机 用于唤醒 手机
        /// </summary>
        /// <param name="jsonInfo">发送的消息内容[DistributeBusStruct.MessageInfo]</param>
        /// <param name="startcastCallBack">接收方发送通知后的命令</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int sendNormalMessage(String jsonInfo, DistributedBusDelegate.ProjectionMirAndExpstartCastCallBackDelegate startcastCallBack);
        #endregion

        #region 剪贴板
        /// <summary>
        /// 开启剪贴板服务
        /// </summary>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int startClipboardService();

        /// <summary>
        /// 关闭剪贴板服务
        /// </summary>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int stopClipboardService();

        #endregion


        #region F5.5文件管理
        /// <summary>
        /// 启动文件管理服务
        /// </summary>
        /// <param name="fileManagerCallBack">启动文件管理服务回调</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int startFileManagerService(DistributedBusDelegate.FileManagerCallBack fileManagerCallBack);

        /// <summary>
        /// 重连接
        /// </summary>
        /// <param name="ip">要挂载的ip</param>
        /// <param name="port">端口</param>
        /// <param name="uipid">uid+pid</param>
        /// <param name="callBack">挂载回调 int32 状态值 success = 0 错误码 string 挂载驱动名</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int remountFileManager([In, MarshalAs(UnmanagedType.LPStr)] string ip,[In, MarshalAs(UnmanagedType.LPStr)] string port, [In, MarshalAs(UnmanagedType.LPStr)] string uipid, DistributedBusDelegate.FileManagerRemountCallBack callBack);

        /// <summary>
        /// 卸载要调用文件管理服务必须启动文件管理之前卸载
        /// </summary>
        /// <param name="driverLetter">读取到挂载信息是传入的驱动器名</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int unMountFileManager([In, MarshalAs(UnmanagedType.LPStr)] string driverLetter);

        /// <summary>
        /// Takes the drive name as an ANSI char*, the same marshalling unMountFileManager uses, and
        /// returns the native int status unchanged. A null string reaches native code as a null
        /// pointer, and characters outside the ANSI code page are replaced during conversion.
        /// </summary>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int openFileManager([In, MarshalAs(UnmanagedType.LPStr)] string driberLetter);
        #endregion

        #region 分布式信道

        /// <summary>
        /// 开启本端设备被发现
        /// </summary>
        /// <param name="advertsingConfig">设备被发现的配置结构体，[DistributeBusStruct.AdvertsingConfig]， 传转换为intPtr的指针地址</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int startAdvertsing(ref IntPtr advertsingConfig);

        /// <summary>
        /// 初始化分布式总线即P2P服务， 切换网络调用
        /// </summary>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int distributeBusInit();
        /// <summary>
        /// Both this and setMirrorAndExpandDeviceInfo send their text as ANSI char*. Here the
        /// MarshalAs(LPStr) says so explicitly, while the other relies on the default String
        /// marshalling for a DllImport without a CharSet. Adding a CharSet to either declaration
        /// would change only that one. The text is copied for the length of the call, so native
        /// code must copy it if it keeps it.
        /// </summary>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int updateDeviceInfo([In, MarshalAs(UnmanagedType.LPStr)] String deviceInfo);

        #region


        /// <summary>
        /// 发布分布式服务
        /// </summary>
        /// <param name="publishServiceParam">发布分布式服务参数 针对 安卓宿主及设备PC均有效[DistributeBusStruct.PublishServiceParam]， 传转换为intPtr的指针地址</param>
        /// <param name="serviceCallBack">接收端回调</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int publishService(ref IntPtr publishServiceParam, ref IntPtr serviceCallBack)
;

        /// <summary>
        /// 订阅远程设备的服务
        /// </summary>
        /// <param name="publishServiceParam">订阅远程服务的参数[DistributeBusStruct.PublishServiceParam]， 传转换为intPtr的指针地址</param>
        /// <param name="ownerUUID">订阅远程服务的拥有者UUID</param>
        /// <returns></returns>
        [DllImportAttribute(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int subscribeRemoteService(ref IntPtr publishServiceParam, [In, MarshalAs(UnmanagedType.LPStr)] string ownerUUID);


        /// <summary>
        /// 订阅本地设备的服务 本机自己调用，不经过网络
        /// </summary>
        /// <param name="publishServiceParam">订阅远程服务的参数[DistributeBusStruct.PublishServiceParam]， 传转换为intPtr的指针地址</param>
        /// <param name="ownerUUID">订阅本地服务的拥有者UUID</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int subscribeLocalService(ref IntPtr publishServiceParam, [In, MarshalAs(UnmanagedType.LPStr)] string ownerUUID);
        #endregion
        #endregion


        #region WIFI
        #region 设备相关
        #region 发现设备
        /// <summary>
        /// 注册设备发现回调  调用此方法会注册指定类型设备在线状态变化的回调函数
        /// 对于被发现端设备，不需要调用这个方法
        /// </summary>
        /// <param name="deviceCallBack">接收设备发现回调 序列化 [DistributeBusStruct.DeviceCallBack]， 传转换为intPtr的指针地址</param>
        /// <returns></returns>
        [DllImportAttribute(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int registerDeviceCallBack(ref IntPtr deviceCallBack);


        /// <summary>
        /// 注销 在线状态改变的回调函数，调用registerDeviceCallBack方法后，应该适时调用此方法
        /// </summary>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int unregisteDeviceCallBack();

        /// <summary>
        /// 发现设备
        /// </summary>
        [DllImportAttribute(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void discovery();

        /// <summary>
        /// 发现指定设备 调用此方法后， 指定类型设备在线状态后，会触发调用的回调函数
        /// </summary>
        /// <param name="discoveryType">发现的类型   级别从低到高 NIUTECHHOST 安卓主机， MACHOST OMS盒子盒子，DESKTOP 桌面</param>
        /// <param name="deviceCallBack">接收设备发现回调 序列化 [DistributeBusStruct.DeviceCallBack] 转换为intPtr的指针地址</param>
        /// <returns></returns>
        [DllImportAttribute(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void discoveryDevice(DistributeBusStruct.DISCOVERY_TYPE discoveryType, ref IntPtr deviceCallBack);

        /// <summary>
        /// 停止主动发现
        /// </summary>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int stopDiscoveryDevice();
        #endregion

        #region 连接设备
        /// <summary>
        /// 连接指定的设备
        /// </summary>
        /// <param name="deviceId">设备的ID</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int connectDevice([In, MarshalAs(UnmanagedType.LPStr)] string deviceId);


        /// <summary>
        /// 去连接关闭指定的设备
        /// </summary>
        /// <param name="deviceId">设备的ID</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int disconnectDevice([In, MarshalAs(UnmanagedType.LPStr)] String deviceId);

        #endregion
        #endregion
        #region 服务相关
        #region 连接监听
        /// <summary>
        /// 注册连接监听
        /// </summary>
        /// <param name="serviceUUID">服务的UUID</param>
        /// <param name="callBack">回调函数 [DistributeBusStruct.LifeCallBack]  转换为intPtr的指针地址</param>
        /// <returns></returns>
        [DllImportAttribute(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int registerConnectLifeCallBack([In, MarshalAs(UnmanagedType.LPStr)] string serviceUUID, ref IntPtr callBack);

        /// <summary>
        /// 注销连接监听
        /// </summary>
        /// <param name="serviceUUID">服务的UUID</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int unregisterConnectLifeCallBack([In, MarshalAs(UnmanagedType.LPStr)] string serviceUUID);
        #endregion
        #region 授权相关
        /// <summary>
        /// 授权建立连接
        /// </summary>
        /// <param name="accepctDeviceId">授权同意设备id</param>
        /// <param name="disconnectDeviceId">拒绝同意设备id</param>
        /// <returns></returns>
        [DllImportAttribute(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int acceptDevice([In, MarshalAs(UnmanagedType.LPStr)] string accepctDeviceId, [In, MarshalAs(UnmanagedType.LPStr)] string disconnectDeviceId);

        /// <summary>
        /// 拒绝授权的设备
        /// </summary>
        /// <param name="deviceId">拒绝设备Id</param>
        /// <param name="serviceUUID">拒绝授权的服务</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int rejectDevice([In, MarshalAs(UnmanagedType.LPStr)] string deviceId, [In, MarshalAs(UnmanagedType.LPStr)] string serviceUUID, [In, MarshalAs(UnmanagedType.LPStr)] string rejectReson);
        #endregion


        #region 远程服务 本机服务 启动关闭服务
        /// <summary>
        /// 启动远程服务
        /// </summary>
        /// <param name="serviceParam">服务参数  [DistributeBusStruct.RemoteServiceParam] 转换为intPtr的指针地址</param>
        [DllImportAttribute(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void startRemoteService(ref IntPtr serviceParam);

        /// <summary>
        /// 启动本机服务 异端设备禁止启动此服务
        /// </summary>
        /// <param name="serviceParam">服务参数 2020.2.28 修改 [DistributeBusStruct.LocalServiceParam] 可转换为intPtr的指针地址</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void startLocalService(ref IntPtr serviceParam);

        /// <summary>
        /// 启动消息回调 异端设备禁止启动此服务
        /// </summary>
        /// <param name="serviceParam">服务回调消息参数[DistributeBusStruct.LocalServiceParam] 可转换为intPtr的指针地址PayloadCallBack为null</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void startServiceCallBack(ref IntPtr  serviceParam);

        /// <summary>
        /// 停止远程服务
        /// </summary>
        /// <param name="serviceParam">服务参数 [DistributeBusStruct.RemoteServiceParam] 可转换为intPtr的指针地址</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void stopRemoteService(ref IntPtr serviceParam);


        /// <summary>
        /// 停止本机服务 异端设备禁止启动此服务
        /// </summary>
        /// <param name="serviceParam">服务参数[DistributeBusStruct.LocalServiceParam] 可转换为intPtr的指针地址</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void stopLocalService(ref IntPtr serviceParam);


        /// <summary>
        /// 停止消息回调 异端设备禁止启动此服务
        /// </summary>
        /// <param name="serviceParam">服务回调消息参数[DistributeBusStruct.LocalServiceParam] 可转换为intPtr的指针地址PayloadCallBack为null</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void stopServiceCallBack(ref IntPtr serviceParam);
        #endregion
        #endregion
        #region 命令分发接口
        /// <summary>
        /// 发送命令请求
        /// </summary>
        /// <param name="serviceUUID">服务的UUID</param>
        /// <param name="buffer">发送的命令缓存数据  [DistributeBusStruct.DistributeBuffer] 可转换为intPtr的指针地址buffer</param>
        /// <returns></returns>
        [DllImportAttribute(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int sendDistributeCommand([In, MarshalAs(UnmanagedType.LPStr)] string serviceUUID, IntPtr buffer);

        /// <summary>
        /// 收到命令回复
        /// </summary>
        /// <param name="serviceUUID">服务的UUID</param>
        /// <param name="buffer">要回复的命令数据  [DistributeBusStruct.DistributeBuffer] 可转换为intPtr的指针地址buffer</param>
        /// <returns></returns>
        [DllImportAttribute(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int receiveDistributeCommand([In, MarshalAs(UnmanagedType.LPStr)] string serviceUUID, IntPtr buffer);
        #endregion
        #endregion

        #region 聚点功能

        /// <summary>
        /// 断开设备连接
        /// </summary>
        /// <param name="endPountId">设备的ID</param>
        /// <param name="serviceUUID">需要断开的服务的UUID</param>
        /// <returns></returns>
        [DllImportAttribute(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int disconnectFromEndPoint([In, MarshalAs(UnmanagedType.LPStr)] string endPountId, [In, MarshalAs(UnmanagedType.LPStr)] string serviceUUID);

        /// <summary>
        /// 断开所有设备连接
        /// </summary>
        /// <returns></returns>
        [DllImportAttribute(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int stopAllPoints();

        #region 请求连接

        /// <summary>
        /// 请求连接
        /// </summary>
        /// <param name="serviceUUID">服务UUID</param>
        /// <param name="callBack">回调函数指针 序列化[DistributeBusStruct.ConnectionResultCallBackStruct] 转换为intPtr的指针地址</param>
        /// <param name="option">转发还是直连 序列化[DistributeBusStruct.ConnectionOptions] 转换为intPtr的指针地址</param>
        /// <returns></returns>
        [DllImportAttribute(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int requestConnection([In, MarshalAs(UnmanagedType.LPStr)] string serviceUUID, IntPtr callBack, IntPtr option);

        /// <summary>
        /// 接受连接
        /// </summary>
        /// <param name="serviceUUID">服务UUID</param>
        /// <param name="payloadCallBack">回调函数指针 序列化[DistributeBusStruct.PayloadCallBack] 转换为intPtr的指针地址</param>
        /// <returns></returns>
        [DllImportAttribute(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int acceptConnection([In, MarshalAs(UnmanagedType.LPStr)] string serviceUUID, IntPtr payloadCallBack);

        /// <summary>
        /// 拒绝连接
        /// </summary>
        /// <param name="serviceUUID">服务UUID</param>
        /// <returns></returns>
        [DllImportAttribute(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int rejectConnection([In, MarshalAs(UnmanagedType.LPStr)] string serviceUUID);


        /// <summary>
        /// 断开连接
        /// </summary>
        /// <param name="serviceUUID">服务UUID</param>
        /// <returns></returns>
        [DllImportAttribute(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int closeConnection([In, MarshalAs(UnmanagedType.LPStr)] string serviceUUID);
        #endregion
        #region 发送信息
        /// <summary>
        /// 发送命令信息
        /// </summary>
        /// <param name="serviceUUID">服务UUID</param>
        /// <param name="profile">消息内容</param>
        [DllImportAttribute(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int sendCommandMsg([In, MarshalAs(UnmanagedType.LPStr)] string serviceUUID, [In, MarshalAs(UnmanagedType.LPStr)] string profile);

        /// <summary>
        /// 发送负载
        /// </summary>
        /// <param name="serviceUUID">服务UUID</param>
        /// <param name="payload">发送的负载 参考发送类型 [DistributeBusStruct.Payload] 转换为intPtr的指针地址</param>
        /// <returns></returns>
        [DllImportAttribute(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int sendPayload([In, MarshalAs(UnmanagedType.LPStr)] string serviceUUID, IntPtr payload);
        /// <summary>
        /// 停止发送文件
        /// </summary>
        /// <param name="serviceUUID">服务UUID</param>
        /// <param name="payloadId">发送文件payload Id</param>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int cancelPayload([In, MarshalAs(UnmanagedType.LPStr)] string serviceUUID, Int64 payloadId);

        #endregion
        #endregion

    #region RDB
        /// <summary>
        /// Returns void, so the QR text is delivered only through the callback. If native code
        /// invokes the callback after this call returns, the delegate instance must still be
        /// referenced from managed code. Otherwise the garbage collector may reclaim it and the
        /// stored function pointer becomes invalid.
        /// </summary>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void createQrCodeInfo(DistributedBusDelegate.CreateQRCodeString callback);
        /// <summary>
        /// Takes no arguments and returns void, so managed code cannot tell from this call whether
        /// the release succeeded.
        /// </summary>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void releaseResource();

        /// <summary>
        /// The port goes as a 32-bit signed int. isForward is marshalled as a 4-byte Win32 BOOL (0
        /// for false, 1 for true), so the native parameter must be int-sized, not a one-byte bool.
        /// For example, false passes 0x00000000.
        /// </summary>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void removeRdbPort(Int32 port,[In, MarshalAs(UnmanagedType.Bool)] bool isForward);
        /// <summary>
        /// Registers a single delegate and returns an int status. Because device-change events
        /// arrive later, the delegate passed here must stay referenced for as long as the
        /// registration is meant to last.
        /// </summary>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int registerZTEUSBDeviceEvent(DistributedBusDelegate.ChangeDeviceCallBack changeDeviceCallBack);

     
        /// <summary>
        /// The command text is converted to an ANSI char* for the call. The int status is the only
        /// result this declaration returns directly. Any output the command produces is not
        /// returned here; the two registerRdbExecResult declarations below take delegates for that
        /// purpose.
        /// </summary>
        [DllImportAttribute(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ExecuteRDBCommand([In, MarshalAs(UnmanagedType.LPStr)] string msg);

        /// <summary>
        /// Takes a delegate of type RdbExecResultStdOut, separate from the RdbExecResultStdError
        /// type below, so each must be registered on its own. Each delegate instance must stay
        /// referenced while the native code may still call it.
        /// </summary>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int registerRdbExecResult(DistributedBusDelegate.RdbExecResultStdOut rdbStdOutResult);
        /// <summary>
        /// Registration for the RdbExecResultStdError delegate type. It is independent of
        /// registerRdbExecResult, and the int status of each call should be checked separately.
        /// </summary>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int registerRdbExecResultStdError(DistributedBusDelegate.RdbExecResultStdError rdbStdErrorResult);
    #endregion
        #region Misc
        /// <summary>
        /// deviceId goes as an ANSI char*, and trust as a 4-byte BOOL. Passing true sends 1 and
        /// false sends 0.
        /// </summary>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int trustDevice([In, MarshalAs(UnmanagedType.LPStr)] string deviceId, [In, MarshalAs(UnmanagedType.Bool)] bool trust);
        /// <summary>
        /// ref IntPtr makes native code receive the address of the caller's IntPtr variable (a
        /// pointer to a pointer), not the pointer itself. That variable must already hold memory
        /// the caller allocated and filled, for example with Marshal.AllocHGlobal and
        /// StructureToPtr. Any value native code writes back into it is copied into the variable
        /// when the call returns.
        /// </summary>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern int setPinProvider(ref IntPtr pinProvider);

        /// <summary>
        /// return char*
        /// </summary>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr GetPinCode();

        /// <summary>
        ///  return char*
        /// </summary>
        /// <returns></returns>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr GetCurrentIpInfo();


        /// <summary>
        /// Declared with a plain IntPtr and a void return, so the pointer value is passed unchanged
        /// and nothing is reported back. Read any text from the pointer, for example with
        /// Marshal.PtrToStringAnsi, before it is passed here.
        /// </summary>
        [DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
        public static extern void FreeCStr(IntPtr str);

        #endregion
    }
}
