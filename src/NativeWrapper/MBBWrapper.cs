/*
 * Wraps the native mobile broadband interface manager, created through COM activation, to list
 * modem interfaces, pick one by adapter id or fall back to the first, and hand out the connection
 * points that PIN event sinks attach to. Each lookup calls GetInterfaces afresh, so results follow
 * modems that are added or removed between calls. Interface lookups swallow exceptions and report
 * null instead, so callers must check for null rather than catch, while the connection point
 * getters let failures propagate. One manager instance, made in the constructor, is shared by
 * every method.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.MBN;

/**
 * Wrapper class encapsulating WinMD API and Native Mobile Broadband API for core Device Status API functions:
 * 
 *      - availableInterfaceIds
 *      - getReadyState
 *      - connected to Wi-Fi
 */
namespace NativeWrapper
{
    class MBBWrapper
    {
        private const uint E_FAIL = 0x80004005;
        private const uint S_OK = 0x0;

        /// <summary>
        /// Created once per wrapper and reused by every lookup; DeviceStatus2 and PinManager each
        /// build their own wrapper and so their own manager.
        /// </summary>
        private readonly IMbnInterfaceManager m_MbnInterfaceManager;
        private JSCallback m_jsCallback;

        // Constructor
        public MBBWrapper(JSCallback jsCallback)
        {
            // Construction throws if activation or the cast to the manager interface fails, so a
            // wrapper never holds a null manager.
            m_jsCallback = jsCallback;
            // Use activator to create the CoClass, or the manager type that the setting names.
            string managerType = Environment.GetEnvironmentVariable("MBN_INTERFACE_MANAGER_TYPE");
            m_MbnInterfaceManager = (IMbnInterfaceManager)Activator.CreateInstance(
                managerType != null ? Type.GetType(managerType, true) : Marshal.GetTypeFromCLSID(new Guid("BDFEE05B-4418-11DD-90ED-001C257CCFF1"))
            );
        }

        public static MBBWrapper create(JSCallback jsCallback)
        {
            return new MBBWrapper(jsCallback);
        }

        /// <summary>
        /// Returns the live interface array, or null when the manager yields null or an empty
        /// array, or throws; DeviceStatus2 turns that null into an empty id list.
        /// </summary>
        public IMbnInterface[] GetAvailableInterfaces()
        {
            try
            {
                IMbnInterface[] mbnInterfaces = m_MbnInterfaceManager.GetInterfaces();
                if ((mbnInterfaces != null) && (mbnInterfaces.Length > 0))
                {
                    return mbnInterfaces;
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// A null or empty id selects the first interface; otherwise the first interface whose id
        /// contains the given id, ignoring case. Null means no modem or no match, and the
        /// PinManager methods pass that null on to a cast and a call that then throws.
        /// </summary>
        public IMbnInterface GetInterface(string networkAdapterId)
        {
            if (!string.IsNullOrEmpty(networkAdapterId))
            {
                return FindInterface(networkAdapterId);
            }
            else
            {
                return GetFirstInterface();
            }
        }


        /// <summary>
        /// Uses a soft cast, so a manager without connection point support yields null, which
        /// PinManager still hands to its PinEventsSink. A failing FindConnectionPoint surfaces as
        /// an exception, because its interop declaration turns failing HRESULTs into exceptions.
        /// </summary>
        public IConnectionPoint GetMbnPinEventsConnectionPoint()
        {
            IConnectionPointContainer connectionPointContainer = m_MbnInterfaceManager as IConnectionPointContainer;
            Guid iid = typeof(IMbnPinEvents).GetTypeInfo().GUID;
            IConnectionPoint connectionPoint = null;

            if (connectionPointContainer != null)
            {
                connectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
            }

            return connectionPoint;
        }

        /// <summary>
        /// Unlike the pin events lookup, this casts directly, so a manager without connection point
        /// support throws InvalidCastException, which propagates out of the PinManager constructor.
        /// </summary>
        public IConnectionPoint GetMbnPinManagerEventsConnectionPoint()
        {
            IConnectionPointContainer connectionPointContainer = (IConnectionPointContainer)m_MbnInterfaceManager;
            Guid iid = typeof(IMbnPinManagerEvents).GetTypeInfo().GUID;
            IConnectionPoint connectionPoint;
            connectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
            return connectionPoint;
        }


        /**
         * Determine whether we are connected to Wi-Fi
         */
        public bool IsConnectedToWiFi()
        {
            IMbnInterface[] mbnInterfaces = m_MbnInterfaceManager.GetInterfaces();
            if (mbnInterfaces == null || !mbnInterfaces.Any())
            {
                return false;
            }

            foreach (var interf in mbnInterfaces)
            {
                // A deactivated mobile broadband connection carries nothing, so the machine is on its other link.
                ActivationState activationState;
                string profileName;
                interf.GetConnection().GetConnectionState(out activationState, out profileName);
                if (activationState == ActivationState.MBN_ACTIVATION_STATE_DEACTIVATED)
                {
                    return true;
                }
            }

            return false;
        }

        // There might be instances in which more than one interface match
        private static bool Matches(IMbnInterface interf, string networkAdapterId)
        {
            // Substring test, so an id of "abc" matches an interface id such as "{ABC-1}"; a short
            // id can match several interfaces, and FindInterface then takes the first in manager
            // order. Passing null would throw in ToLower, which GetInterface prevents by its empty
            // check.
            return interf.InterfaceID.ToLower().Contains(networkAdapterId.ToLower());
        }

        // Find network interface matching device id
        private IMbnInterface FindInterface(string networkAdapterId)
        {
            // The foreach returns on its first element, so only the first match counts; any
            // exception from the manager or from Matches becomes a null result.
            try
            {
                IMbnInterface[] availableInterfaces = m_MbnInterfaceManager.GetInterfaces();
                if (availableInterfaces != null)
                {
                    foreach (var mbnInterface in availableInterfaces.Where(mbnInterface => Matches(mbnInterface, networkAdapterId)))
                    {
                        return mbnInterface;
                    }
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        // Return first available mobile interface or null if not available
        private IMbnInterface GetFirstInterface()
        {
            // ElementAt(0) is the first array element in manager order; a null or empty array, or
            // an exception, gives null.
            try
            {
                IMbnInterface[] availableInterfaces = m_MbnInterfaceManager.GetInterfaces();
                if (availableInterfaces != null && availableInterfaces.Any())
                {
                    return availableInterfaces.ElementAt(0);
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

    }
}
