/*
 * Loads and saves a JSON settings file for a web API by treating it as plain lines of text rather
 * than parsing it as JSON. The constructor fills in defaults and resolves the file path. ReadFile
 * or ReadFileIfExists then overwrites the matching properties from recognised lines. WriteFile
 * fills Template from the current properties, building the connection strings with the
 * GetConnectionString methods. Because ReadFile looks for each value in field 3 of a split on
 * double quotes, it depends on the one-key-per-line layout that Template produces.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;

namespace SOLRETOR.VELNONIX.API.Config {
    public class ConfigManager {
        /// <summary>
        /// Placeholders in angle brackets are replaced by WriteFile; the TokenSecretKey placeholder
        /// is swapped only when an existing file already holds a secret.
        /// </summary>
        public const string Template = @"{
  ""Kestrel"": {
    ""EndPoints"": {
      ""Http"": {
        ""Url"": ""http://0.0.0.0:<PORT>""
      }
    }
  },
  ""ConnectionStrings"": {
    ""R-MES"": ""<VELNONIX>"",
    ""Logo"": ""<LOGO>""
  },
  ""TokenSecretKey"": ""YOUR-TOKEN-SECRET-KEY"",
  ""LisansServisiAdresi"": ""ws://<LISANS_IP>:<LISANS_PORT>"",
  ""Logging"": {
    ""LogLevel"": {
      ""Default"": ""Debug"",
      ""Microsoft.AspNetCore"": ""Warning""
    }
  },
  ""Serilog"": {
    ""Using"":  [ ""Serilog.Sinks.Console"", ""Serilog.Sinks.File"" ],
    ""MinimumLevel"": ""Debug"",
    ""WriteTo"": [
      { ""Name"": ""Console"" },
      {
        ""Name"": ""File"",
        ""Args"": {
          ""path"": ""Logs/log.txt"",
          ""fileSizeLimitBytes"": 10485760,
          ""retainedFileCountLimit"": 10,
          ""rollOnFileSizeLimit"": true
        }
      }
    ],
    ""Enrich"": [ ""FromLogContext"", ""WithMachineName"", ""WithThreadId"" ],
    ""Destructure"": [
      { ""Name"": ""ToMaximumDepth"", ""Args"": { ""maximumDestructuringDepth"": 4 } },
      { ""Name"": ""ToMaximumStringLength"", ""Args"": { ""maximumStringLength"": 100 } },
      { ""Name"": ""ToMaximumCollectionCount"", ""Args"": { ""maximumCollectionCount"": 10 } }
    ],
  },
  ""AllowedHosts"": ""*""
}
";

        /// <summary>
        /// The path is resolved against the application base directory, not the current working
        /// directory, so a relative fileName always lands next to the binaries.
        /// </summary>
        private readonly string _filePath;
        public int Port { get; set; }
        public string SqlServerName { get; set; }
        public string SqlUserId { get; set; }
        public string SqlPassword { get; set; }
        public string SqlDatabaseVELNONIX { get; set; }
        public string SqlDatabaseLOGO { get; set; }
        public string LisansSunucuIp { get; set; }
        public int LisansSunucuPort { get; set; }

        /// <summary>
        /// Every property gets a default here, so WriteFile can run without a prior read and still
        /// produce a complete file.
        /// </summary>
        public ConfigManager(string fileName) {
            Port = 37001;
            SqlServerName = ".";
            SqlUserId = "sa";
            SqlPassword = string.Empty;
            SqlDatabaseVELNONIX = string.Empty;
            SqlDatabaseLOGO = string.Empty;
            LisansSunucuIp = "127.0.0.1";
            LisansSunucuPort = 7788;
            _filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
        }
        /// <summary>
        /// Each line matches at most one branch, tested in the order shown, and throws on a line
        /// whose value is shaped differently. Properties with no matching line keep their current
        /// values.
        /// </summary>
        public void ReadFile() {
            string[] lines = File.ReadAllLines(_filePath);
            foreach (string line in lines) {
                if (line.Contains(@"""Url"":")) {
                    string url = line.Split('"')[3];
                    Port = int.Parse(url.Split(':')[2]);
                } else if (line.Contains(@"""R-MES"":")) {
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Regex.Unescape(line.Split('"')[3]));
                    SqlServerName = builder.DataSource;
                    SqlUserId = builder.UserID;
                    SqlPassword = builder.Password;
                    SqlDatabaseVELNONIX = builder.InitialCatalog;
                } else if (line.Contains(@"""Logo"":")) {
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Regex.Unescape(line.Split('"')[3]));
                    // Only the database name is taken from this string; server and credentials
                    // come from the R-MES line.
                    SqlDatabaseLOGO = builder.InitialCatalog;
                } else if (line.Contains(@"""LisansServisiAdresi"":")) {
                    string lisansServisiAdresi = line.Split('"')[3];
                    LisansSunucuIp = lisansServisiAdresi.Split(':')[1].Replace("/", string.Empty);
                    LisansSunucuPort = int.Parse(lisansServisiAdresi.Split(':')[2]);
                }
            }
        }
        public void ReadFileIfExists() {
            if (!File.Exists(_filePath)) return;
            ReadFile();
        }
        public void WriteFile() {
            // The whole file is regenerated from Template, so edits to other settings in the file,
            // except the token secret, are overwritten. Connection strings get backslashes doubled
            // and quotes written as \u0022 so the JSON stays valid.
            string text = Template
                .Replace("<PORT>", Port.ToString())
                .Replace("<VELNONIX>", GetConnectionStringVELNONIX().Replace("\\", @"\\").Replace("\"", @"\u0022"))
                .Replace("<LOGO>", GetConnectionStringLOGO().Replace("\\", @"\\").Replace("\"", @"\u0022"))
                .Replace("<LISANS_IP>", LisansSunucuIp)
                .Replace("<LISANS_PORT>", LisansSunucuPort.ToString());
            if (File.Exists(_filePath)) {
                foreach (string line in File.ReadAllLines(_filePath)) {
                    if (line.Contains(@"""TokenSecretKey"":")) {
                        // This keeps everything after the first colon, trimmed and without its
                        // trailing comma, so the value is reinserted with its surrounding quotes,
                        // e.g. "abc".
                        string secret = line.Substring(line.IndexOf(':') + 1).Trim().TrimEnd(',').Trim();
                        text = text.Replace(@"""TokenSecretKey"": ""YOUR-TOKEN-SECRET-KEY""", @"""TokenSecretKey"": " + secret);
                        break;
                    }
                }
            }
            File.WriteAllText(_filePath, text);
        }
        public string GetConnectionStringMaster() {
            // The catalog is fixed to master, and the two-second timeout makes a connection
            // attempt fail fast. Unlike the other two builders, this one does not set
            // TrustServerCertificate.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder {
                DataSource = SqlServerName,
                UserID = SqlUserId,
                Password = SqlPassword,
                InitialCatalog = "master",
                ConnectTimeout = 2
            };
            return builder.ToString();
        }
        public string GetConnectionStringLOGO() {
            // This and the VELNONIX builder differ only in InitialCatalog, so both share the
            // server and credentials read from the R-MES line.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder {
                DataSource = SqlServerName,
                UserID = SqlUserId,
                Password = SqlPassword,
                InitialCatalog = SqlDatabaseLOGO,
                TrustServerCertificate = true
            };
            return builder.ToString();
        }
        public string GetConnectionStringVELNONIX() {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder {
                DataSource = SqlServerName,
                UserID = SqlUserId,
                Password = SqlPassword,
                InitialCatalog = SqlDatabaseVELNONIX,
                TrustServerCertificate = true
            };
            return builder.ToString();
        }
    }
}
