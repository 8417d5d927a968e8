/*
 * Stand-in for the modem behind the Windows MBN service: one modem's settings and SIM state, and
 * the interface object a manager hands out for it. PIN1 is checked as a SIM checks it: a right PIN
 * unlocks and restores the attempts, a wrong one costs an attempt, and with none left PIN1 is
 * blocked until Unblock with the right PUK sets a new PIN. Each operation takes a new request id
 * and reports its completion with it to the sinks advised on its manager.
 */
using System;
using System.Threading;
using Microsoft.MBN;

namespace MbnStub
{
    /// <summary>
    /// One entry of the settings file, with the SIM state that the PIN operations change.
    /// </summary>
    class MbnModem
    {
        public string InterfaceID { get; set; }
        public ReadyState ReadyState { get; set; }
        public uint ControlCaps { get; set; }
        public ActivationState ConnectionState { get; set; }
        public string ProfileName { get; set; }
        public PinFormat PinFormat { get; set; }
        public uint PinLengthMin { get; set; }
        public uint PinLengthMax { get; set; }
        public PinMode PinMode { get; set; }
        public string Pin { get; set; }
        public string Puk { get; set; }
        public uint PinAttempts { get; set; }
        public uint AttemptsLeft { get; set; }
        public bool Unlocked { get; set; }
    }

    class MbnModemInterface : IMbnInterface, IMbnConnection, IMbnPinManager, IMbnPin
    {
        private const int S_OK = 0;
        private const int E_FAIL = unchecked((int)0x80004005);

        private static int s_lastRequestId;

        private readonly MbnModem m_modem;
        private readonly MbnInterfaceManager m_manager;

        public MbnModemInterface(MbnModem modem, MbnInterfaceManager manager)
        {
            m_modem = modem;
            m_manager = manager;
        }

        public string InterfaceID => m_modem.InterfaceID;
        public PinFormat PinFormat => m_modem.PinFormat;
        public uint PinLengthMin => m_modem.PinLengthMin;
        public uint PinLengthMax => m_modem.PinLengthMax;
        public PinMode PinMode => m_modem.PinMode;

        public InterfaceCapabilities GetInterfaceCapability()
        {
            return new InterfaceCapabilities { controlCaps = m_modem.ControlCaps };
        }

        public ReadyState GetReadyState()
        {
            return m_modem.ReadyState;
        }

        public IMbnConnection GetConnection()
        {
            return this;
        }

        public void GetConnectionState(out ActivationState connectionState, out string profileName)
        {
            connectionState = m_modem.ConnectionState;
            profileName = m_modem.ProfileName;
        }

        public IMbnPin GetPin(PinType pinType)
        {
            if (pinType != PinType.MBN_PIN_TYPE_PIN1)
            {
                throw new ArgumentException("Only PIN1 is on this SIM", nameof(pinType));
            }
            return this;
        }

        public void GetPinState(out uint requestID)
        {
            uint id = requestID = NextRequestId();
            m_manager.PinManagerEvents.Raise<IMbnPinManagerEvents>(sink => sink.OnGetPinStateComplete(this, PinInfo(), id, S_OK));
        }

        public void Enable(string pin, out uint requestID)
        {
            int status = UsePin(pin, pin, () => m_modem.PinMode = PinMode.MBN_PIN_MODE_ENABLED);
            requestID = ReportPin((sink, info, id) => sink.OnEnableComplete(this, ref info, id, status));
        }

        public void Disable(string pin, out uint requestID)
        {
            int status = UsePin(pin, pin, () => m_modem.PinMode = PinMode.MBN_PIN_MODE_DISABLED);
            requestID = ReportPin((sink, info, id) => sink.OnDisableComplete(this, ref info, id, status));
        }

        public void Enter(string pin, out uint requestID)
        {
            int status = UsePin(pin, pin, () => { });
            requestID = ReportPin((sink, info, id) => sink.OnEnterComplete(this, ref info, id, status));
        }

        public void Change(string pin, string newPin, out uint requestID)
        {
            int status = UsePin(pin, newPin, () => m_modem.Pin = newPin);
            requestID = ReportPin((sink, info, id) => sink.OnChangeComplete(this, ref info, id, status));
        }

        public void Unblock(string puk, string newPin, out uint requestID)
        {
            int status = E_FAIL;
            if (FitsLength(newPin) && puk == m_modem.Puk)
            {
                m_modem.Pin = newPin;
                Unlock();
                status = S_OK;
            }
            requestID = ReportPin((sink, info, id) => sink.OnUnblockComplete(this, ref info, id, status));
        }

        /// <summary>
        /// Fails while PIN1 is blocked or a PIN's length is outside min..max; a wrong PIN costs an
        /// attempt, and a right one unlocks, restores the attempts and applies the operation.
        /// </summary>
        private int UsePin(string pin, string newPin, Action apply)
        {
            if (m_modem.AttemptsLeft == 0 || !FitsLength(pin) || !FitsLength(newPin))
            {
                return E_FAIL;
            }
            if (pin != m_modem.Pin)
            {
                m_modem.AttemptsLeft--;
                return E_FAIL;
            }
            Unlock();
            apply();
            return S_OK;
        }

        private void Unlock()
        {
            m_modem.AttemptsLeft = m_modem.PinAttempts;
            m_modem.Unlocked = true;
        }

        private bool FitsLength(string pin)
        {
            return pin != null && pin.Length >= m_modem.PinLengthMin && pin.Length <= m_modem.PinLengthMax;
        }

        private PinInfoNative PinInfo()
        {
            PinState state = PinState.MBN_PIN_STATE_NONE;
            if (m_modem.AttemptsLeft == 0)
            {
                state = PinState.MBN_PIN_STATE_UNBLOCK;
            }
            else if (m_modem.PinMode == PinMode.MBN_PIN_MODE_ENABLED && !m_modem.Unlocked)
            {
                state = PinState.MBN_PIN_STATE_ENTER;
            }
            return new PinInfoNative { pinState = state, pinType = PinType.MBN_PIN_TYPE_PIN1, attemptsRemaining = m_modem.AttemptsLeft };
        }

        private uint ReportPin(Action<IMbnPinEvents, PinInfoNative, uint> notify)
        {
            uint id = NextRequestId();
            m_manager.PinEvents.Raise<IMbnPinEvents>(sink => notify(sink, PinInfo(), id));
            return id;
        }

        private static uint NextRequestId()
        {
            return (uint)Interlocked.Increment(ref s_lastRequestId);
        }

        public void Reserved1() { throw new NotSupportedException(); }
        public void Reserved2() { throw new NotSupportedException(); }
        public void Reserved3() { throw new NotSupportedException(); }
        public void Reserved4() { throw new NotSupportedException(); }
        public void Reserved5() { throw new NotSupportedException(); }
        public void Reserved6() { throw new NotSupportedException(); }
        public void Reserved7() { throw new NotSupportedException(); }
    }
}
