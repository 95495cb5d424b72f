using SOLRETOR.Logo.Core.Sql;
using System;
using System.Collections.Generic;
using System.Data;

namespace SOLRETOR.Logo.Core.Data
{
    /// <summary>
    /// SQL Şirket veri tabanına ve aktarım için geçici SQLite veri tabanlarına ortak erişim noktası için Sql Execution Helper Sınıfı.
    /// Ama daha çok SQL Server için tasarlanmıştır.
    /// </summary>
    public interface IDbHelper : IDisposable
    {
        /// <summary>
        /// Seconds. DbHelper enforces a minimum of 1.
        /// </summary>
        int CommandTimeout { get; set; }
        bool HasTransaction { get; }
        DatabaseEngine DatabaseEngine { get; }
        event Action<string> Log;

        int ExecuteNonQuery(string query, Dictionary<string, object> parameters = null);
        object ExecuteScalar(string query, Dictionary<string, object> parameters = null);
        DataTable ExecuteDataTable(string query, Dictionary<string, object> parameters = null);
        List<T> ExecuteList<T>(string query, Dictionary<string, object> parameters = null) where T : new();

        void BeginTransaction();
        void CommitTransaction();
        void RollbackTransaction();
        /// <summary>
        /// Must follow Commit or Rollback to release the transaction's connection.
        /// </summary>
        void EndTransaction();
        List<string> GetDatabaseNames(bool excludeSystemTables = true);
        List<ColumnDefaultValue> GetColumnsDefaultValues(string tableName);

        /// <summary>
        /// Returns an independent helper for another database on the same server.
        /// </summary>
        IDbHelper CreateWithDatabase(string databaseName);
    }
}
