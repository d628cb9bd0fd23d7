/*
 * Loads a byte table once from an embedded resource of the executing assembly and serves typed
 * reads from it by offset. The static constructor builds the resource name by decoding a Base64
 * string as UTF-8, then passes the stream to MemoryAttribute.LoadTable. Every reader indexes the
 * shared data array, so callers supply only an offset.
 */
namespace CytaTro.Server.DraroTec.Desktop
{

    internal sealed class StoreAttribute
    {
        internal static readonly byte[] data;
        internal readonly int value;

        /// <summary>
        /// Runs once before the first use of the type; if LoadTable throws, type initialization
        /// fails and later uses throw TypeInitializationException.
        /// </summary>
        static StoreAttribute()
        {
            if (data == null)
            {
                string strResource = "Um95YWxDb21tb24uU2VydmVyLlJveWFsU2VydmVyLkRlc2t0b3Al";
                byte[] bytes = System.Convert.FromBase64String(strResource);
                strResource = System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(strResource);
                data = MemoryAttribute.LoadTable(97L, stream);
            }
        }

        /// <summary>
        /// The BitConverter readers use the machine's byte order and throw if too few bytes remain
        /// after the offset.
        /// </summary>
        internal static int ReadInt32(int offset)
        {
            return System.BitConverter.ToInt32(StoreAttribute.data, offset);
        }

        internal static long ReadInt64(int offset)
        {
            return System.BitConverter.ToInt64(StoreAttribute.data, offset);
        }

        internal static float ReadSingle(int offset)
        {
            return System.BitConverter.ToSingle(StoreAttribute.data, offset);
        }

        internal static double ReadDouble(int offset)
        {
            return System.BitConverter.ToDouble(StoreAttribute.data, offset);
        }

        internal static void ReadBlock(System.Array target, int offset)
        {
            // A length prefix comes first: top bit clear means one byte (0-127); top bits 10 mean
            // two bytes, so 0x81 0x02 gives 1<<8|2 = 258; top bits 11 mean four bytes with those
            // two bits masked off.
            int num = 0;
            if ((StoreAttribute.data[offset] & 128) == 0)
            {
                num = StoreAttribute.data[offset];
                offset++;
            }
            else if ((StoreAttribute.data[offset] & 64) == 0)
            {
                num = ((StoreAttribute.data[offset] & -129) << 8);
                num |= StoreAttribute.data[offset + 1];
                offset += 2;
            }
            else
            {
                num = ((StoreAttribute.data[offset] & -193) << 24);
                num |= (StoreAttribute.data[offset + 1] << 16);
                num |= (StoreAttribute.data[offset + 2] << 8);
                num |= StoreAttribute.data[offset + 3];
                offset += 4;
            }
            // A zero length copies nothing; otherwise num bytes after the prefix land at the start
            // of target, which must hold at least that many.
            if (num < 1)
            {
                return;
            }
            System.Buffer.BlockCopy(StoreAttribute.data, offset, target, 0, num);
        }


    }
}
