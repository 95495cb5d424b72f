namespace SOLRETOR.SELNOTIA.ApplicationCore.Security
{
    public class CryptoManager
    {
        private readonly AES _aes = new AES();

        public string YaziSifrele(string icerik)
        {
            var sifreliIcerik = _aes.Encrypt(icerik, "ENCRYPTION_KEY_PLACEHOLDER");
            return sifreliIcerik;
        }

        public string YaziSifreCoz(string icerik)
        {
            var sifreliIcerik = _aes.Decrypt(icerik, "ENCRYPTION_KEY_PLACEHOLDER");
            return sifreliIcerik;
        }
    }
}
