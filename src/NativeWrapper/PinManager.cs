/*
 * Gives script PIN1 control of one modem interface. Each operation looks up the interface, starts
 * the request through the native PIN manager, notifies the script callback by operation name and
 * returns the native request ID. Completion arrives later on the two event sinks built in the
 * constructor, both routed into OnCompleteEventHandler, which turns the native pin info into a
 * PinInfo and raises RaiseOnCompleteEvent. Its requestId lets script pair a result with the call
 * that began it. The synchronous calls don't catch, so a missing interface or a failed request
 * throws to the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.MBN;

namespace NativeWrapper
{
    [global::Windows.Foundation.Metadata.Version(16777216u), global::Windows.Foundation.Metadata.Activatable(typeof(IPinWrapperFactory), 16777216u)]
    sealed class PinManager : global::NativeWrapper.IPinWrapperClass {
        private MBBWrapper m_mbbWrapper;
        private JSCallback m_jsCallback;
        private PinManagerEventsSink m_PinManagerEventsSink;
        private PinEventsSink m_PinEventsSink;
        /// <summary>
        /// Token table backing the Windows Runtime style event;
        /// GetOrCreateEventRegistrationTokenTable creates it lazily on the first add, remove or
        /// raise, so it is null until then.
        /// </summary>
        private EventRegistrationTokenTable<EventHandler<object>> m_RaiseOnCompleteEventTable;
        public event EventHandler<object> RaiseOnCompleteEvent {
            add {
                EventRegistrationTokenTable<EventHandler<object>>.GetOrCreateEventRegistrationTokenTable(ref m_RaiseOnCompleteEventTable).AddEventHandler(value);
            }
            remove {
                EventRegistrationTokenTable<EventHandler<object>>.GetOrCreateEventRegistrationTokenTable(ref m_RaiseOnCompleteEventTable).RemoveEventHandler(value);
            }
        }

        /// <summary>
        /// The sinks are built after the wrapper they need for connection points, and the manager
        /// events point is fetched first, so a failure there aborts construction before the pin
        /// sink exists. Both sinks share OnCompleteEventHandler, so every completion reaches the
        /// same event.
        /// </summary>
        public PinManager([In] JSCallback jsCallback) {
            m_jsCallback = jsCallback;
            m_mbbWrapper = new MBBWrapper(m_jsCallback);

            m_PinManagerEventsSink = new PinManagerEventsSink(OnCompleteEventHandler,
                                                              m_mbbWrapper.GetMbnPinManagerEventsConnectionPoint(),
                                                              m_jsCallback);
            m_PinEventsSink = new PinEventsSink(OnCompleteEventHandler,
                                                m_mbbWrapper.GetMbnPinEventsConnectionPoint(),
                                                m_jsCallback);
        }

        /// <summary>
        /// A null lookup or an interface lacking the PIN manager interface leaves cellularInterface
        /// null, and GetPin then throws NullReferenceException. The callback fires before the
        /// properties are read. Formats outside the three known values map to "unknown", and
        /// enabled is true only for MBN_PIN_MODE_ENABLED.
        /// </summary>
        public PinProperties GetPinProperties(string networkAdapterId) {
            var cellularInterface = m_mbbWrapper.GetInterface(networkAdapterId) as IMbnPinManager;
            IMbnPin pin = cellularInterface.GetPin(PinType.MBN_PIN_TYPE_PIN1);

            m_jsCallback.Invoke("pinProperties");

            PinProperties properties = default(PinProperties);
            switch (pin.PinFormat) {
                case PinFormat.MBN_PIN_FORMAT_NONE:
                    properties.format = "none";
                    break;
                case PinFormat.MBN_PIN_FORMAT_NUMERIC:
                    properties.format = "numeric";
                    break;
                case PinFormat.MBN_PIN_FORMAT_ALPHANUMERIC:
                    properties.format = "alphanumeric";
                    break;
                default:
                    properties.format = "unknown";
                    break;
            }
            properties.enabled= pin.PinMode==PinMode.MBN_PIN_MODE_ENABLED;
            properties.minLength = pin.PinLengthMin;
            properties.maxLength = pin.PinLengthMax;

            return properties;
        }

        /// <summary>
        /// Returns the request ID that IMbnPin.Enter hands out, which the later enter completion
        /// carries as requestId. The callback runs only if Enter didn't throw.
        /// </summary>
        public uint EnterPin(string networkAdapterId, string pinSuggestion) {
            uint requestId = 0;

            var cellularInterface = m_mbbWrapper.GetInterface(networkAdapterId) as IMbnPinManager;
            IMbnPin pin = cellularInterface.GetPin(PinType.MBN_PIN_TYPE_PIN1);
            pin.Enter(pinSuggestion, out requestId);

            m_jsCallback.Invoke("enterPin");

            return requestId;
        }

        /// <summary>
        /// Same flow as EnterPin with the old and new PIN; the returned value is the Change request
        /// ID.
        /// </summary>
        public uint ChangePin(string networkAdapterId, string oldPin, string newPin) {
            uint requestId = 0;
            var cellularInterface = m_mbbWrapper.GetInterface(networkAdapterId) as IMbnPinManager;
            IMbnPin pin = cellularInterface.GetPin(PinType.MBN_PIN_TYPE_PIN1);
            pin.Change(oldPin, newPin, out requestId);

            m_jsCallback.Invoke("changePin");

            return requestId;
        }

        /// <summary>
        /// Asks the PIN manager itself rather than PIN1; its out value is declared as a request ID,
        /// and the actual state comes back through OnGetPinStateComplete on the manager events
        /// interface.
        /// </summary>
        public uint GetPinState(string networkAdapterId) {
            uint requestId = 0;
            var cellularInterface = m_mbbWrapper.GetInterface(networkAdapterId) as IMbnPinManager;
            cellularInterface.GetPinState(out requestId);

            m_jsCallback.Invoke("getPinState");
            
            return requestId;
        }

        /// <summary>
        /// Same request flow as EnterPin; Enable takes the PIN that switches protection on, and its
        /// request ID is returned.
        /// </summary>
        public uint EnablePin(string networkAdapterId, string newPin) {
            uint requestId = 0;
            var cellularInterface = m_mbbWrapper.GetInterface(networkAdapterId) as IMbnPinManager;
            IMbnPin pin = cellularInterface.GetPin(PinType.MBN_PIN_TYPE_PIN1);
            pin.Enable(newPin, out requestId);

            m_jsCallback.Invoke("enablePin");

            return requestId;

        }

        /// <summary>
        /// Disable takes the current PIN; as with the other operations, the return is the request
        /// ID, not the resulting state.
        /// </summary>
        public uint DisablePin(string networkAdapterId, string oldPin) {
            uint requestId = 0;
            var cellularInterface = m_mbbWrapper.GetInterface(networkAdapterId) as IMbnPinManager;
            IMbnPin pin = cellularInterface.GetPin(PinType.MBN_PIN_TYPE_PIN1);
            pin.Disable(oldPin, out requestId);
         
            m_jsCallback.Invoke("disablePin");

            return requestId;

        }

        /// <summary>
        /// Unblock takes the PUK and the new PIN; its completion, with the attempts left, arrives
        /// through the pin events sink.
        /// </summary>
        public uint UnblockPin(string networkAdapterId, string puk, string newPin) {
            uint requestId = 0;
            var cellularInterface = m_mbbWrapper.GetInterface(networkAdapterId) as IMbnPinManager;
            IMbnPin pin = cellularInterface.GetPin(PinType.MBN_PIN_TYPE_PIN1);
            pin.Unblock(puk, newPin, out requestId);

            m_jsCallback.Invoke("unblockPin");

            return requestId;
        }

        ////Methods and features to work with Events
        private PinInfo createPinInfo(string eventName, int status, ref PinInfoNative pinInfo, uint requestId ) {
            // The native state and type values become strings through ToString, and requestId is
            // copied through unchanged so script can match it to the ID an operation returned.
            PinInfo info = new PinInfo();
            info.eventName = eventName;
            info.status = status;
            info.pinState = pinInfo.pinState.ToString();
            info.attemptsLeft = pinInfo.attemptsRemaining;
            info.pinType = pinInfo.pinType.ToString();
            info.requestId = requestId;
            return info;
        }

        private void OnCompleteEventHandler(string eventName, ref PinInfoNative pinInfo, uint requestId,
                                            int status) {
            // InvocationList is null when no handler is registered, so raising with no listeners
            // does nothing. The delegate is read once, so a handler added during the raise isn't
            // called this time. Each handler gets this PinManager as sender and a fresh PinInfo.
            EventHandler<object> handler = EventRegistrationTokenTable<EventHandler<object>>.GetOrCreateEventRegistrationTokenTable(ref m_RaiseOnCompleteEventTable).InvocationList;
            if (handler != null) {
                handler.Invoke(this, createPinInfo(eventName, status, ref pinInfo,
                                                           requestId));
            }
        }
    }
}
