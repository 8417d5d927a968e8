/*
 * Stand-in for the Windows MBN service: an interface manager that MBBWrapper activates when the
 * setting MBN_INTERFACE_MANAGER_TYPE names it. Its modems come from the settings file that
 * MBN_STUB_MODEMS names, loaded once per process and shared by every manager, as one device is.
 * Each manager has its own connection points, on which the event sinks advise.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.MBN;

namespace MbnStub
{
    class MbnInterfaceManager : IMbnInterfaceManager, IConnectionPointContainer
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private static readonly Lazy<MbnModem[]> s_modems = new Lazy<MbnModem[]>(LoadModems);

        internal static MbnModem[] Modems => s_modems.Value;

        internal readonly ConnectionPoint PinEvents = new ConnectionPoint();
        internal readonly ConnectionPoint PinManagerEvents = new ConnectionPoint();

        private static MbnModem[] LoadModems()
        {
            var options = new JsonSerializerOptions { Converters = { new JsonStringEnumConverter() } };
            MbnModem[] modems = JsonSerializer.Deserialize<MbnModem[]>(
                File.ReadAllText(Environment.GetEnvironmentVariable("MBN_STUB_MODEMS")), options);
            foreach (var modem in modems)
            {
                modem.AttemptsLeft = modem.PinAttempts;
            }
            return modems;
        }

        public IMbnInterface[] GetInterfaces()
        {
            return Modems.Select(modem => (IMbnInterface)new MbnModemInterface(modem, this)).ToArray();
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid == typeof(IMbnPinEvents).GUID)
            {
                ppCP = PinEvents;
            }
            else if (riid == typeof(IMbnPinManagerEvents).GUID)
            {
                ppCP = PinManagerEvents;
            }
            else
            {
                throw new COMException("No such connection point", CONNECT_E_NOCONNECTION);
            }
        }

        public void Reserved1()
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Keeps the advised sinks by cookie; events go to every sink of the matching interface.
    /// </summary>
    class ConnectionPoint : IConnectionPoint
    {
        private readonly Dictionary<uint, object> m_sinks = new Dictionary<uint, object>();
        private uint m_nextCookie;

        public void Advise(object pUnkSink, out uint pdwCookie)
        {
            pdwCookie = ++m_nextCookie;
            m_sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(uint dwCookie)
        {
            m_sinks.Remove(dwCookie);
        }

        internal void Raise<TSink>(Action<TSink> notify)
        {
            foreach (var sink in m_sinks.Values.OfType<TSink>().ToList())
            {
                notify(sink);
            }
        }

        public void Reserved1()
        {
            throw new NotSupportedException();
        }

        public void Reserved2()
        {
            throw new NotSupportedException();
        }
    }
}
