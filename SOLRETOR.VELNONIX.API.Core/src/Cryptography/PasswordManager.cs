/*
 * Encrypts and decrypts strings with a 128-bit Rijndael key, derived from the caller's key string
 * by Rfc2898DeriveBytes (PBKDF2) over five iterations. Encrypt turns UTF-8 text into Base64
 * ciphertext, and Decrypt reverses each step in the opposite order. Both methods share the salt
 * and IV fields, so text decrypts back only when Decrypt gets the same key string that Encrypt
 * used.
 */
using System.Security.Cryptography;
using System.Text;

namespace SOLRETOR.VELNONIX.API.Core.Cryptography
{
    public class PasswordManager
    {
        #region Değişkenler

        #region Arrayler

        // Byte cinsinden başlangıç vektörü ve tuz değeri.

        private readonly byte[] IV_16 = new Byte[] {0x0f, 0xc7, 0x38, 0x4d, 0xf4, 0x7e, 0x6b, 0xef, 0x09, 0x0a, 0x58, 0x48, 0x18, 0xca, 0x1f, 0x6c};
        /// <summary>
        /// Both methods feed this salt into key derivation, so changing it or IV_16 leaves
        /// previously produced ciphertext undecryptable.
        /// </summary>
        private readonly byte[] SALT_BYTES = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 }; // SALT_PLACEHOLDER
        #endregion

        #endregion

        public string Encrypt(string text, string key)
        {
            //Önce şifrelememiz gereken metni array olarak oluşturuyoruz.
            byte[] plainText = Encoding.UTF8.GetBytes(text); //Get bytes.

            // 128 / 8 gives the 16 key bytes requested from the derivation below.
            int keySize = 128; // 128bit = 16 byte

            RijndaelManaged aes = new RijndaelManaged(); //Şifreleme yapacak nesneyi oluşturuyoruz.

            aes.KeySize = keySize;

            Rfc2898DeriveBytes key2 = new Rfc2898DeriveBytes(key, SALT_BYTES, 5);

            using (ICryptoTransform encryptor = aes.CreateEncryptor(key2.GetBytes(keySize / 8), IV_16))
            {
                // RijndaelManaged defaults to CBC with PKCS7 padding, so a 5-byte input comes out
                // as one 16-byte block, which is 24 Base64 characters.
                var encryptedData = encryptor.TransformFinalBlock(plainText, 0, plainText.Length);

                return Convert.ToBase64String(encryptedData);
            }
        }

        public string Decrypt(string text, string key)
        {
            // Throws FormatException when the input is not valid Base64.
            byte[] cipherBytes = Convert.FromBase64String(text);

            int keySize = 128; // 128bit = 16 byte = 16 karakter

            RijndaelManaged aes = new RijndaelManaged();
            aes.KeySize = keySize;

            Rfc2898DeriveBytes key2 = new Rfc2898DeriveBytes(key, SALT_BYTES, 5);

            // A key string that differs from the one used to encrypt derives different bytes, and
            // the padding check then usually throws CryptographicException.
            using (ICryptoTransform decryptor = aes.CreateDecryptor(key2.GetBytes(keySize / 8), IV_16))
            {
                //Şifre çözme metodunu çağırıyoruz.
                var decryptedData = decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length);

                return Encoding.UTF8.GetString(decryptedData);

               
            } // Using .... Dispose() => IDisposable
        } // Decrypt

    } // Class
}
