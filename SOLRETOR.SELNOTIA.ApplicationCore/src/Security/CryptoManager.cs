/*
 * Encrypts text to Base64 and decrypts it back through one AES instance, passing the same fixed
 * key string to both calls so that round trips match.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Security
{
    public class CryptoManager
    {
        private readonly AES _aes = new AES();

        public string YaziSifrele(string icerik)
        {
            return _aes.Encrypt(icerik, "ENCRYPTION_KEY_PLACEHOLDER");
        }

        public string YaziSifreCoz(string icerik)
        {
            return _aes.Decrypt(icerik, "ENCRYPTION_KEY_PLACEHOLDER");
        }
    }
}
