/*
 * Stand-in for the Windows Runtime event token table that PinManager's event uses: it keeps the
 * handlers by token and combines them into one invocation list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace System.Runtime.InteropServices.WindowsRuntime
{
    public struct EventRegistrationToken
    {
        internal long Value;
    }

    public sealed class EventRegistrationTokenTable<T> where T : class
    {
        private readonly Dictionary<long, T> m_handlers = new Dictionary<long, T>();
        private long m_lastToken;

        public T InvocationList
        {
            get
            {
                lock (m_handlers)
                {
                    return (T)(object)Delegate.Combine(m_handlers.Values.Cast<Delegate>().ToArray());
                }
            }
        }

        public static EventRegistrationTokenTable<T> GetOrCreateEventRegistrationTokenTable(ref EventRegistrationTokenTable<T> refEventTable)
        {
            if (refEventTable == null)
            {
                Interlocked.CompareExchange(ref refEventTable, new EventRegistrationTokenTable<T>(), null);
            }
            return refEventTable;
        }

        /// <summary>
        /// A null handler is stored here under a new token, whereas the Windows Runtime table
        /// returns a zero token and stores nothing.
        /// </summary>
        public EventRegistrationToken AddEventHandler(T handler)
        {
            lock (m_handlers)
            {
                m_handlers.Add(++m_lastToken, handler);
                return new EventRegistrationToken { Value = m_lastToken };
            }
        }

        public void RemoveEventHandler(T handler)
        {
            lock (m_handlers)
            {
                foreach (var entry in m_handlers)
                {
                    if (Equals(entry.Value, handler))
                    {
                        m_handlers.Remove(entry.Key);
                        return;
                    }
                }
            }
        }
    }
}
