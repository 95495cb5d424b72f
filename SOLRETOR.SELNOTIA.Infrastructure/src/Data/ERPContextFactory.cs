/*
 * Builds a new LogoContext for a given database name, using a SQL Server connection string
 * assembled from shared Configs, with the context's log output sent to an "ERP" logger.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using System.Data.SqlClient;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data
{
    public class ERPContextFactory : IERPContextFactory
    {
        private readonly Configs _configs;
        private readonly ILoggerFactory _loggerFactory;

        public ERPContextFactory(Configs configs, ILoggerFactory loggerFactory)
        {
            _configs = configs;
            _loggerFactory = loggerFactory;
        }

        /// <summary>
        /// The argument only picks the catalog, while server, credentials and timeouts come from
        /// Configs.
        /// </summary>
        public LogoContext CreateLogoContext(string veritabaniAdi)
        {
            var context = new LogoContext(new SqlConnectionStringBuilder
            {
                DataSource = _configs.DataSource,
                InitialCatalog = veritabaniAdi,
                UserID = _configs.UserId,
                Password = _configs.GetPassword(),
                ConnectTimeout = _configs.ConnectTimeout,
                TrustServerCertificate = true
            }.ToString());

            // Each message gets a logger under the "ERP" category and is written at Information
            // level.
            context.UseLogAction(message =>
                _loggerFactory.CreateLogger("ERP").LogInformation(message));

            context.CommandTimeout = _configs.CommandTimeout;

            return context;
        }
    }
}
