/*
 * Encrypt and Decrypt are inverses for the same key. The first 16 bytes of Encrypt's output are
 * the IV that Decrypt reads back.
 */
using System.IO;
using System.Security.Cryptography;

namespace pumaSistem
{
    /// <summary>AES (CBC, PKCS7) with the key bytes given; the random IV goes in front of the cipher text.</summary>
    public static class CryptLynx
    {
        public static byte[] Encrypt(byte[] veri, byte[] anahtar)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = anahtar;
                aes.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    // Disposing the CryptoStream writes the padded last block, so ToArray runs
                    // after it. For example, 20 bytes become 16 IV bytes plus 32 cipher bytes, 48
                    // in all.
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                        cs.Write(veri, 0, veri.Length);
                    return ms.ToArray();
                }
            }
        }

        public static byte[] Decrypt(byte[] veri, byte[] anahtar)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = anahtar;
                // Input shorter than 16 bytes makes Array.Copy throw. A wrong key usually fails
                // the padding check with a CryptographicException when the stream is disposed.
                byte[] iv = new byte[aes.BlockSize / 8];
                System.Array.Copy(veri, iv, iv.Length);
                aes.IV = iv;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                        cs.Write(veri, iv.Length, veri.Length - iv.Length);
                    return ms.ToArray();
                }
            }
        }
    }
}
