/*
 * Holds the settings for SQL Server, a license server, a desktop executable path and an external
 * API, and persists them as JSON in a fixed file under the application's base directory. The
 * constructor fixes that path and loads the file if it exists; otherwise the property initializers
 * stay in effect. ReadFile and WriteFile use the same key names, and the password goes through
 * YaziSifreCoz on load and YaziSifrele on save, so only its encrypted form is stored. The
 * connection-string builders read the current property values, so changes made after loading take
 * effect without rereading the file.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SOLRETOR.SELNOTIA.ApplicationCore.Security;

namespace SOLRETOR.SELNOTIA.API.Config
{
    public class SELNOTIAConfigManager
    {        
        public const string FileName = "selnotia-configs.json";

        public const string TextCryptoKey = "ENCRYPTION_KEY_PLACEHOLDER";

        private readonly AES _aes = new AES();

        private readonly string _filePath;

        public string DataSource { get; set; } = ".";
        public string UserId { get; set; } = "sa";
        public string Password { get; set; } = string.Empty;
        public int ConnectTimeout { get; set; } = 10;
        public int CommandTimeout { get; set; } = 30;

        public string SELNOTIAVeritabaniAdi { get; set; } = "SELNOTIA";

        public string ERPVeritabaniAdi { get; set; } = string.Empty;

        public string TokenSecretKey { get; set; } = "TOKEN-SECRET-KEY-PLACEHOLDER";

        public string LisansSunucuIp { get; set; } = "127.0.0.1";
        public int LisansSunucuPort { get; set; } = 7788;
        public string DesktopExeFilePath { get; set; } = string.Empty;
        public string VELNONIXApiHost { get; set; } = "http://127.0.0.1:37001";
        public string VELNONIXApiAuthToken { get; set; } = string.Empty;

        public SELNOTIAConfigManager()
        {
            // The file always sits beside the running application's binaries, whatever the current
            // working directory is.
            _filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName);

            ReadFileIfExists();
        }

        public void ReadFile()
        {
            JObject obj = JObject.Parse(File.ReadAllText(_filePath));

            // A missing DataSource or UserId key becomes empty rather than keeping the initializer
            // default.
            DataSource = obj["DataSource"]?.ToString() ?? string.Empty;
            UserId = obj["UserId"]?.ToString() ?? string.Empty;
            // This key and the keys through TokenSecretKey are required: a missing key yields null
            // and ToString throws, and a non-numeric timeout makes int.Parse throw.
            Password = YaziSifreCoz(obj["Password"].ToString());
            ConnectTimeout = int.Parse(obj["ConnectTimeout"].ToString());
            CommandTimeout = int.Parse(obj["CommandTimeout"].ToString());
            SELNOTIAVeritabaniAdi = obj["SELNOTIAVeritabaniAdi"].ToString();
            ERPVeritabaniAdi = obj["ERPVeritabaniAdi"].ToString();
            TokenSecretKey = obj["TokenSecretKey"].ToString();

            // A missing license key keeps the current value; for example, a file without
            // LisansSunucuPort leaves the port at 7788.
            LisansSunucuIp = obj["LisansSunucuIp"]?.ToString() ?? LisansSunucuIp;
            LisansSunucuPort = int.Parse(obj["LisansSunucuPort"]?.ToString() ?? LisansSunucuPort.ToString());

            DesktopExeFilePath = obj["DesktopExeFilePath"]?.ToString() ?? string.Empty;

            // Unlike the license settings, a missing host becomes empty, not the default address.
            VELNONIXApiHost = obj["VELNONIXApiHost"]?.ToString() ?? string.Empty;
            VELNONIXApiAuthToken = obj["VELNONIXApiAuthToken"]?.ToString() ?? string.Empty;
        }

        public void ReadFileIfExists()
        {
            if (!File.Exists(_filePath))
                return;

            ReadFile();
        }

        public void WriteFile()
        {
            // The anonymous object's member names become the JSON keys, so they must match the
            // names ReadFile looks up.
            var json = JsonConvert.SerializeObject(new
            {
                DataSource,
                UserId,
                Password = YaziSifrele(Password),
                ConnectTimeout,
                CommandTimeout,
                SELNOTIAVeritabaniAdi,
                ERPVeritabaniAdi,
                TokenSecretKey,
                LisansSunucuIp,
                LisansSunucuPort,
                DesktopExeFilePath,
                VELNONIXApiHost,
                VELNONIXApiAuthToken
            }, Formatting.Indented);

            File.WriteAllText(_filePath, json);
        }

        public string GetConnectionStringMaster()
        {
            // Targets the master catalog with a fixed 2-second connect timeout, independent of the
            // ConnectTimeout property.
            SqlConnectionStringBuilder strBuilder = new SqlConnectionStringBuilder()
            {
                DataSource = DataSource,
                UserID = UserId,
                Password = Password,
                InitialCatalog = "master",
                ConnectTimeout = 2,
            };

            return strBuilder.ToString();
        }

        public string GetConnectionStringLOGO()
        {
            // Uses ERPVeritabaniAdi as the catalog; if that name is empty, no catalog is set.
            SqlConnectionStringBuilder strBuilder = new SqlConnectionStringBuilder()
            {
                DataSource = DataSource,
                UserID = UserId,
                Password = Password,
                InitialCatalog = ERPVeritabaniAdi,
                TrustServerCertificate = true
            };

            return strBuilder.ToString();
        }

        public string GetConnectionStringSELNOTIA()
        {
            SqlConnectionStringBuilder strBuilder = new SqlConnectionStringBuilder()
            {
                DataSource = DataSource,
                UserID = UserId,
                Password = Password,
                InitialCatalog = SELNOTIAVeritabaniAdi,
                TrustServerCertificate = true
            };

            return strBuilder.ToString();
        }

        public string YaziSifrele(string icerik)
        {
            // Every call uses the one constant key, so values written by WriteFile can be
            // decrypted by ReadFile.
            return _aes.Encrypt(icerik, TextCryptoKey);
        }

        public string YaziSifreCoz(string icerik)
        {
            return _aes.Decrypt(icerik, TextCryptoKey);
        }
    }
}
