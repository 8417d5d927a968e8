/*
 * The two event sinks that PinManager builds: each advises itself on the connection point it is
 * given and hands every completion to PinManager's handler under the name of the finished
 * operation, as the script callback names it.
 */
using System;
using Microsoft.MBN;

namespace NativeWrapper
{
    class PinEventsSink : IMbnPinEvents
    {
        private OnCompleteEventHandler m_handler;

        /// <summary>
        /// The pin events connection point may be null, and then nothing is advised.
        /// </summary>
        public PinEventsSink(OnCompleteEventHandler handler, IConnectionPoint connectionPoint, JSCallback jsCallback)
        {
            m_handler = handler;
            uint cookie;
            if (connectionPoint != null)
            {
                connectionPoint.Advise(this, out cookie);
            }
        }

        public void OnEnableComplete(IMbnPin pin, ref PinInfoNative pinInfo, uint requestID, int status)
        {
            m_handler("enablePin", ref pinInfo, requestID, status);
        }

        public void OnDisableComplete(IMbnPin pin, ref PinInfoNative pinInfo, uint requestID, int status)
        {
            m_handler("disablePin", ref pinInfo, requestID, status);
        }

        public void OnEnterComplete(IMbnPin pin, ref PinInfoNative pinInfo, uint requestID, int status)
        {
            m_handler("enterPin", ref pinInfo, requestID, status);
        }

        public void OnChangeComplete(IMbnPin pin, ref PinInfoNative pinInfo, uint requestID, int status)
        {
            m_handler("changePin", ref pinInfo, requestID, status);
        }

        public void OnUnblockComplete(IMbnPin pin, ref PinInfoNative pinInfo, uint requestID, int status)
        {
            m_handler("unblockPin", ref pinInfo, requestID, status);
        }
    }

    class PinManagerEventsSink : IMbnPinManagerEvents
    {
        private OnCompleteEventHandler m_handler;

        public PinManagerEventsSink(OnCompleteEventHandler handler, IConnectionPoint connectionPoint, JSCallback jsCallback)
        {
            m_handler = handler;
            uint cookie;
            connectionPoint.Advise(this, out cookie);
        }

        public void OnPinListAvailable(IMbnPinManager pinManager)
        {
        }

        public void OnGetPinStateComplete(IMbnPinManager pinManager, PinInfoNative pinInfo, uint requestID, int status)
        {
            m_handler("getPinState", ref pinInfo, requestID, status);
        }
    }
}
