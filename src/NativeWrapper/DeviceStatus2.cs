/*
 * Exposes the modem status queries to script (interface ids, the ready state and USSD support of
 * one interface, and the Wi-Fi check), each delegating the lookup to a private MBBWrapper built at
 * construction. The id, ready state and USSD queries fold failures into an empty array, 0 or false
 * rather than throwing.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.MBN;

/*
 * Client side WinMD API implementation for the device status native library "Device Status API"
 */
namespace NativeWrapper {
    /**
     * DeviceStatus methods
     */
    [global::Windows.Foundation.Metadata.Version(16777216u), global::Windows.Foundation.Metadata.Static(typeof(IDeviceStatusStatic), 16777216u)]
    sealed class DeviceStatus2 : global::NativeWrapper.IDeviceStatusClass {
        private JSCallback m_jsCallback;
        private MBBWrapper m_mbbWrapper;

        internal DeviceStatus2(JSCallback jsCallback) {
            m_jsCallback = jsCallback;
            m_mbbWrapper = new MBBWrapper(m_jsCallback);
        }

        public static DeviceStatus2 create([In] JSCallback jsCallback) {
            return new DeviceStatus2(jsCallback);
        }

        /// <summary>
        /// Copies each interface id in manager order; no modem or a failed lookup gives an empty
        /// array, never null.
        /// </summary>
        public string[] GetAvailableInterfaceIds() {
            IMbnInterface[] availableInterfaces = m_mbbWrapper.GetAvailableInterfaces();
            if (availableInterfaces == null) {
                return new string[0];
            }

            string[] availableInterfaceIds = new string[availableInterfaces.Length];
            for (var i = 0; i < availableInterfaces.Length; i++) {
                availableInterfaceIds[i] = availableInterfaces[i].InterfaceID;
            }

            return availableInterfaceIds;
        }

        /// <summary>
        /// A missing interface makes GetReadyState throw on null, and that, like any COM failure,
        /// is caught and reported as 0, which callers can't tell apart from a ready state whose
        /// value is 0.
        /// </summary>
        public uint GetReadyState(string networkAdapterId) {
            try {
                IMbnInterface mbnInterface = m_mbbWrapper.GetInterface(networkAdapterId);
                return Convert.ToUInt32(mbnInterface.GetReadyState());
            } catch (Exception) {
            }
            return 0;
        }

        public bool IsConnectedToWiFi() {
            return m_mbbWrapper.IsConnectedToWiFi();
        }

        /// <summary>
        /// Reads the interface's control capability bits and tests the USSD bit, 0x40: caps of 0x41
        /// give true, caps of 0x01 give false. A missing interface or a failing call gives false.
        /// </summary>
        public bool SupportsUssd(string networkAdapterId) {
            try {
                IMbnInterface mbnInterface = m_mbbWrapper.GetInterface(networkAdapterId);
                if (mbnInterface != null) {
                    ControlCaps controlCaps = (ControlCaps)mbnInterface.GetInterfaceCapability().controlCaps;
                    return controlCaps.HasFlag(ControlCaps.MBN_CTRL_CAPS_USSD);
                }
            } catch (Exception) {
            }
            return false;
        }
    }
}
