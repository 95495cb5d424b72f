using System.Data;
using System.Data.SqlClient;
using SOLRETOR.VELNONIX.Infrastructure;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations;

namespace SOLRETOR.VELNONIX.API.Utils
{
    /// <summary>
    /// Runs the V001–V225 statements on the VELNONIX database named by the options, over one
    /// connection opened at the first statement and closed on Dispose. Each ExecuteNonQuery runs in
    /// a transaction of its own unless useTransaction is false (statements such as CREATE DATABASE
    /// cannot run inside one), so a failing statement leaves nothing of itself behind.
    /// </summary>
    public class VELNONIXMigrator : IMigrator, IDisposable
    {
        private readonly DatabaseOptions _dbOptions;
        private readonly ILogger<VELNONIXMigrator> _logger;
        private SqlConnection _connection;

        public VELNONIXMigrator(DatabaseOptions dbOptions, ILogger<VELNONIXMigrator> logger)
        {
            _dbOptions = dbOptions;
            _logger = logger;
        }

        public string VELNONIXVeritabani => _dbOptions.VELNONIXVeritabaniAdi;

        public string LOGOVeritabani => _dbOptions.LogoVeritabaniAdi;

        public void ExecuteNonQuery(string query)
        {
            Calistir(query, true, _dbOptions.CommandTimeout, []);
        }

        public void ExecuteNonQuery(string query, params SqlParameter[] parameters)
        {
            Calistir(query, true, _dbOptions.CommandTimeout, parameters);
        }

        public void ExecuteNonQuery(string query, bool useTransaction)
        {
            Calistir(query, useTransaction, _dbOptions.CommandTimeout, []);
        }

        public void ExecuteNonQuery(string query, int commandTimeout)
        {
            Calistir(query, true, commandTimeout, []);
        }

        public DataTable ExecuteDataTable(string query, params SqlParameter[] parameters)
        {
            _logger.LogDebug("{Sql}", query);
            using var command = new SqlCommand(query, BaglantiAl()) { CommandTimeout = _dbOptions.CommandTimeout };
            command.Parameters.AddRange(parameters);

            var dataTable = new DataTable();
            using var adapter = new SqlDataAdapter(command);
            adapter.Fill(dataTable);
            return dataTable;
        }

        private void Calistir(string query, bool useTransaction, int commandTimeout, SqlParameter[] parameters)
        {
            _logger.LogDebug("{Sql}", query);
            var connection = BaglantiAl();
            // Disposing a transaction that was not committed rolls it back.
            using var transaction = useTransaction ? connection.BeginTransaction() : null;
            using var command = new SqlCommand(query, connection, transaction) { CommandTimeout = commandTimeout };
            command.Parameters.AddRange(parameters);

            command.ExecuteNonQuery();
            transaction?.Commit();
        }

        /// <summary>
        /// Same server, credentials and connect timeout as VELNONIXUnitOfWork's file-database
        /// contexts, with the VELNONIX catalog.
        /// </summary>
        private SqlConnection BaglantiAl()
        {
            if (_connection == null)
            {
                var connStrBuilder = new SqlConnectionStringBuilder()
                {
                    DataSource = _dbOptions.DataSource,
                    UserID = _dbOptions.UserId,
                    Password = _dbOptions.Password,
                    InitialCatalog = _dbOptions.VELNONIXVeritabaniAdi,
                    ConnectTimeout = _dbOptions.ConnectionTimeout
                };
                var connection = new SqlConnection(connStrBuilder.ToString());
                connection.Open();
                _connection = connection;
            }
            return _connection;
        }

        public void Dispose()
        {
            _connection?.Dispose();
            _connection = null;
        }
    }
}
