using System;
using System.Security.Cryptography;
using System.Text;

namespace EmCheck.Security
{
    /// <summary>
    /// Encrypts the credentials sent to the server: 3DES (CBC, PKCS7) keyed with the MD5 of the key
    /// followed by its first 8 bytes, the first 8 bytes of the IV string as IV, the result as Base64
    /// </summary>
    public static class TripleDES
    {
        /// <summary>
        /// Builds a 24-byte key from the 16-byte MD5 of the key plus that hash's first 8 bytes
        /// again, so the third DES key equals the first.
        /// </summary>
        public static string Encrypt(string key, string iv, string plainText)
        {
            using (System.Security.Cryptography.TripleDES tdes = System.Security.Cryptography.TripleDES.Create())
            {
                byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(key));
                byte[] keyBytes = new byte[24];
                Array.Copy(hash, keyBytes, 16);
                Array.Copy(hash, 0, keyBytes, 16, 8);
                tdes.Key = keyBytes;
                byte[] ivBytes = new byte[8];
                // Only the first 8 bytes of the IV string are used; fewer than 8 UTF-8 bytes makes
                // Array.Copy throw.
                Array.Copy(Encoding.UTF8.GetBytes(iv), ivBytes, 8);
                tdes.IV = ivBytes;
                byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
                return Convert.ToBase64String(tdes.CreateEncryptor().TransformFinalBlock(plainBytes, 0, plainBytes.Length));
            }
        }
    }
}
