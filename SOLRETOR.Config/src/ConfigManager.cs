/*
 * Holds the listening port and two SQL Server connection strings kept in a JSON file in the
 * application's base directory. Both connection strings share one server, login and password and
 * differ only in the database they name. ReadFile finds values by splitting individual lines on
 * quotes and colons rather than parsing JSON, so it relies on each key and value sitting on one
 * line as Template lays them out. WriteFile rebuilds the whole file from Template and the current
 * properties, keeping only an existing token secret. The getters build connection strings from the
 * properties each time, so property edits reach the file only on the next WriteFile.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;

namespace SOLRETOR.Config
{
    public class ConfigManager
    {
        /// <summary>
        /// WriteFile fills the &lt;PORT&gt;, &lt;VELNONIX&gt; and &lt;LOGO&gt; placeholders; the
        /// token key keeps its placeholder value unless an existing file supplies one. ReadFile
        /// locates values by the quoted keys on these lines.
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
    ""VELNONIX"": ""<VELNONIX>"",
    ""LOGO"": ""<LOGO>""
  },
  ""WEB_HOOKS_LOG_FILE_NAME"": ""C:\\inetpub\\wwwroot\\R-MES.API\\hooks.log"",
  ""TOKEN_SECRET_KEY"": ""YOUR_TOKEN_SECRET_KEY"",
  ""Logging"": {
    ""LogLevel"": {
      ""Default"": ""Information"",
      ""Microsoft.AspNetCore"": ""Warning""
    }
  },
  ""AllowedHosts"": ""*""
}
";
        private readonly string _filePath;

        public int Port { get; set; }
        public string SqlServerName { get; set; }
        public string SqlUserId { get; set; }
        public string SqlPassword { get; set; }
        public string SqlDatabaseVELNONIX { get; set; }
        public string SqlDatabaseLOGO { get; set; }

        /// <summary>
        /// The strings start empty rather than null because SqlConnectionStringBuilder rejects null
        /// property values, so the getters work before any file is read. A missing file leaves Port
        /// at 0.
        /// </summary>
        public ConfigManager(string fileName)
        {
            SqlServerName = string.Empty;
            SqlUserId = string.Empty;
            SqlPassword = string.Empty;
            SqlDatabaseVELNONIX = string.Empty;
            SqlDatabaseLOGO = string.Empty;

            _filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
        }

        /// <summary>
        /// Throws if the file is missing. A line matching none of the keys is skipped, and a
        /// property whose key is absent keeps its previous value.
        /// </summary>
        public void ReadFile()
        {
            string[] lines = File.ReadAllLines(_filePath);

            foreach (string line in lines)
            {
                if (line.Contains("\"Url\":"))
                {
                    string s = line.Split('"')[3];
                    Port = int.Parse(s.Split(':')[2]);
                }
                else if (line.Contains("\"VELNONIX\":"))
                {
                    // Server, login and password come only from the VELNONIX line. The LOGO line
                    // supplies just its database name.
                    // Backslashes are stored doubled as JSON escapes (".\\SQLEXPRESS") and quotes as
                    // \u0022; undoing them pairs with WriteFile.
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Regex.Unescape(line.Split('"')[3]));

                    SqlServerName = builder.DataSource;
                    SqlUserId = builder.UserID;
                    SqlPassword = builder.Password;
                    SqlDatabaseVELNONIX = builder.InitialCatalog;
                }
                else if (line.Contains("\"LOGO\":"))
                {
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Regex.Unescape(line.Split('"')[3]));

                    SqlDatabaseLOGO = builder.InitialCatalog;
                }
            }
        }

        public void ReadFileIfExists()
        {
            if (!File.Exists(_filePath))
            {
                return;
            }

            ReadFile();
        }

        public void WriteFile()
        {
            string content = Template
                .Replace("<PORT>", Port.ToString())
                .Replace("<LOGO>", GetConnectionStringLOGO().Replace("\\", @"\\").Replace("\"", @"\u0022"))
                .Replace("<VELNONIX>", GetConnectionStringVELNONIX().Replace("\\", @"\\").Replace("\"", @"\u0022"));

            if (File.Exists(_filePath))
            {
                foreach (string line in File.ReadAllLines(_filePath))
                {
                    if (line.Contains("\"TOKEN_SECRET_KEY\":"))
                    {
                        // For the line  "TOKEN_SECRET_KEY": "abc", this yields "abc" with its
                        // quotes kept. The text after the first colon is trimmed and its trailing
                        // comma removed.
                        string secret = line.Substring(line.IndexOf(':') + 1).Trim().TrimEnd(',').Trim();
                        // Matches only if the template spells the pair exactly so, with one space
                        // after the colon. Without an existing file, or without the key, the
                        // placeholder is written unchanged.
                        content = content.Replace("\"TOKEN_SECRET_KEY\": \"YOUR_TOKEN_SECRET_KEY\"", "\"TOKEN_SECRET_KEY\": " + secret);
                        break;
                    }
                }
            }

            // The whole file is rewritten from the template, so any other value edited in the
            // existing file, except the token secret, is lost. Backslashes in the connection
            // strings are doubled and quotes written as \u0022 so the JSON stays valid.
            File.WriteAllText(_filePath, content);
        }

        /// <summary>
        /// Uses master because the database listing runs before any database is chosen. The
        /// 2-second ConnectTimeout bounds how long that connection attempt waits.
        /// </summary>
        public string GetConnectionStringMaster()
        {
            return new SqlConnectionStringBuilder
            {
                DataSource = SqlServerName,
                UserID = SqlUserId,
                Password = SqlPassword,
                InitialCatalog = "master",
                ConnectTimeout = 2
            }.ToString();
        }

        /// <summary>
        /// This getter and GetConnectionStringVELNONIX set TrustServerCertificate, which the master
        /// string does not.
        /// </summary>
        public string GetConnectionStringLOGO()
        {
            return new SqlConnectionStringBuilder
            {
                DataSource = SqlServerName,
                UserID = SqlUserId,
                Password = SqlPassword,
                InitialCatalog = SqlDatabaseLOGO,
                TrustServerCertificate = true
            }.ToString();
        }

        public string GetConnectionStringVELNONIX()
        {
            return new SqlConnectionStringBuilder
            {
                DataSource = SqlServerName,
                UserID = SqlUserId,
                Password = SqlPassword,
                InitialCatalog = SqlDatabaseVELNONIX,
                TrustServerCertificate = true
            }.ToString();
        }
    }
}
