/*
 * Encrypts text to Base64 with AES and decrypts it back, deriving a 16-byte key from a passphrase
 * through PBKDF2 with a fixed salt and 5 iterations, and using a fixed 16-byte IV in both
 * directions.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SOLRETOR.VELNONIX.ApplicationCore.Security
{
    public class AES
    {
        // Constant olarak 16 boyutlu array hazırladık.
        private readonly byte[] _iv_16 =
        {
            0xF, 199, 56, 77, 0xF4, 126, 107, 239, 9, 10, 88, 72, 24, 202, 31, 108
        };

        private readonly byte[] _salt_bytes = Encoding.UTF8.GetBytes("<SALT_PLACEHOLDER>");

        public string Encrypt(string plainText, string key)
        {
            // This derivation must match the one in Decrypt exactly; a change to the salt,
            // iteration count or key size makes existing ciphertext unreadable.
            byte[] aes_key = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(key), _salt_bytes, 5).GetBytes(16);
            using (Aes aes = Aes.Create())
            {
                ICryptoTransform encrypt = aes.CreateEncryptor(aes_key, _iv_16);

                using (MemoryStream ms = new())
                using (CryptoStream cs = new(ms, encrypt, CryptoStreamMode.Write))
                {
                    // The writer is disposed before the stream is read so that it flushes and the
                    // crypto stream writes the final padded block; reading ms earlier would leave
                    // that block out.
                    using (StreamWriter sw = new(cs))
                        sw.Write(plainText);
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public string Decrypt(string cipherText, string key)
        {
            byte[] plainBytes = Convert.FromBase64String(cipherText);
            byte[] aes_key = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(key), _salt_bytes, 5).GetBytes(16);
            using (Aes aes = Aes.Create())
            {
                ICryptoTransform decrypt = aes.CreateDecryptor(aes_key, _iv_16);
                using (MemoryStream ms = new MemoryStream(plainBytes))
                using (CryptoStream cs = new CryptoStream(ms, decrypt, CryptoStreamMode.Read))
                using (StreamReader sr = new StreamReader(cs))
                    return sr.ReadToEnd();
            }
        }
    }
}
