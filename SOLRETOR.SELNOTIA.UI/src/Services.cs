using Microsoft.Data.SqlClient;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using SOLRETOR.SELNOTIA.Storage.Data;
using SOLRETOR.SELNOTIA.Storage.Services;

namespace SOLRETOR.SELNOTIA.UI
{
    /// <summary>
    /// Builds what the forms work with from the selnotia-configs.json the API reads, looked up
    /// beside this program.
    /// </summary>
    public static class Services
    {
        public const string ConfigDosyaAdi = "selnotia-configs.json";

        /// <summary>
        /// Has no logging provider added, so log messages are dropped; the forms show their own
        /// messages on screen.
        /// </summary>
        public static ILoggerFactory LoggerFactory { get; } = new Microsoft.Extensions.Logging.LoggerFactory();

        /// <summary>
        /// Rereads the file on every call; a missing file gives the default settings, as in the API.
        /// </summary>
        public static Configs ConfigleriOku()
        {
            var yol = Path.Combine(AppContext.BaseDirectory, ConfigDosyaAdi);
            if (!File.Exists(yol))
            {
                return new Configs();
            }

            return JsonSerializer.Deserialize<Configs>(File.ReadAllText(yol));
        }

        /// <summary>
        /// Built as the API builds its connection strings: server, login and timeout from the
        /// settings, the database from the caller.
        /// </summary>
        public static string GetConnectionString(Configs configs, string veritabani)
        {
            var sqlBuilder = new SqlConnectionStringBuilder();
            sqlBuilder.DataSource = configs.DataSource;
            sqlBuilder.InitialCatalog = veritabani;
            sqlBuilder.UserID = configs.UserId;
            sqlBuilder.Password = configs.GetPassword();
            sqlBuilder.ConnectTimeout = configs.ConnectTimeout;
            sqlBuilder.TrustServerCertificate = true;
            return sqlBuilder.ToString();
        }

        /// <summary>
        /// Each call gives a new unit of work with its own contexts; the caller disposes it.
        /// </summary>
        public static SELNOTIAUnitOfWork CreateSELNOTIAUnitOfWork()
        {
            var configs = ConfigleriOku();

            var selnotiaOptions = new DbContextOptionsBuilder<SELNOTIADbContext>();
            selnotiaOptions.UseSqlServer(GetConnectionString(configs, configs.SELNOTIAVeritabaniAdi));
            selnotiaOptions.UseLoggerFactory(LoggerFactory);

            var dosyaOptions = new DbContextOptionsBuilder<DosyaDepoDbContext>();
            dosyaOptions.UseSqlServer(GetConnectionString(configs, configs.SELNOTIADosyaVeritabaniAdi));
            dosyaOptions.UseLoggerFactory(LoggerFactory);

            return new SELNOTIAUnitOfWork(
                new SELNOTIADbContext(selnotiaOptions.Options),
                new ERPContextFactory(configs, LoggerFactory),
                new DosyaDepoServisi(new DosyaDepoDbContext(dosyaOptions.Options)),
                LoggerFactory);
        }
    }
}
