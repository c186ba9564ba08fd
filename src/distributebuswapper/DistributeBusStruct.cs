/*
 * Declares the managed counterparts of a native interface: integer flag constants, enums whose
 * numeric values must match the native codes, structs whose field order defines the native memory
 * layout, and Cdecl delegate types for callbacks. Data arrives through those callbacks as strings
 * and raw IntPtr arguments, and a handler turns each pointer into one of the structs here with a
 * layout-matching read such as Marshal.PtrToStructure. No struct carries a StructLayout attribute,
 * so each one uses C#'s default sequential layout. Reordering, inserting or retyping a field
 * shifts every later offset the native side reads or writes.
 */
using System;
using System.Runtime.InteropServices;

namespace MultiScreen.velvilix.distributebuswapper
{
    /// <summary>
    /// Holds no state or logic and only groups nested types, reached as DistributeBusStruct.X. The
    /// class itself has default internal access, so even its public members cannot be seen outside
    /// this assembly.
    /// </summary>
    class DistributeBusStruct
    {
        public static int MAX_SERVICE_LENGTH = 10;
        /// <summary>
        /// The TYPE_ values are the distinct bits 1, 2, 4 and 8, so OR-ing them keeps each one
        /// recoverable: MESSAGE | FILE = 5, and 5 &amp; STREAM = 0. They are static fields, not
        /// const, so they cannot serve as case labels in a switch.
        /// </summary>
        public static int TYPE_MESSAGE = 1;
        public static int TYPE_STREAM = 2;
        public static int TYPE_FILE = 4;
        public static int TYPE_MESSAGE_HIGH = 8;

        /// <summary>
        /// Has the same three ints in the same order as ScanConfig, so both marshal as 12 bytes
        /// with identical offsets.
        /// </summary>
        public struct AdvertsingConfig
        {
            public int type;
            public int timeoutMillis;
            public int mode;
        }
        /// <summary>
        /// Numbering starts at BT = 0 here, while DISCOVERY_TYPE reserves 0 for ALL and puts BT at
        /// 1. Casting one enum to the other by number therefore shifts every member by one.
        /// </summary>
        internal enum CONNECTED_TYPE
        {
            TORTAVIA_CONNECTED_TYPE_BT, TORTAVIA_CONNECTED_TYPE_WLAN, TORTAVIA_CONNECTED_TYPE_USB, TORTAVIA_CONNECTED_TYPE_QRCODE
        }
        /// <summary>
        /// PtrToStructure copies each ANSI string into a new managed string. result is read as a
        /// 4-byte BOOL, so any nonzero value becomes true.
        /// </summary>
        public struct CallBackResult
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string deviceId;
            [MarshalAs(UnmanagedType.LPStr)]
            public string uuid;
            [MarshalAs(UnmanagedType.LPStr)]
            public string profile;
            [MarshalAs(UnmanagedType.Bool)]
            public bool result;
        }
        /// <summary>
        /// These fields have no MarshalAs, so the struct's default ANSI character set applies. The
        /// strings therefore marshal as char pointers, like the fields marked LPStr elsewhere.
        /// </summary>
        public struct ConnectionInfo
        {
            public string endpointName;
            public string authCode;
            public bool isRemoteConnect;
            public string param;
        };
        /// <summary>
        /// If an instance of this delegate is handed to native code as a function pointer, it must
        /// stay referenced from managed code for as long as native code may call it. Otherwise the
        /// garbage collector can reclaim it and the pointer goes stale. The delegate pairs a raw
        /// pointer with a count but names no element type, so the handler has to know it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void onDeviceListChange([Out] IntPtr allDevice, int count);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void onDeviceStateChange([Out] IntPtr device);
        /// <summary>
        /// Declares only nested delegate types and has no fields, so an instance carries no data.
        /// The struct works purely as a naming scope for these signatures.
        /// </summary>
        public struct ConnectionLifecycleCallback
        {
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void onBandwidthChanged();
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void onConnectionAccept([MarshalAs(UnmanagedType.LPStr)] string endpointId,
                                    IntPtr connectionInfo);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void onConnectionConnected([MarshalAs(UnmanagedType.LPStr)] string endpointId,
                                        IntPtr connectionInfo);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void onConnectionInitiated([MarshalAs(UnmanagedType.LPStr)] string endpointId,
                                        IntPtr connectionInfo);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void onConnectionResult([MarshalAs(UnmanagedType.LPStr)] string endpointId,
                                    IntPtr resolution);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void onDisconnected([MarshalAs(UnmanagedType.LPStr)] string endpointId);
        }
        /// <summary>
        /// The native side receives connectByDistribute as a 4-byte BOOL, not a single byte.
        /// </summary>
        public struct ConnectionOptions
        {
            public int connectionType;
            [MarshalAs(UnmanagedType.Bool)]
            public bool connectByDistribute;
        }

        /// <summary>
        /// MarshalAs Struct embeds Status by value, so this struct's layout is exactly Status's: an
        /// int followed by a string pointer.
        /// </summary>
        public struct ConnectionResolution
        {
            [MarshalAs(UnmanagedType.Struct)]
            public Status status;
        }
        /// <summary>
        /// The values run from ALL = 0 to QRCODE = 4.
        /// </summary>
        public enum DISCOVERY_TYPE
        {
            TORTAVIA_DISCOVERY_TYPE_ALL, TORTAVIA_DISCOVERY_TYPE_BT, TORTAVIA_DISCOVERY_TYPE_WLAN,
            TORTAVIA_DISCOVERY_TYPE_USB, TORTAVIA_DISCOVERY_TYPE_QRCODE
        }
        /// <summary>
        /// Each delegate field marshals as a native function pointer, and a null field becomes a
        /// null pointer. Both instances need the same keep-alive as any delegate passed to native
        /// code.
        /// </summary>
        public struct DeviceCallBack
        {
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public onDeviceListChange deviceListChange;
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public onDeviceStateChange deviceStateChange;
        }
        /// <summary>
        /// Native code reads this long record by offset, so the field order and each MarshalAs
        /// setting must match the native definition exactly.
        /// </summary>
        public struct DeviceInfo
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string brand;
            [MarshalAs(UnmanagedType.LPStr)]
            public string deviceName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string deviceSN;
            [MarshalAs(UnmanagedType.LPStr)]
            public string deviceId;
            public int version;
            public int serviceTag;
            [MarshalAs(UnmanagedType.LPStr)]
            public string accountHash;
            [MarshalAs(UnmanagedType.LPStr)]
            public string protocol;
            public int devType;
            public int deviceSourceType;
            [MarshalAs(UnmanagedType.Bool)]
            public bool trust;
            [MarshalAs(UnmanagedType.LPStr)]
            public string custData;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public string[] ipv4Addr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
            public string[] ipv6Addr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public string[] socket;
            [MarshalAs(UnmanagedType.LPStr)]
            public string serialNumber;
            [MarshalAs(UnmanagedType.Bool)]
            public bool connected;
            /// <summary>
            /// serviceInfo is embedded inline, so its cap, size and data fields take up space
            /// inside DeviceInfo itself rather than sitting behind a pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.Struct)]
            public TORTAVIAVecServiceInfo serviceInfo;
            [MarshalAs(UnmanagedType.LPStruct)]
            public IntPtr distributeServer;
        }
        /// <summary>
        /// The members are numbered 0 for enumDSP_NULL through 10 for enumDSP_NotePad.
        /// </summary>
        public enum DeviceType
        {
            enumDSP_NULL, enumDSP_CAMERA, enumDSP_AP, enumDSP_GateWay, enumDSP_Phone, enumDSP_Pad, enumDSP_Speaker, enumDSP_USmart_Device, enumDSP_Smart_LED,
            enumDSP_Meeting_Device, enumDSP_NotePad
        }
        /// <summary>
        /// The members are single bits (1, 2 and 4), so they combine with |; for example, BT | WLAN
        /// = 3. Test them with &amp;. Because the enum has no [Flags] attribute, ToString on a
        /// combined value prints the number, such as "3".
        /// </summary>
        public enum MODE_TYPE
        {
            TORTAVIA_MODE_TYPE_BT = 1 << 0, TORTAVIA_MODE_TYPE_WLAN = 1 << 1, TORTAVIA_MODE_TYPE_USB = 1 << 2
        }

        /// <summary>
        /// The explicit 1001 carries forward, so PUBLISH is 1002 and UNKNOW_STATE is 1011.
        /// </summary>
        internal enum MSC_SERVICE_STATE
        {
            TORTAVIA_MSC_SERVICE_BASE = 1001,
            TORTAVIA_MSC_SERVICE_PUBLISH,
            TORTAVIA_MSC_SERVICE_DISCOVERY,
            TORTAVIA_MSC_SERVICE_CREATE_MKSSERVER_CHANNEL,
            TORTAVIA_MSC_SERVICE_START_MKSSERVER,
            TORTAVIA_MSC_SERVICE_START_REMOTESERVICE,
            TORTAVIA_MSC_SERVICE_START_REMOTESERVICE_CALLBACK,
            TORTAVIA_MSC_SERVICE_STOP_MKSSERVER,
            TORTAVIA_MSC_SERVICE_STOP_REMOTESERVICE,
            TORTAVIA_MSC_SERVICE_STOP_REMOTESERVICE_CALLBACK,
            TORTAVIA_MSC_SERVICE_UNKNOW_STATE
        }
        public enum POWER_MODE
        {
            TORTAVIA_POWER_MODE_TYPE_LOW, TORTAVIA_POWER_MODE_TYPE_MIDDLE, TORTAVIA_POWER_MODE_TYPE_HIGH
        }
        internal enum PROJECTION_STATE
        {
            TORTAVIA_SERVICE_BASE,
            TORTAVIA_SERVICE_PUBLISH,
            TORTAVIA_SERVICE_DISCOVERY,
            TORTAVIA_SERVICE_START,
            TORTAVIA_SERVICE_START_CALLBACK,
            TORTAVIA_SERVICE_STOP,
            /// <summary>
            /// The explicit 5 gives this the same value as TORTAVIA_SERVICE_STOP, so a switch on
            /// this enum cannot list both as separate cases.
            /// </summary>
            TORTAVIA_SERVICE_STOPCALLBACK = 5,
            /// <summary>
            /// The explicit 7 leaves 6 unused, and TORTAVIA_SERVICE_PIN_AUTH becomes 8.
            /// </summary>
            TORTAVIA_SERVICE_STATE = 7,
            TORTAVIA_SERVICE_PIN_AUTH,

            /// <summary>
            /// This member is 7 + 93 = 100. The members after it count upward: LINK 101, INITED
            /// 102, RESULT 103, DISCONNECTED 104, ACCEPT 105, CONNECTED 106, PHYSICAL_CREATE 107
            /// and COMMON_MSG 108. Inserting a member in this run renumbers every member that
            /// follows it.
            /// </summary>
            TORTAVIA_SERVICE_CONNECTION_BASE = TORTAVIA_SERVICE_STATE + 93,
            TORTAVIA_SERVICE_CONNECTION_LINK,

            TORTAVIA_SERVICE_CONNECTION_INITED,
            TORTAVIA_SERVICE_CONNECTION_RESULT,
            TORTAVIA_SERVICE_CONNECTION_DISCONNECTED,

            TORTAVIA_SERVICE_CONNECTION_ACCEPT,
            TORTAVIA_SERVICE_CONNECTION_CONNECTED,

            //Physical message
            TORTAVIA_SERVICE_CONNECTION_PHYSICAL_CREATE,
            TORTAVIA_SERVICE_CONNECTION_COMMON_MSG,

        }

        public struct PayloadCallBack
        {
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void onPayloadReceived([MarshalAs(UnmanagedType.LPStr)] string endpointId,
                            IntPtr payload);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void onPayloadTransferUpdate([MarshalAs(UnmanagedType.LPStr)] string endpointId,
                            IntPtr update);
        }
        /// <summary>
        /// Both callbacks convert endpointId and uuid into managed strings before the handler runs.
        /// Every IntPtr argument arrives untouched and must be read with a matching struct.
        /// </summary>
        public struct PhysicalConnCallBack
        {
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void onConnectionResult(IntPtr allDeviceInfo, [MarshalAs(UnmanagedType.LPStr)] string endpointId,
                [MarshalAs(UnmanagedType.LPStr)] string uuid, IntPtr resolution,
                IntPtr local, IntPtr remote);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void onDisconnect(IntPtr device, [MarshalAs(UnmanagedType.LPStr)] string endpointId,
                [MarshalAs(UnmanagedType.LPStr)] string uuid, int code);
        }
        /// <summary>
        /// deviceName is an inline 120-byte buffer, not a string, so the marshaler does no text
        /// decoding. A handler decodes the bytes itself, with deviceNameLength kept alongside as a
        /// separate int.
        /// </summary>
        public struct ProjectionDevice
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 120)]
            public byte[] deviceName;
            public int deviceNameLength;
            [MarshalAs(UnmanagedType.LPStr)]
            public string deviceSN;
            [MarshalAs(UnmanagedType.LPStr)]
            public string deviceId;
            [MarshalAs(UnmanagedType.Bool)]
            public bool trust;
            [MarshalAs(UnmanagedType.LPStr)]
            public string custData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string serialNumber;
            [MarshalAs(UnmanagedType.Bool)]
            public bool connected;
            public int connectType;
            public int devType;
            /// <summary>
            /// An unattributed bool field in a struct marshals by default as a 4-byte BOOL. This
            /// field therefore lines up the same way as the fields explicitly marked Bool.
            /// </summary>
            public bool sercert;
            public int usbDeviceState;
        }
        /// <summary>
        /// serviceParam is only a pointer. Whatever it points to stays outside this struct's
        /// layout.
        /// </summary>
        public struct PublishServiceParam
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string callBackClsName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string serviceName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string packageName;
            [MarshalAs(UnmanagedType.Bool)]
            public bool enable;
            public int version;
            [MarshalAs(UnmanagedType.LPStruct)]
            public IntPtr serviceParam;
        }
        public struct ScanConfig
        {
            public int type;
            public int timeoutMillis;
            public int mode;
        }
        /// <summary>
        /// The values follow declaration order, so END (1) is numerically lower than SCANNING (2).
        /// Comparing states by magnitude does not give the order in which they happen.
        /// </summary>
        public enum ScannState
        {
            TORTAVIA_SCANN_STATE_BEGIN, TORTAVIA_SCANN_STATE_END, TORTAVIA_SCANN_STATE_SCANNING, TORTAVIA_SCANN_STATE_SCANNED
        }
        /// <summary>
        /// Every callback here takes a single IntPtr. The handler chooses which struct to read from
        /// it.
        /// </summary>
        public struct ServiceCallBack
        {
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void onDiscoverCallback(IntPtr publishServiceParam);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void onPhysicalLinkConnected(IntPtr callBackResult);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void onPublishServiceCallBack(IntPtr callBackResult);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void onServiceStateChange(IntPtr callBackResult);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void onStartService(IntPtr serviceParam);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void onStartServiceCallback(IntPtr callBackResult);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void onStopService(IntPtr serviceParam);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void onStopServiceCallback(IntPtr callBackResult);

        }
        /// <summary>
        /// serviceCallBack and serviceServer are stored as pointers, so the struct holds only their
        /// addresses and none of their contents.
        /// </summary>
        public struct ServiceInfo
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string serviceName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string serviceUuid;
            [MarshalAs(UnmanagedType.LPStr)]
            public string deviceId;
            public int serviceVersion;
            [MarshalAs(UnmanagedType.Bool)]
            public bool enable;
            public int scanType;
            public int authType;
            [MarshalAs(UnmanagedType.LPStr)]
            public string packageName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string callbackCls;
            [MarshalAs(UnmanagedType.LPStr)]
            public string custData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string serviceType;
            [MarshalAs(UnmanagedType.LPStruct)]
            public IntPtr serviceCallBack;
            [MarshalAs(UnmanagedType.LPStruct)]
            public IntPtr serviceServer;
        }
        /// <summary>
        /// Because it is private, only code inside DistributeBusStruct can use this struct. Its
        /// ServiceType field marshals as the enum's underlying 4-byte int.
        /// </summary>
        private struct ServiceParam
        {
            public ServiceType serviceType;
            [MarshalAs(UnmanagedType.LPStr)]
            public string deviceId;
            [MarshalAs(UnmanagedType.LPStr)]
            public string uuid;
            [MarshalAs(UnmanagedType.LPStr)]
            public string profile;
            [MarshalAs(UnmanagedType.Bool)]
            public bool subscribe;
        }
        /// <summary>
        /// The members are numbered 0 for FILE_TRANSER through 3 for PROJECTSCREEN_TRANSER.
        /// </summary>
        public enum ServiceType
        {
            TORTAVIA_SERVICE_FILE_TRANSER, TORTAVIA_SERVICE_STREAMING_TRANSER, TORTAVIA_SERVICE_CAPTURESCREEN_TRANSER,
            TORTAVIA_SERVICE_PROJECTSCREEN_TRANSER
        }
        public struct Status
        {
            public int code;
            [MarshalAs(UnmanagedType.LPStr)]
            public string msg;
        }
        /// <summary>
        /// The implicit numbering gives CONNECT_SUCCESS through CONNECT_PHYSICAL the values 0 to 8,
        /// leaving 9 unused. The Wi-Fi codes are 10 to 15, the stream codes 20 and 21, and
        /// BLE_DISCONNECTED through BLE_ERROR 100 to 104.
        /// </summary>
        public enum StatusErrorCode
        { 
            CONNECT_SUCCESS,
            CONNECT_ERROR,
            CONNECT_CANCELED,

            // #p2p start
            CONNECT_IN_PROCESS,
            CONNECT_REJECT,  // #p2p end

            CONNECT_SENDER_CANCELLED,
            CONNECT_RECEIVER_CANCELLED,

            // #physical create
            CONNECT_PHYSICAL_CREATE,  // #physical end
            CONNECT_PHYSICAL,
            // WIFI
            // 1. 本地熄屏
            // 2. 远端熄屏
            // 3. 本地创建P2P连接失败
            // 4. 远端创建P2P连接失败
            ERROR_WIFI_LOCAL_DISABLE = 10,
            ERROR_WIFI_REMOTE_DISABLE,
            ERROR_WIFI_P2P_LOCAL_FAILED,
            ERROR_WIFI_P2P_REMOTE_FAILED,
            ERROR_WIFI_P2P_LOCAL_BUSY,
            ERROR_WIFI_P2P_REMOTE_BUSY,

            // 音频通道
            ERROR_STREAM_LOCAL_FAILED = 20,
            ERROR_STREAM_REMOTE_FAILED,

            //BLE
            BLE_DISCONNECTED = 100,
            BLE_CONNECTING,
            BLE_CONNECTED,
            BLE_DISCONNECTING,
            BLE_ERROR,
        }
        /// <summary>
        /// PLUGIN is 0 and REMOVE is 1.
        /// </summary>
        internal enum USB_DEVICE_STATE
        {
            TORTAVIA_USB_DEVICE_STATE_PLUGIN, TORTAVIA_USB_DEVICE_STATE_REMOVE
        }
        /// <summary>
        /// state is a plain string, not one of the enums here, so code compares it as text.
        /// </summary>
        public struct TORTAVIADevice
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string serial;
            [MarshalAs(UnmanagedType.LPStr)]
            public string state;
            [MarshalAs(UnmanagedType.LPStr)]
            public string model;
            [MarshalAs(UnmanagedType.Bool)]
            public bool selected;
        }
        /// <summary>
        /// Has the same cap, size and data layout as TORTAVIAVecServiceInfo, with internal access.
        /// The struct holds only the two ints and a raw pointer, and nothing here reads the
        /// elements behind it.
        /// </summary>
        internal struct TORTAVIAVecDeviceInfo
        {
            public int cap;
            public int size;
            [MarshalAs(UnmanagedType.LPStruct)]
            public IntPtr data;
        }
        public struct TORTAVIAVecServiceInfo
        {
            public int cap;
            public int size;
            [MarshalAs(UnmanagedType.LPStruct)]
            public IntPtr data;
        }
        
    }
}
