using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SOLRETOR.SELNOTIA.API.Config
{
    /// <summary>
    /// The SELNOTIA API's appsettings.json beside the tool: only the Kestrel port is edited here, the
    /// database and licence settings live in selnotia-configs.json (SELNOTIAConfigManager).
    /// </summary>
    public class AppConfigManager
    {
        public const string FileName = "appsettings.json";

        /// <summary>
        /// Written when the API's file is missing: the Kestrel end point and the Serilog file sink whose
        /// Logs/*.txt the Log tab shows.
        /// </summary>
        public const string Template = @"{
  ""Kestrel"": {
    ""EndPoints"": {
      ""Http"": {
        ""Url"": ""http://0.0.0.0:5000""
      }
    }
  },
  ""Logging"": {
    ""LogLevel"": {
      ""Default"": ""Information"",
      ""Microsoft.AspNetCore"": ""Warning""
    }
  },
  ""Serilog"": {
    ""Using"": [ ""Serilog.Sinks.Console"", ""Serilog.Sinks.File"" ],
    ""MinimumLevel"": ""Information"",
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
    ]
  },
  ""AllowedHosts"": ""*""
}
";

        private readonly string _filePath;

        public int Port { get; set; } = 5000;

        public AppConfigManager()
        {
            _filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName);

            // With no file, the default port stays in effect.
            ReadFileIfExists();
        }

        public void ReadFile()
        {
            JObject obj = JObject.Parse(File.ReadAllText(_filePath));

            // "http://0.0.0.0:5000": the port is the third ':' field. A file without the end point keeps
            // the current port.
            string url = obj.SelectToken("Kestrel.EndPoints.Http.Url")?.ToString();
            if (url != null)
            {
                Port = int.Parse(url.Split(':')[2]);
            }
        }

        public void ReadFileIfExists()
        {
            if (!File.Exists(_filePath))
                return;

            ReadFile();
        }

        public void WriteFile()
        {
            // Only the port of the end point's URL changes; its host and the API's other settings in
            // the file are kept.
            JObject obj = JObject.Parse(File.Exists(_filePath) ? File.ReadAllText(_filePath) : Template);
            string url = obj.SelectToken("Kestrel.EndPoints.Http.Url")?.ToString() ?? "http://0.0.0.0:" + Port;
            obj.Merge(JObject.FromObject(new
            {
                Kestrel = new { EndPoints = new { Http = new { Url = $"{url.Substring(0, url.LastIndexOf(':'))}:{Port}" } } }
            }));

            File.WriteAllText(_filePath, obj.ToString(Formatting.Indented));
        }
    }
}
