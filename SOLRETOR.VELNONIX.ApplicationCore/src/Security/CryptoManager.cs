/*
 * Passes file content and per-user data through AES with fixed passphrases. The per-user
 * passphrase puts the user id before a fixed suffix, so data must be decrypted with the same user
 * id it was encrypted with.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Security
{
    // Şifreleme işlerini direkt buradan yaptıracağız.
    public class CryptoManager
    {
        private readonly AES _aes = new();

        public string DosyaIcerigiSifrele(string icerik)
        {
            return _aes.Encrypt(icerik, "<FILE_ENCRYPTION_KEY>");
        }

        public string DosyaIcerigiSifreCoz(string icerik)
        {
            return _aes.Decrypt(icerik, "");
        }

        public string KullaniciBilgisiSifrele(string icerik, int kullaniciId)
        {
            return _aes.Encrypt(icerik, kullaniciId + "<USER_KEY_SUFFIX>");
        }

        public string KullaniciBilgisiSifreCoz(string icerik, int kullaniciId)
        {
            return _aes.Decrypt(icerik, kullaniciId + "<USER_KEY_SUFFIX>");
        }
    }
}
