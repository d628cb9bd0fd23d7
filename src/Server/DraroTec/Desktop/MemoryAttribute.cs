/*
 * Turns a packed resource stream into bytes: UnpackCore reads a header whose fourth byte,
 * bit-inverted, selects DES decryption, deflate decompression, both or neither. The Unpack
 * overloads and LoadTable all lead into UnpackCore, and the one-argument Unpack takes a lock
 * because UnpackCore reuses two static buffers. An all-zero stored IV is replaced by a public key
 * token parsed from an assembly's full name.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;

namespace CytaTro.Server.DraroTec.Desktop
{
    internal sealed class MemoryAttribute
    {
        static readonly object syncRoot = new object();
        /// <summary>
        /// Reused across calls and emptied with SetLength(0) before each use; results leave through
        /// ToArray, which copies the bytes.
        /// </summary>
        static readonly System.IO.MemoryStream decryptBuffer = new System.IO.MemoryStream(0);
        static readonly System.IO.MemoryStream decompressBuffer = new System.IO.MemoryStream(0);

        private static string GetAssemblyShortName(Assembly assembly)
        {
            string name = assembly.FullName;
            int comma = name.IndexOf(',');
            if (comma >= 0)
            {
                name = name.Substring(0, comma);
            }
            return name;
        }

        /// <summary>
        /// Gives null when the name has no token, when the token is "null", or when any step
        /// throws, such as on a short or non-hex token, because the catch swallows every error.
        /// </summary>
        private static byte[] GetPublicKeyToken(Assembly assembly)
        {
            try
            {
                string fullName = assembly.FullName;
                int index = fullName.IndexOf("PublicKeyToken=");
                if (index < 0)
                {
                    index = fullName.IndexOf("publickeytoken=");
                }
                if (index < 0)
                {
                    return null;
                }
                index += 15;
                if (fullName[index] == 'n' || fullName[index] == 'N')
                {
                    return null;
                }
                string tokenText = fullName.Substring(index, 16);
                long token = long.Parse(tokenText, NumberStyles.HexNumber);
                byte[] tokenBytes = BitConverter.GetBytes(token);
                // On a little-endian machine GetBytes puts the low byte first, and reversing
                // restores text order, so "0102030405060708" gives bytes 01 through 08.
                Array.Reverse(tokenBytes);
                return tokenBytes;
            }
            catch
            {
            }
            return null;
        }

        internal static byte[] Unpack(System.IO.Stream ms)
        {
            lock (syncRoot)
            {
                return UnpackCore(97L, ms);
            }
        }

        /// <summary>
        /// If the locked path throws HostProtectionException, UnpackCore is called again directly,
        /// without the lock.
        /// </summary>
        internal static byte[] Unpack(long key, System.IO.Stream ms)
        {
            try
            {
                return Unpack(ms);
            }
            catch (HostProtectionException)
            {
                return UnpackCore(97L, ms);
            }
        }

        /// <summary>
        /// A missing table resource (null stream) gives a blank table, so every hidden string
        /// reads as empty and every hidden number as 0.
        /// </summary>
        internal static byte[] LoadTable(long key, System.IO.Stream ms)
        {
            if (ms == null)
            {
                return new byte[ushort.MaxValue];
            }
            return Unpack(key, ms);
        }

        /// <summary>
        /// Expected layout: three ignored bytes, then a flag byte, then, when decrypting, an 8-byte
        /// DES key and an 8-byte IV, then the payload up to the end of the stream.
        /// </summary>
        internal static byte[] UnpackCore(long key, System.IO.Stream targetStream)
        {
            System.IO.Stream decompressedStream = targetStream;
            System.IO.MemoryStream memStream = null;
            // Skips three header bytes.
            for (int i = 1; i < 4; i++)
            {
                targetStream.ReadByte();
            }
            ushort flags = (ushort)targetStream.ReadByte();
            // A stored 0xF5 inverts to low bits 0x0A, which sets both the 2 bit (decrypt) and the
            // 8 bit (inflate). At end of stream ReadByte's -1 inverts to 0, so neither step runs.
            flags = (ushort)~flags;
            if ((flags & 2) != 0)
            {
                DESCryptoServiceProvider desKey = new DESCryptoServiceProvider();
                byte[] desKeyData = new byte[8];
                targetStream.Read(desKeyData, 0, 8);
                desKey.Key = desKeyData;
                byte[] desIV = new byte[8];
                targetStream.Read(desIV, 0, 8);
                bool isClear = true;
                for (int i = 0; i < desIV.Length; i++)
                {
                    if (desIV[i] != 0)
                    {
                        isClear = false;
                        break;
                    }
                }
                if (isClear)
                {
                    desIV = MemoryAttribute.GetPublicKeyToken(typeof(SerializableDictionary<,>).Assembly);
                }
                desKey.IV = desIV;
                decryptBuffer.SetLength(0);
                ICryptoTransform decryptor = desKey.CreateDecryptor();
                int blockLen = decryptor.InputBlockSize;
                byte[] decryptedBlock = new byte[decryptor.OutputBlockSize];
                byte[] encryptedBlock = new byte[decryptor.InputBlockSize];
                int toRead = (int)targetStream.Position;
                // Leaves the last 1 to blockLen bytes for TransformFinalBlock, which strips
                // padding. With 8-byte blocks, a payload starting at 20 and a length of 44, the
                // blocks at 20 and 28 pass through here and bytes 36 to 43 go to the final call.
                // The loop writes read rather than blockLen because TransformBlock may hold output
                // back.
                while (toRead + blockLen < targetStream.Length)
                {
                    targetStream.Read(encryptedBlock, 0, blockLen);
                    int read = decryptor.TransformBlock(encryptedBlock, 0, blockLen, decryptedBlock, 0);
                    decryptBuffer.Write(decryptedBlock, 0, read);
                    toRead += blockLen;
                }
                targetStream.Read(encryptedBlock, 0, (int)(targetStream.Length - toRead));
                byte[] finalBlock = decryptor.TransformFinalBlock(encryptedBlock, 0, (int)(targetStream.Length - toRead));
                decryptBuffer.Write(finalBlock, 0, finalBlock.Length);
                decompressedStream = decryptBuffer;
                decompressedStream.Position = 0;
                memStream = decryptBuffer;
            }
            if ((flags & 8) != 0)
            {
                decompressBuffer.SetLength(0);
                DeflateStream deflateStream = new DeflateStream(decompressedStream, CompressionMode.Decompress);
                int toRead = 1000;
                byte[] decompData = new byte[toRead];
                int read;
                // Reads 1000-byte chunks and stops at the first read that returns fewer than 1000
                // bytes.
                do
                {
                    read = deflateStream.Read(decompData, 0, toRead);
                    if (read > 0)
                    {
                        decompressBuffer.Write(decompData, 0, read);
                    }
                }
                while (read >= toRead);
                memStream = decompressBuffer;
            }
            // Set only when a decode step ran; otherwise the bytes after the header are returned
            // as stored.
            if (memStream != null)
            {
                return memStream.ToArray();
            }
            byte[] ret = new byte[targetStream.Length - targetStream.Position];
            targetStream.Read(ret, 0, ret.Length);
            return ret;
        }
    }
}
