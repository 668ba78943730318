using System;
using System.Collections.Generic;

namespace SyneLin.Common
{
    /// <summary>
    /// The record types of the WS data recorder by key. A module's type table derives from this
    /// class and registers its types in its static constructor, which runs when the table is first
    /// created; the keys are shared by all tables.
    /// </summary>
    public class WsDataRecorderTypeTable
    {
        private static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        private static readonly object sync = new object();

        /// <summary>
        /// Registers <paramref name="type"/> under <paramref name="key"/>. Registering the same type
        /// again does nothing; another type under a key already taken is an error, as the recorder
        /// could no longer tell the two apart.
        /// </summary>
        protected static void RegistreType(string key, Type type)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            lock (sync)
            {
                if (types.TryGetValue(key, out Type registered))
                {
                    if (registered != type)
                    {
                        throw new InvalidOperationException($"The record key '{key}' is already registered for {registered.FullName}.");
                    }

                    return;
                }

                types.Add(key, type);
            }
        }

        /// <summary>The record type registered under <paramref name="key"/>; false when there is none.</summary>
        public static bool TryGetType(string key, out Type type)
        {
            lock (sync)
            {
                return types.TryGetValue(key, out type);
            }
        }
    }
}
