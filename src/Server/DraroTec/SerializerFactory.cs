/*
 * Hands out one XmlSerializer per type, built on first request and cached in a static
 * ConcurrentDictionary. Creation uses double-checked locking with Monitor on the dictionary, so
 * concurrent first requests for a type build only one serializer and every caller gets the same
 * instance.
 */
using System;
using System.Threading;
using System.Xml.Serialization;
using System.Collections.Concurrent;

namespace CytaTro.Server.DraroTec
{
    public static class SerializerFactory
    {
        private static readonly ConcurrentDictionary<Type, XmlSerializer> serializers =
            new ConcurrentDictionary<Type, XmlSerializer> ();

        public static XmlSerializer Create (Type t)
        {
            ConcurrentDictionary<Type, XmlSerializer> cache;
            bool isLocked;
            Type[] serializableTypes;
            XmlSerializer serializer = null;

            // Unlocked fast path. The dictionary is safe to read while another thread writes it
            // under the lock.
            if (serializers.ContainsKey (t))
            {
                return serializers[t];
            }

            cache = serializers;
            isLocked = false;
            try
            {
                // The ref flag lets finally release the monitor only if Enter actually took it.
                Monitor.Enter (cache, ref isLocked);

                // Another thread may have added the type between the unlocked check and taking the
                // lock.
                if (serializers.ContainsKey (t))
                {
                    return serializers[t];
                }

                serializableTypes = new Type[] { t };
                serializer = new XmlSerializer (t, serializableTypes);

                serializers[t] = serializer;
            }
            finally
            {
                if (isLocked)
                    Monitor.Exit (cache);
            }

            return serializer;
        }
    }
}
