/*
 * Holds database connection, token, license-server and timeout settings, each with a default
 * value. Password is kept only in encrypted form. SetPassword encrypts its input with
 * CryptoManager.YaziSifrele before storing it, and GetPassword decrypts the stored text with
 * YaziSifreCoz. Callers therefore go through this pair rather than reading the Password property
 * directly.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Security;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Configuration
{
    public class Configs
    {
        public string DataSource { get; set; } = ".";
        public string UserId { get; set; } = "sa";
        /// <summary>
        /// SetPassword writes encrypted text here and GetPassword decrypts it. A plain value
        /// assigned straight to this property would be passed to YaziSifreCoz as it stands.
        /// </summary>
        public string Password { get; set; } = string.Empty;
        public string SELNOTIAVeritabaniAdi { get; set; } = "SELNOTIA";
        public string SELNOTIADosyaVeritabaniAdi { get; set; } = "SELNOTIA_DOSYA";
        public string ERPVeritabaniAdi { get; set; } = string.Empty;
        public string TokenSecretKey { get; set; } = "YOUR-TOKEN-SECRET-KEY";
        public string LisansSunucuIp { get; set; } = "127.0.0.1";
        public int LisansSunucuPort { get; set; } = 37080;
        public int ConnectTimeout { get; set; } = 10;
        public int CommandTimeout { get; set; } = 30;
        public string DesktopExeFilePath { get; set; } = string.Empty;

        public string GetPassword()
        {
            // An empty or whitespace-only stored value returns empty without calling the
            // decryptor.
            if (string.IsNullOrWhiteSpace(Password))
            {
                return string.Empty;
            }

            return new CryptoManager().YaziSifreCoz(Password);
        }

        public void SetPassword(string password)
        {
            // Blank input is ignored and the previous Password stays in place, so this method
            // cannot clear a password.
            if (string.IsNullOrWhiteSpace(password))
            {
                return;
            }

            Password = new CryptoManager().YaziSifrele(password);
        }

        /// <summary>
        /// Returns false if any required value is blank. DesktopExeFilePath,
        /// SELNOTIADosyaVeritabaniAdi, the port and the timeouts are not checked. ERPVeritabaniAdi and
        /// Password default to empty, so a fresh instance always reports incomplete.
        /// </summary>
        public bool IsSetupCompleted()
        {
            return !string.IsNullOrWhiteSpace(DataSource)
                && !string.IsNullOrWhiteSpace(UserId)
                && !string.IsNullOrWhiteSpace(Password)
                && !string.IsNullOrWhiteSpace(SELNOTIAVeritabaniAdi)
                && !string.IsNullOrWhiteSpace(ERPVeritabaniAdi)
                && !string.IsNullOrWhiteSpace(TokenSecretKey);
        }
    }
}
