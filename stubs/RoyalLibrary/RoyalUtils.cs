// Stand-in for the outside RoyalUtils library, which is not available here.
// Only the members the CytaTro library calls; the encryption is real (AES, Base64 out).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RoyalUtils
{
    /// <summary>
    /// Marker interface handed to ManagementConnectionHelper.SecurityInterface.
    /// </summary>
    public interface IRoyalSecurityInterface
    {
    }

    public static class RoyalEncryption
    {
        private static readonly string processKey = Convert.ToBase64String(Guid.NewGuid().ToByteArray());

        /// <summary>
        /// A key made once per process.
        /// </summary>
        public static string GetKey()
        {
            return processKey;
        }

        /// <summary>
        /// Encrypts the text with AES under a key derived from key and salt (behind an eight-byte
        /// prefix, so the empty salt the library passes is long enough); the IV leads the Base64
        /// output. The flag is accepted for the callers' signature and not used here.
        /// </summary>
        public static string Encrypt(string key, string text, bool flag, string salt)
        {
            byte[] saltBytes = Encoding.UTF8.GetBytes("CytaTro:" + salt);
            using (Rfc2898DeriveBytes derived = new Rfc2898DeriveBytes(key, saltBytes, 1000))
            using (Aes aes = Aes.Create())
            {
                aes.Key = derived.GetBytes(32);
                aes.GenerateIV();
                using (MemoryStream output = new MemoryStream())
                {
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] plain = Encoding.UTF8.GetBytes(text);
                        crypto.Write(plain, 0, plain.Length);
                    }
                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }
    }
}
