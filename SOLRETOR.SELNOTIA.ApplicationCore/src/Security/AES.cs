using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Security
{
    public class AES
    {
        readonly byte[] IV_16 = new byte[] { 0x0F, 0xC7, 0x38, 0x4D, 0xF4, 0x7E, 0x6B, 0xEF, 0x09, 0x0A, 0x58, 0x48, 0x18, 0xCA, 0x1F, 0x6C };

        readonly byte[] SALT_BYTES = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        public string Encrypt(string plainText, String key)
        {
            byte[] keyBytes = System.Text.Encoding.UTF8.GetBytes(key);
#if NET6_0_OR_GREATER
            var derivedKey = Rfc2898DeriveBytes.Pbkdf2(key, SALT_BYTES, 5, HashAlgorithmName.SHA1, 16);
#else
            // Pbkdf2 is .NET 6+; on .NET Framework (014) the instance gives the same SHA1 key.
            var derivedKey = new Rfc2898DeriveBytes(keyBytes, SALT_BYTES, 5).GetBytes(16);
#endif

            using (Aes aes = Aes.Create())
            {
                ICryptoTransform encryptor = aes.CreateEncryptor(derivedKey, IV_16);
                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        swEncrypt.Write(plainText);
                    byte[] decryptedContent = msEncrypt.ToArray();
                    return Convert.ToBase64String(decryptedContent);
                }
            }
        }

        public string Decrypt(string cipherText, String key)
        {
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            var derivedKey = new Rfc2898DeriveBytes(System.Text.Encoding.UTF8.GetBytes(key), SALT_BYTES, 5);
            byte[] encryptedBytes = derivedKey.GetBytes(16);
            using (Aes aes = Aes.Create())
            {
                ICryptoTransform decryptor = aes.CreateDecryptor(encryptedBytes, IV_16);
                using (MemoryStream msDecrypt = new MemoryStream(cipherBytes))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        return srDecrypt.ReadToEnd();
                }
            }
        }
    }
}
