/*
 * Wraps one primary helper and any number of named secondary helpers so that a single Begin,
 * Commit, Rollback or End call reaches all of them. Queries sent to the coordinator run on the
 * primary, while GetOrAddSecondary returns proxies that run queries on a secondary but route
 * transaction calls back here. Commit goes to the secondaries first and the primary last; any
 * failure rolls back all helpers before the exception is rethrown, and both paths finish by ending
 * every transaction. Log messages from all helpers are re-raised through this class's Log event.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using SOLRETOR.Logo.Core.Sql;

namespace SOLRETOR.Logo.Core.Data
{
    // Birden fazla veritabanında ortak transaction kullanmak için bir yardımcı sınıf
    // Mesela, Şirket1 ve Şirket2 veritabanlarına aynı anda işlem yaparken
    public class TransactionCoordinatingDbHelper : IDbHelper
    {
        private readonly IDbHelper _primary;
        /// <summary>
        /// Keyed by database name with the default case-sensitive comparison, so "DbA" and "dba"
        /// would become two separate helpers.
        /// </summary>
        private readonly ConcurrentDictionary<string, IDbHelper> _secondaries = new ConcurrentDictionary<string, IDbHelper>();

        public int CommandTimeout
        {
            get => _primary.CommandTimeout;
            set
            {
                _primary.CommandTimeout = value;
                // Only secondaries registered at this moment get the new value; ones added later
                // keep whatever timeout the factory gave them.
                foreach (var db in _secondaries.Values) db.CommandTimeout = value;
            }
        }

        /// <summary>
        /// Transaction state is read from the primary alone; Begin and End here act on all helpers
        /// together.
        /// </summary>
        public bool HasTransaction => _primary.HasTransaction;
        public DatabaseEngine DatabaseEngine => _primary.DatabaseEngine;

        public event Action<string> Log;

        public TransactionCoordinatingDbHelper(IDbHelper primary)
        {
            // Subscribing once here forwards every primary message, unprefixed, through this
            // class's Log.
            _primary = primary;
            // Birincil helper'ın loglarını buraya aktar
            _primary.Log += msg => Log?.Invoke(msg);
        }

        // Dışarıdan yeni bir veritabanı ekleyen kritik metot
        // Eğer transaction devam ediyorsa yeni veritabanını da otomatik olarak transaction'a alır
        public IDbHelper GetOrAddSecondary(string dbName, Func<string, IDbHelper> factory)
        {
            // The factory runs only for a name not yet registered; an existing helper is returned
            // as is, without touching its transaction.
            var helper = _secondaries.GetOrAdd(dbName, name =>
            {
                var newHelper = factory(name);
                // Secondary'nin loglarını, prefix'li şekilde aktar
                newHelper.Log += msg => Log?.Invoke($"[{name}] {msg}");

                // A secondary that joins mid-transaction starts its own transaction so the next
                // Commit or Rollback covers it; one added with no transaction open begins at the
                // next BeginTransaction.
                if (HasTransaction)
                    newHelper.BeginTransaction();
                return newHelper;
            });

            // ProxyDbHelper, sadece söz konusu veritabanı üzerindeki işlemleri yapar
            // Proxy sınıfı, BeginTransaction, CommitTransaction, RollbackTransaction ve EndTransaction çağrıldığında
            // Bu işlemleri koordinatör sınıfına yönlendirerek, tüm bağlı veritabanları arasında transaction yönetimi sağlar
            return new ProxyDbHelper(this, helper);
        }

        /// <summary>
        /// A new proxy is created on each GetOrAddSecondary call and holds only two references, so
        /// several proxies for one name share the same helper.
        /// </summary>
        private class ProxyDbHelper : IDbHelper
        {
            private readonly TransactionCoordinatingDbHelper _coordinator;
            private readonly IDbHelper _actual;

            public ProxyDbHelper(TransactionCoordinatingDbHelper coordinator, IDbHelper actual)
            {
                _coordinator = coordinator;
                _actual = actual;
            }

            // Proxy sınıfı, IDbHelper interface'ini implement eder
            // transaction metotlarını koordinatör sınıfına yönlendirir,
            // diğer işlemleri secondary veritabanı üzerinde yürütür
            public int CommandTimeout { get => _actual.CommandTimeout; set => _actual.CommandTimeout = value; }
            /// <summary>
            /// Reports the coordinator's state, which is the primary's, not the secondary's own.
            /// </summary>
            public bool HasTransaction => _coordinator.HasTransaction;
            public DatabaseEngine DatabaseEngine => _actual.DatabaseEngine;
            /// <summary>
            /// Handlers attach straight to the secondary's event, so they get unprefixed messages,
            /// unlike the coordinator's Log, which adds the [name] prefix.
            /// </summary>
            public event Action<string> Log { add => _actual.Log += value; remove => _actual.Log -= value; }

            public int ExecuteNonQuery(string query, Dictionary<string, object> parameters = null)
                => _actual.ExecuteNonQuery(query, parameters);
            public object ExecuteScalar(string query, Dictionary<string, object> parameters = null)
                => _actual.ExecuteScalar(query, parameters);
            public DataTable ExecuteDataTable(string query, Dictionary<string, object> parameters = null)
                => _actual.ExecuteDataTable(query, parameters);
            public List<T> ExecuteList<T>(string query, Dictionary<string, object> parameters = null) where T : new()
                => _actual.ExecuteList<T>(query, parameters);
            
            // Transaction metotlarını koordinatöre devrediyoruz
            public void BeginTransaction() => _coordinator.BeginTransaction();
            public void CommitTransaction() => _coordinator.CommitTransaction();
            public void RollbackTransaction() => _coordinator.RollbackTransaction();
            public void EndTransaction() => _coordinator.EndTransaction();

            public List<string> GetDatabaseNames(bool excludeSystemTables = true)
                => _actual.GetDatabaseNames(excludeSystemTables);
            public List<ColumnDefaultValue> GetColumnsDefaultValues(string tableName)
                => _actual.GetColumnsDefaultValues(tableName);
            /// <summary>
            /// The returned helper comes from the secondary and is not registered with the
            /// coordinator, so it takes no part in coordinated transactions.
            /// </summary>
            public IDbHelper CreateWithDatabase(string databaseName)
                => _actual.CreateWithDatabase(databaseName);
            public void Dispose() { /* Gerçek dispose koordinatör tarafından yönetilir */ }
        }

        #region IDbHelper Implementation (Direct to Primary)

        public int ExecuteNonQuery(string query, Dictionary<string, object> parameters = null) => _primary.ExecuteNonQuery(query, parameters);

        public object ExecuteScalar(string query, Dictionary<string, object> parameters = null) => _primary.ExecuteScalar(query, parameters);

        public DataTable ExecuteDataTable(string query, Dictionary<string, object> parameters = null) => _primary.ExecuteDataTable(query, parameters);

        public List<T> ExecuteList<T>(string query, Dictionary<string, object> parameters = null) where T : new() => _primary.ExecuteList<T>(query, parameters);

        #endregion

        #region Transaction Coordination

        public void BeginTransaction()
        {
            // The primary goes first, so if it already has a transaction it throws before any
            // secondary is touched.
            _primary.BeginTransaction();
            // Zaten var olan secondary'leri de başlat
            foreach (var db in _secondaries.Values)
                db.BeginTransaction();
        }

        public void CommitTransaction()
        {
            try
            {
                // Secondaries commit before the primary; if any commit throws, the catch calls
                // RollbackTransaction on every helper and then rethrows the original exception.
                foreach (var db in _secondaries.Values)
                    db.CommitTransaction();

                _primary.CommitTransaction();
            }
            catch
            {
                RollbackTransaction();
                throw;
            }
            finally
            {
                // Runs on success and on failure; on failure EndTransaction has already run inside
                // RollbackTransaction, so for a DbHelper this second call finds both fields null
                // and only logs.
                EndTransaction();
            }
        }

        public void RollbackTransaction()
        {
            // Each rollback is tried on its own and its exception swallowed, so one failing helper
            // does not stop the others from being rolled back and ended.
            foreach (var db in _secondaries.Values)
            {
                try
                { db.RollbackTransaction(); }
                catch { }
            }

            try
            { _primary.RollbackTransaction(); }
            catch { }

            EndTransaction();
        }

        public void EndTransaction()
        {
            foreach (var db in _secondaries.Values) db.EndTransaction();
            _primary.EndTransaction();
        }

        #endregion

        public List<string> GetDatabaseNames(bool excludeSystemTables = true) => _primary.GetDatabaseNames(excludeSystemTables);
        public List<ColumnDefaultValue> GetColumnsDefaultValues(string tableName) => _primary.GetColumnsDefaultValues(tableName);

        /// <summary>
        /// Returns the primary's new helper, which is not added as a secondary.
        /// </summary>
        public IDbHelper CreateWithDatabase(string databaseName) => _primary.CreateWithDatabase(databaseName);

        public void Dispose()
        {
            // Disposes the real helpers behind all proxies too, since a proxy's own Dispose does
            // nothing.
            foreach (var db in _secondaries.Values) db.Dispose();
            _primary.Dispose();
        }
    }
}
