#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace NativeWrapper
{
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.StaticAttribute(typeof(global::NativeWrapper.IDeviceStatusStatic), 16777216)]
    public sealed class DeviceStatus : global::NativeWrapper.IDeviceStatusClass
    {
        // Methods
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public  static extern  DeviceStatus create([global::System.Runtime.InteropServices.InAttribute()]  global::NativeWrapper.JSCallback jsCallback);
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public  extern  string[] GetAvailableInterfaceIds();
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public  extern  uint GetReadyState([global::System.Runtime.InteropServices.InAttribute()]  string networkAdapterId);
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public  extern  bool IsConnectedToWiFi();
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public  extern  bool SupportsUssd([global::System.Runtime.InteropServices.InAttribute()]  string networkAdapterId);
    }
}
namespace NativeWrapper
{
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(16777216)]
    [global::Windows.Foundation.Metadata.StaticAttribute(typeof(global::NativeWrapper.IDiscoverCredentialsStatic), 16777216)]
    public sealed class DiscoverCredentials : global::NativeWrapper.IDiscoverCredentialsClass
    {
        // Methods
        public  extern  DiscoverCredentials();
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public  static extern  string getSERVER_OPCO_TEST();
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public  static extern  string getSERVER_PROD();
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public  static extern  string getSERVER_PROD_REF();
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public  static extern  string getSERVER_SYSTEM_TEST();
    }
}
namespace NativeWrapper
{
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::NativeWrapper.DeviceStatus))]
    [global::Windows.Foundation.Metadata.GuidAttribute(0x7fb68854, 0x638c, 0x5692, 0x63, 0x29, 0x97, 0x2c, 0xc9, 0x5f, 0x39, 0xfc)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IDeviceStatusClass
    {
        string[] GetAvailableInterfaceIds();
        uint GetReadyState([global::System.Runtime.InteropServices.InAttribute()] string networkAdapterId);
        bool IsConnectedToWiFi();
        bool SupportsUssd([global::System.Runtime.InteropServices.InAttribute()] string networkAdapterId);
    }
}
namespace NativeWrapper
{
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::NativeWrapper.DeviceStatus))]
    [global::Windows.Foundation.Metadata.GuidAttribute(0x0b52c56d, 0x92d3, 0x56f6, 0x75, 0x6d, 0xe1, 0x6d, 0xfc, 0xd0, 0x94, 0x91)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IDeviceStatusStatic
    {
        global::NativeWrapper.DeviceStatus create([global::System.Runtime.InteropServices.InAttribute()] global::NativeWrapper.JSCallback jsCallback);
    }
}
namespace NativeWrapper
{
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::NativeWrapper.DiscoverCredentials))]
    [global::Windows.Foundation.Metadata.GuidAttribute(0x35f60163, 0xa866, 0x57a3, 0x76, 0x06, 0x3d, 0xe2, 0x6a, 0xe4, 0x47, 0x54)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IDiscoverCredentialsStatic
    {
        string getSERVER_OPCO_TEST();
        string getSERVER_PROD();
        string getSERVER_PROD_REF();
        string getSERVER_SYSTEM_TEST();
    }
}
namespace NativeWrapper
{
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::NativeWrapper.PinWrapper))]
    [global::Windows.Foundation.Metadata.GuidAttribute(0x5e69a539, 0x0155, 0x5941, 0x52, 0x63, 0x2b, 0x54, 0xc3, 0x56, 0x8e, 0x2a)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IPinWrapperClass
    {
        uint ChangePin([global::System.Runtime.InteropServices.InAttribute()] string networkAdapterId, [global::System.Runtime.InteropServices.InAttribute()] string oldPin, [global::System.Runtime.InteropServices.InAttribute()] string newPin);
        uint DisablePin([global::System.Runtime.InteropServices.InAttribute()] string networkAdapterId, [global::System.Runtime.InteropServices.InAttribute()] string oldPin);
        uint EnablePin([global::System.Runtime.InteropServices.InAttribute()] string networkAdapterId, [global::System.Runtime.InteropServices.InAttribute()] string newPin);
        uint EnterPin([global::System.Runtime.InteropServices.InAttribute()] string networkAdapterId, [global::System.Runtime.InteropServices.InAttribute()] string pinSuggestion);
        global::NativeWrapper.PinProperties GetPinProperties([global::System.Runtime.InteropServices.InAttribute()] string networkAdapterId);
        uint GetPinState([global::System.Runtime.InteropServices.InAttribute()] string networkAdapterId);
        uint UnblockPin([global::System.Runtime.InteropServices.InAttribute()] string networkAdapterId, [global::System.Runtime.InteropServices.InAttribute()] string puk, [global::System.Runtime.InteropServices.InAttribute()] string newPin);
    }
}
namespace NativeWrapper
{
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::NativeWrapper.PinWrapper))]
    [global::Windows.Foundation.Metadata.GuidAttribute(0xf8a164ba, 0x7e80, 0x5ced, 0x5a, 0x2c, 0x8a, 0x97, 0x9b, 0xad, 0xc2, 0xd5)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IPinWrapperFactory
    {
        global::NativeWrapper.PinWrapper CreatePinWrapper([global::System.Runtime.InteropServices.InAttribute()] global::NativeWrapper.JSCallback jsCallback);
    }
}
namespace NativeWrapper
{
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::NativeWrapper.DiscoverCredentials))]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IDiscoverCredentialsClass
    {
    }
}
namespace NativeWrapper
{
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::NativeWrapper.ReportingCredentials))]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IReportingCredentialsClass
    {
    }
}
namespace NativeWrapper
{
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::NativeWrapper.ReportingCredentials))]
    [global::Windows.Foundation.Metadata.GuidAttribute(0xc179149b, 0x49f1, 0x5a87, 0x6c, 0xaa, 0x5e, 0xcb, 0x54, 0xca, 0xba, 0xd6)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IReportingCredentialsStatic
    {
        string getBaseUrl();
        string getInfoTypePrefix([global::System.Runtime.InteropServices.InAttribute()] string buildType);
        string getPass();
        string getUri();
        string getUser();
    }
}
namespace NativeWrapper
{
    [global::Windows.Foundation.Metadata.GuidAttribute(0x2f5cf79f, 0x299f, 0x5e23, 0x73, 0xeb, 0x15, 0x42, 0x92, 0xeb, 0x7c, 0x8c)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    public delegate void JSCallback([global::System.Runtime.InteropServices.InAttribute()] string msg);
}
namespace NativeWrapper
{
    internal delegate void OnCompleteEventHandler(string eventName, ref global::Microsoft.MBN.PinInfoNative pinInfo, uint requestId, int status);
}
namespace NativeWrapper
{
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    public struct PinInfo
    {
        // Fields
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public string eventName;

        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public int status;

        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public string pinState;

        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public uint attemptsLeft;

        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public string pinType;

        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public uint requestId;
    }
}
namespace NativeWrapper
{
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    public struct PinProperties
    {
        // Fields
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public bool enabled;

        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public string format;

        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public uint minLength;

        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public uint maxLength;
    }
}
namespace NativeWrapper
{
    [global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(global::NativeWrapper.IPinWrapperFactory), 16777216)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    public sealed class PinWrapper : global::NativeWrapper.IPinWrapperClass
    {
        // Methods
        public  extern  PinWrapper([global::System.Runtime.InteropServices.InAttribute()] global::NativeWrapper.JSCallback jsCallback);
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public  extern  uint ChangePin([global::System.Runtime.InteropServices.InAttribute()] string networkAdapterId, [global::System.Runtime.InteropServices.InAttribute()] string oldPin, [global::System.Runtime.InteropServices.InAttribute()] string newPin);
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public  extern  uint DisablePin([global::System.Runtime.InteropServices.InAttribute()] string networkAdapterId, [global::System.Runtime.InteropServices.InAttribute()] string oldPin);
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public  extern  uint EnablePin([global::System.Runtime.InteropServices.InAttribute()] string networkAdapterId, [global::System.Runtime.InteropServices.InAttribute()] string newPin);
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public  extern  uint EnterPin([global::System.Runtime.InteropServices.InAttribute()] string networkAdapterId, [global::System.Runtime.InteropServices.InAttribute()] string pinSuggestion);
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public  extern  global::NativeWrapper.PinProperties GetPinProperties([global::System.Runtime.InteropServices.InAttribute()] string networkAdapterId);
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public  extern  uint GetPinState([global::System.Runtime.InteropServices.InAttribute()] string networkAdapterId);
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public  extern  uint UnblockPin([global::System.Runtime.InteropServices.InAttribute()] string networkAdapterId, [global::System.Runtime.InteropServices.InAttribute()] string puk, [global::System.Runtime.InteropServices.InAttribute()] string newPin);
    }
}
namespace NativeWrapper
{
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(16777216)]
    [global::Windows.Foundation.Metadata.StaticAttribute(typeof(global::NativeWrapper.IReportingCredentialsStatic), 16777216)]
    public sealed class ReportingCredentials : global::NativeWrapper.IReportingCredentialsClass
    {
        // Methods
        public  extern  ReportingCredentials();
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public  static extern  string getBaseUrl();
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public  static extern  string getInfoTypePrefix([global::System.Runtime.InteropServices.InAttribute()] string buildType);
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public static extern string getPass();
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public static extern string getUri();
        [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
        public  static extern  string getUser();
    }
}
namespace Microsoft.MBN
{
    [global::System.Runtime.InteropServices.GuidAttribute("CD1A4B17-BDC9-11DC-A8A8-001321F1405F")]
    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal struct InterfaceCapabilities
    {
        // Fields
        public global::Microsoft.MBN.CellularClass cellularClass;

        public global::Microsoft.MBN.VoiceClass voiceClass;

        public uint dataClass;

        [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string customDataClass;

        public uint gsmBandClass;

        public uint cdmaBandClass;

        [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string customBandClass;

        public uint smsCaps;

        public uint controlCaps;

        [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string deviceID;

        [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string manufacturer;

        [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string model;

        [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string firmwareInfo;
    }
}
namespace Microsoft.MBN
{
    [global::System.Runtime.InteropServices.GuidAttribute("C2A93665-BDCD-11DC-A8A8-001321F1405F")]
    internal enum PinFormat
    {
        MBN_PIN_FORMAT_NONE = 0,
        MBN_PIN_FORMAT_NUMERIC = 1,
        MBN_PIN_FORMAT_ALPHANUMERIC = 2
    }
}
namespace Microsoft.MBN
{
    [global::System.Runtime.InteropServices.GuidAttribute("DCBBBAB6-9006-4BBB-AAEE-338E368AF6FA")]
    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal struct PinInfoNative
    {
        // Fields
        public global::Microsoft.MBN.PinState pinState;

        public global::Microsoft.MBN.PinType pinType;

        public uint attemptsRemaining;
    }
}
namespace Microsoft.MBN
{
    [global::System.Runtime.InteropServices.GuidAttribute("BD8A2871-BDCD-11DC-A8A8-001321F1405F")]
    internal enum PinMode
    {
        MBN_PIN_MODE_ENABLED = 1,
        MBN_PIN_MODE_DISABLED = 2
    }
}
namespace Microsoft.MBN
{
    [global::System.Runtime.InteropServices.GuidAttribute("D11BD29D-BDCD-11DC-A8A8-001321F1405F")]
    internal enum PinState
    {
        MBN_PIN_STATE_NONE = 0,
        MBN_PIN_STATE_ENTER = 1,
        MBN_PIN_STATE_UNBLOCK = 2
    }
}
namespace Microsoft.MBN
{
    [global::System.Runtime.InteropServices.GuidAttribute("DCBBBAB6-6005-4BBB-AAEE-338E368AF6FA")]
    internal enum PinType
    {
        MBN_PIN_TYPE_NONE = 0,
        MBN_PIN_TYPE_CUSTOM = 1,
        MBN_PIN_TYPE_PIN1 = 2,
        MBN_PIN_TYPE_PIN2 = 3,
        MBN_PIN_TYPE_DEVICE_SIM_PIN = 4,
        MBN_PIN_TYPE_DEVICE_FIRST_SIM_PIN = 5,
        MBN_PIN_TYPE_NETWORK_PIN = 6,
        MBN_PIN_TYPE_NETWORK_SUBSET_PIN = 7,
        MBN_PIN_TYPE_SVC_PROVIDER_PIN = 8,
        MBN_PIN_TYPE_CORPORATE_PIN = 9,
        MBN_PIN_TYPE_SUBSIDY_LOCK = 10
    }
}
namespace Microsoft.MBN
{
    [global::System.Runtime.InteropServices.GuidAttribute("DCBBBAB6-6003-4BBB-AAEE-338E368AF6FA")]
    internal enum ReadyState
    {
        MBN_READY_STATE_OFF = 0,
        MBN_READY_STATE_INITIALIZED = 1,
        MBN_READY_STATE_SIM_NOT_INSERTED = 2,
        MBN_READY_STATE_BAD_SIM = 3,
        MBN_READY_STATE_FAILURE = 4,
        MBN_READY_STATE_NOT_ACTIVATED = 5,
        MBN_READY_STATE_DEVICE_LOCKED = 6,
        MBN_READY_STATE_DEVICE_BLOCKED = 7
    }
}
namespace Microsoft.MBN
{
    [global::System.Runtime.InteropServices.GuidAttribute("DCBBBAB6-6012-4BBB-AAEE-338E368AF6FA")]
    internal enum VoiceClass
    {
        MBN_VOICE_CLASS_NONE = 0,
        MBN_VOICE_CLASS_NO_VOICE = 1,
        MBN_VOICE_CLASS_SEPARATE_VOICE_DATA = 2,
        MBN_VOICE_CLASS_SIMULTANEOUS_VOICE_DATA = 3
    }
}
