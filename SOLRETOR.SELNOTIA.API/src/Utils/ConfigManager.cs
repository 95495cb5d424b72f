/*
 * Reads and writes a JSON settings file kept next to the running assembly, and builds SQL Server
 * connection strings from it. Nothing is cached: every Load, and so every GetConnectionString
 * call, reads the file from disk again. GetConnectionString takes the database name from its
 * argument and fills in every other field from the loaded settings.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace SOLRETOR.SELNOTIA.API.Utils
{
    public static class ConfigManager
    {
        private const string FileName = "selnotia-configs.json";

        private static string GetPath()
        {
            var baseDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return Path.Combine(baseDir, FileName);
        }

        public static Configs Load()
        {
            // A missing file is not an error and yields default settings. A file that exists but
            // holds malformed JSON lets JsonSerializer's exception propagate.
            if (!File.Exists(GetPath()))
            {
                return new();
            }

            var json = File.ReadAllText(GetPath());
            return JsonSerializer.Deserialize<Configs>(json);
        }
        public static void Save(Configs configs)
        {
            var options = new JsonSerializerOptions
            {
                WriteIndented = true
            };

            var json = JsonSerializer.Serialize(configs, options);

            // Overwrites the whole file with indented UTF-8 JSON; nothing is merged with the
            // existing contents.
            File.WriteAllText(GetPath(), json, Encoding.UTF8);
        }

        public static string GetConnectionString(string veritabani)
        {
            var config = Load();
            var sqlBuilder = new SqlConnectionStringBuilder();
            sqlBuilder.DataSource = config.DataSource;
            sqlBuilder.InitialCatalog = veritabani;
            sqlBuilder.UserID = config.UserId;
            sqlBuilder.Password = config.GetPassword();
            sqlBuilder.ConnectTimeout = config.ConnectTimeout;
            sqlBuilder.TrustServerCertificate = true;
            return sqlBuilder.ToString();
        }
    }
}
