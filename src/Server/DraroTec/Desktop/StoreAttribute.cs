namespace CytaTro.Server.DraroTec.Desktop
{

    /// <summary>
    /// Static lookup over a byte table loaded once from an embedded resource; all readers index it
    /// by byte offset.
    /// </summary>
    internal sealed class StoreAttribute
    {
        internal static readonly byte[] reason;
        internal readonly int value;

        static StoreAttribute()
        {
            // The table is filled only if it is still null when the type is first used.
            if (reason == null)
            {
                string strResource = "Um95YWxDb21tb24uU2VydmVyLlJveWFsU2VydmVyLkRlc2t0b3Al";
                byte[] bytes = System.Convert.FromBase64String(strResource);
                strResource = System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                // If no resource has this name, the stream is null and is passed on as is.
                System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(strResource);
                reason = MemoryAttribute.IncreaseReference(97L, stream);
            }
        }

        internal static int IncreaseReference(int reason)
        {
            // Multi-byte reads use BitConverter, so byte order follows the machine, usually
            // little-endian.
            return System.BitConverter.ToInt32(StoreAttribute.reason, reason);
        }

        internal static long ReadInt64(int reason)
        {
            return System.BitConverter.ToInt64(StoreAttribute.reason, reason);
        }

        internal static float ReadSingle(int reason)
        {
            return System.BitConverter.ToSingle(StoreAttribute.reason, reason);
        }

        internal static double ReadDouble(int reason)
        {
            return System.BitConverter.ToDouble(StoreAttribute.reason, reason);
        }

        /// <summary>
        /// Reads a length-prefixed block at the offset and copies it into the start of the target
        /// array, which must hold at least that many bytes.
        /// </summary>
        internal static void IncreaseReference(System.Array reason, int previousGenerator)
        {
            int num = 0;
            // Top bit clear: a one-byte length from 0 to 127.
            if ((StoreAttribute.reason[previousGenerator] & 128) == 0)
            {
                num = (int)StoreAttribute.reason[previousGenerator];
                previousGenerator++;
            }
            else if ((StoreAttribute.reason[previousGenerator] & 64) == 0)
            {
                // Prefix bits 10: a 14-bit length over two bytes. For example, 0x81 0x02 gives
                // (0x01 << 8) | 0x02 = 258.
                num = (((int)StoreAttribute.reason[previousGenerator] & -129) << 8);
                num |= (int)StoreAttribute.reason[previousGenerator + 1];
                previousGenerator += 2;
            }
            else
            {
                // Prefix bits 11: the top two bits are cleared, leaving a 30-bit length over four
                // big-endian bytes.
                num = (((int)StoreAttribute.reason[previousGenerator] & -193) << 24);
                num |= ((int)StoreAttribute.reason[previousGenerator + 1] << 16);
                num |= ((int)StoreAttribute.reason[previousGenerator + 2] << 8);
                num |= (int)StoreAttribute.reason[previousGenerator + 3];
                previousGenerator += 4;
            }
            // A zero length leaves the target untouched.
            if (num < 1)
            {
                return;
            }
            System.Buffer.BlockCopy(StoreAttribute.reason, previousGenerator, reason, 0, num);
        }


    }
}
