/*
 * Runs SQL Server commands through SqlClient and returns affected-row counts, scalars, DataTables
 * or mapped lists, raising the Log event with each command's text and parameters. Outside a
 * transaction, each call opens its own connection and closes it when the call returns. Between
 * BeginTransaction and EndTransaction, all calls share one open connection and its SqlTransaction,
 * held in _connection and _transaction. The required order is BeginTransaction, any Execute calls,
 * CommitTransaction or RollbackTransaction, then EndTransaction, which disposes and clears both
 * fields so a new transaction can begin. CreateWithDatabase builds a sibling helper with the same
 * connection settings for another database, and Dispose ends any transaction still open.
 */
using SOLRETOR.Logo.Core.Sql;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SOLRETOR.Logo.Core;
using SOLRETOR.Logo.Core.Extensions;

namespace SOLRETOR.Logo.Core.Data
{
    // Merkezi SQL Execution Helper Sınıfı. SQL Server için IDbHelper implementasyonu.
    public class DbHelper : IDbHelper
    {
        // Sqlservern veri tabanı bağlantısı için kullanılacak connection string'i alır
        private readonly string _connectionString;
        /// <summary>
        /// Seconds, applied to every SqlCommand this class creates; 30 is also the SqlCommand
        /// default.
        /// </summary>
        private int _commandTimeout = 30;

        // Veritabanı bağlantısı
        private SqlConnection _connection;
        // Transaction nesnesi
        private SqlTransaction _transaction;
        // Command Timeout değeri
        // Minimal değer 1 saniye
        public int CommandTimeout
        {
            get { return _commandTimeout; }
            // SqlCommand reads 0 as no time limit, so clamping keeps it out: 0 becomes 1, -5
            // becomes 1 and 45 stays 45.
            set { _commandTimeout = Math.Max(value, 1); }
        }
        // Transaction var mı kontrolü
        // Transaction varsa ExecuteNonQuery, ExecuteScalar, ExecuteDataTable metotları transaction bilinçli olarak çalışır
        public bool HasTransaction => _transaction != null;
        // SQL Server kullanır
        public DatabaseEngine DatabaseEngine => DatabaseEngine.SqlServer;

        #region Events

        /// <summary>
        /// OnLog raises this synchronously for each message, and a message with no subscribers is
        /// dropped; handlers receive full command texts and parameter values.
        /// </summary>
        public event Action<string> Log; // Loglama için event

        #endregion

        // Sqlservern veri tabanı bağlantısı için kullanılacak connection string'i alır
        public DbHelper(string connectionString)
        {
            Check.NotNull(connectionString, nameof(connectionString));

            // The string is only stored here; nothing connects until a command runs or
            // BeginTransaction is called, so a bad connection string surfaces on first use.
            _connectionString = connectionString;
        }
        public SqlConnection CreateConnection()
        {
            // Returns an unopened connection that the caller owns and must dispose; the
            // non-transaction paths below open it themselves.
            return new SqlConnection(_connectionString);
        }

        public int ExecuteNonQuery(string query, Dictionary<string, object> parameters = null)
        {
            Check.NotNull(query, nameof(query));

            // This branch chooses the connection: the shared transaction connection, or a fresh
            // one that is closed when this call returns.
            if (HasTransaction)
            {
                // Transaction içinde çalışıyorsak, Command transactiona bağlı olarak çalışır
                using (var command = new SqlCommand(query, _connection))
                {
                    // SqlClient rejects a command on a connection with a pending local transaction
                    // unless its Transaction property is set to that transaction, so this
                    // assignment is required.
                    command.Transaction = _transaction;
                    command.CommandTimeout = _commandTimeout;

                    // Parametreler varsa ekleyelim
                    if (parameters != null)
                    {
                        // Keys become parameter names exactly as written and must match the
                        // query's placeholders, e.g. key "@id" for "WHERE id = @id"; values are
                        // added as given with no null-to-DBNull conversion, and AddWithValue
                        // infers each SQL type from the value's runtime type.
                        foreach (var param in parameters.Keys)
                        {
                            command.Parameters.AddWithValue(param, parameters[param]);
                        }
                    }

                    // Logging happens before execution, so the text and parameters reach the log
                    // even when execution throws.
                    LogSqlCommand(command);
                    // For a SELECT, SqlClient returns -1 here rather than a row count.
                    int rowsAffected = command.ExecuteNonQuery();
                    OnLog("[ExecuteNonQuery T] Command executed. Affected rows: " + rowsAffected);

                    // Parametreleri temizle
                    command.Parameters.Clear();

                    return rowsAffected;
                }
            }
            else
            {
                // Outside a transaction each call gets its own connection, so separate calls share
                // no session state such as temporary tables.
                using (var connection = CreateConnection())
                {
                    connection.Open();

                    // Normal ExecuteNonQuery
                    using (var command = new SqlCommand(query, connection))
                    {
                        command.CommandTimeout = _commandTimeout;

                        // Parametreler varsa ekleyelim
                        if (parameters != null)
                        {
                            foreach (var param in parameters.Keys)
                            {
                                command.Parameters.AddWithValue(param, parameters[param]);
                            }
                        }

                        LogSqlCommand(command);
                        int rowsAffected = command.ExecuteNonQuery();
                        OnLog("[ExecuteNonQuery] Command executed. Affected rows: " + rowsAffected);

                        // Parametreleri temizle
                        command.Parameters.Clear();

                        return rowsAffected;
                    }
                }
            }
        }

        public object ExecuteScalar(string query, Dictionary<string, object> parameters = null)
        {
            Check.NotNull(query, nameof(query));

            if (HasTransaction)
            {
                using (var command = new SqlCommand(query, _connection))
                {
                    command.Transaction = _transaction;
                    command.CommandTimeout = _commandTimeout;

                    if (parameters != null)
                    {
                        foreach (var param in parameters.Keys)
                        {
                            command.Parameters.AddWithValue(param, parameters[param]);
                        }
                    }

                    LogSqlCommand(command);
                    // Returns the first column of the first row: null when the query returns no
                    // rows, and DBNull.Value when that cell is SQL NULL.
                    object result = command.ExecuteScalar();
                    // A query with no rows logs "Result: null", while a DBNull result logs empty
                    // text after "Result: ".
                    OnLog("[ExecuteScalar T] Command executed. Result: " + (result?.ToString() ?? "null"));

                    // Parametreleri temizle
                    command.Parameters.Clear();

                    return result;
                }
            }
            else
            {
                using (var connection = CreateConnection())
                {
                    connection.Open();
                    
                    using (var command = new SqlCommand(query, connection))
                    {
                        command.CommandTimeout = _commandTimeout;

                        if (parameters != null)
                        {
                            foreach (var param in parameters.Keys)
                            {
                                command.Parameters.AddWithValue(param, parameters[param]);
                            }
                        }

                        LogSqlCommand(command);
                        object result = command.ExecuteScalar();
                        OnLog("[ExecuteScalar] Command executed. Result: " + (result?.ToString() ?? "null"));

                        // Parametreleri temizle
                        command.Parameters.Clear();

                        return result;
                    }
                }
            }
        }

        public DataTable ExecuteDataTable(string query, Dictionary<string, object> parameters = null)
        {
            Check.NotNull(query, nameof(query));

            if (HasTransaction)
            {
                using (var command = new SqlCommand(query, _connection))
                {
                    command.Transaction = _transaction;
                    command.CommandTimeout = _commandTimeout;

                    if (parameters != null)
                    {
                        foreach (var param in parameters.Keys)
                        {
                            command.Parameters.AddWithValue(param, parameters[param]);
                        }
                    }

                    LogSqlCommand(command);
                    var dataTable = new DataTable();
                    // Fill leaves an already open connection open, so the shared transaction
                    // connection stays usable for later calls.
                    using (var adapter = new SqlDataAdapter(command))
                    {
                        // Only the first result set the query returns is loaded into the table.
                        adapter.Fill(dataTable);
                    }
                    OnLog("[ExecuteDataTable T] Command executed. Rows: " + dataTable.Rows.Count);

                    // Parametreleri temizle
                    command.Parameters.Clear();

                    return dataTable;
                }
            }
            else
            {
                using (var connection = CreateConnection())
                {
                    connection.Open();

                    using (var command = new SqlCommand(query, connection))
                    {
                        command.CommandTimeout = _commandTimeout;

                        if (parameters != null)
                        {
                            foreach (var param in parameters.Keys)
                            {
                                command.Parameters.AddWithValue(param, parameters[param]);
                            }
                        }

                        LogSqlCommand(command);
                        var dataTable = new DataTable();
                        using (var adapter = new SqlDataAdapter(command))
                        {
                            adapter.Fill(dataTable);
                        }
                        OnLog("[ExecuteDataTable] Command executed. Rows: " + dataTable.Rows.Count);

                        // Parametreleri temizle
                        command.Parameters.Clear();

                        return dataTable;
                    }
                }
            }
        }

        // Sorgu çalıştırır ve sonucu T sınıfına map'ler
        public List<T> ExecuteList<T>(string query, Dictionary<string, object> parameters = null) where T : new()
        {
            Check.NotNull(query, nameof(query));

            // Because ExecuteList goes through ExecuteDataTable, it follows the same transaction
            // and logging rules; mapping rows to T is left to the ToList<T> extension.
            var dataTable = ExecuteDataTable(query, parameters);
            return dataTable.ToList<T>();
        }

        // Transaction başlatır
        public void BeginTransaction()
        {
            // The message is logged before the check, so a rejected call still appears in the log.
            OnLog("BeginTransaction");

            // An instance holds only one transaction, and it stays registered until
            // EndTransaction, even after commit or rollback.
            if (HasTransaction)
            {
                throw new InvalidOperationException("There is already an open transaction");
            }

            // This dedicated connection lives as long as the transaction; every Execute call in
            // between reaches it through the HasTransaction branch.
            _connection = new SqlConnection(_connectionString);
            _connection.Open();
            _transaction = _connection.BeginTransaction();
        }

        // Transaction'ı commitler
        public void CommitTransaction()
        {
            OnLog("CommitTransaction");

            if (!HasTransaction)
            {
                throw new InvalidOperationException("There is no open transaction");
            }

            // Commit does not clear _transaction, so HasTransaction stays true and Execute calls
            // keep using this connection until EndTransaction runs.
            _transaction.Commit();
        }

        // Transaction'ı rollback eder
        public void RollbackTransaction()
        {
            OnLog("RollbackTransaction");

            if (!HasTransaction)
            {
                throw new InvalidOperationException("There is no open transaction");
            }

            // Like commit, rollback leaves both fields set; EndTransaction must follow to release
            // the connection.
            _transaction.Rollback();
        }

        // Transaction'ı sonlandırır
        // Bağlantıyı kapatır
        // Programcı hata yapıp end demeden connection açık kalırsa, connection havuzu bir müddet sonra dolar.
        public void EndTransaction()
        {
            OnLog("EndTransaction");

            // Disposing a SqlTransaction that was neither committed nor rolled back rolls it back,
            // so ending without a commit discards the work; the transaction is disposed before its
            // connection.
            _transaction?.Dispose();
            _connection?.Dispose();

            // Clearing both fields sends Execute calls back to per-call connections and lets
            // BeginTransaction run again; with no transaction open, this method only logs.
            _transaction = null;
            _connection = null;
        }

        private void LogSqlCommand(SqlCommand command)
        {
            // Produces, e.g., "Executing (CommandTimeout=30): SELECT * FROM T WHERE id=@id -
            // @id(5)"; the parameter part is omitted when there are no parameters.
            string log = $"Executing (CommandTimeout={_commandTimeout}): {command.CommandText}";
            var parameters = new List<string>();

            foreach (var param in command.Parameters.Cast<SqlParameter>())
            {
                parameters.Add($"{param.ParameterName}({param.Value})");
            }

            if (parameters.Count > 0)
            {
                log += $" - {string.Join(", ", parameters)}";
            }

            OnLog(log);
        }

        public List<string> GetDatabaseNames(bool excludeSystemTables = true)
        {
            // When excludeSystemTables is true, master, tempdb, model and msdb are filtered out.
            var query = "SELECT name FROM sys.databases" +
                         (excludeSystemTables ? @" WHERE name NOT IN ('master', 'tempdb', 'model', 'msdb')" : string.Empty);

            // Runs through ExecuteDataTable, so inside a transaction it uses the transaction's
            // connection; column 0 of each row is read as the name.
            return ExecuteDataTable(query).Rows.Cast<DataRow>()
                                         .Select(x => (string)x[0])
                                         .ToList();
        }

        // Veritabanı ismini değiştirir
        // Ve bu YENİ DbHelper'ı döndürür
        public IDbHelper CreateWithDatabase(string databaseName)
        {
            Check.NotNull(databaseName, nameof(databaseName));

            // The builder keeps every other connection setting and replaces only Initial Catalog,
            // e.g. "Data Source=s;Initial Catalog=A" with "B" becomes "Data Source=s;Initial
            // Catalog=B".
            var newConnectionInf = new SqlConnectionStringBuilder(_connectionString) { InitialCatalog = databaseName}.ConnectionString;
            var newDbHelper = new DbHelper(newConnectionInf);
            // Only the timeout is carried over; Log subscribers and any open transaction stay with
            // this instance, so the new helper starts with no transaction.
            newDbHelper.CommandTimeout = CommandTimeout;
            return newDbHelper;
        }

        public List<ColumnDefaultValue> GetColumnsDefaultValues(string tableName)
        {
            Check.NotNull(tableName, nameof(tableName));

            // Returns one row per non-identity column of the six listed types: varchar and
            // nvarchar columns get the text '' (two quote characters, an empty SQL string
            // literal), and the rest get 0. When object_id finds no such table it yields NULL, and
            // the list is empty.
            var query = @"SELECT col.name AS [ColumnName]
      ,CASE WHEN typ.name IN ('varchar', 'nvarchar')
            THEN ''''''
            ELSE '0'
       END AS [DefaultValue]
FROM sys.columns col
LEFT JOIN sys.types typ ON typ.system_type_id = col.system_type_id AND typ.user_type_id = col.user_type_id
WHERE object_id = object_id(@tableName) AND
      col.is_identity = 0 AND
      typ.name IN ('varchar', 'nvarchar', 'smallint', 'int', 'float', 'bit')";

            // The table name goes in as a parameter and object_id resolves it on the server, so a
            // schema-qualified name such as dbo.T also works.
            var parameters = new Dictionary<string, object> { { "@tableName", tableName } };
            return ExecuteList<ColumnDefaultValue>(query, parameters);
        }

        protected virtual void OnLog(string message)
        {
            // This method is virtual, so a subclass can reroute messages.
            Log?.Invoke(message);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Per-call connections are already closed by their using blocks, so an open transaction's
        /// connection is the only thing left to release; Dispose(false) does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Eğer transaction'a aktif ise bu metot otomatik transactionı bitirecek
                if (HasTransaction)
                {
                    EndTransaction();
                }
            }
        }
    }
}
