namespace SOLRETOR.VELNONIX.API.DataAccess
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Data.SqlClient;
    using SOLRETOR.VELNONIX.API.Core.MsSQL;

    /// <summary>
    /// Holds one open connection and one transaction from construction until Dispose. Every command
    /// here is bound to both, so its work commits or rolls back together.
    /// </summary>
    public class DbTransaction : IDbOperations, IDisposable
    {
        #region Fields

        private Database _database;
        private SqlConnection _sqlConnection;
        private SqlTransaction _sqlTransaction;

        #endregion 

        #region Constructor

        public DbTransaction(Database database)
        {
            if (database == null)
                throw new ArgumentNullException(nameof(database));

            _database = database;
            // The connection opens in the constructor, so a connection failure throws from new.
            BeginTransaction();
        }

        #endregion

        #region Private Methods

        private void BeginTransaction()
        {
            _sqlConnection = _database.CreateSqlConnection();
            _sqlConnection.Open();

            _sqlTransaction = _sqlConnection.BeginTransaction();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Transaction üzerinden veri tabanında sorgulama yapar.
        /// </summary>
        /// <typeparam name="TEntity">Geri dönüş değerinde dönmesini istediğimiz model tipi.</typeparam>
        /// <returns></returns>
        public DbTable<TEntity> GetTable<TEntity>() where TEntity : class, new()
        {
            return new DbTable<TEntity>(this);
        }

        /// <summary>
        /// Geri dönüş değeri olmayan metotlar için kullanılır. Örneğin veriyi silmek için kullanılır.
        /// </summary>
        /// <param name="query">Çalıştırılacak olan sorgu.</param>
        /// <param name="parameters">Çalıştırılacak olan sorguya eklenecek parametreler.</param>
        /// <returns>Sorgudan etkilenen satır sayısı döner.</returns>
        public int ExecuteNonQuery(string query, params DbParameter[] parameters)
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = _sqlConnection;
                // SqlClient requires the command's Transaction to be set while its connection has
                // a pending local transaction. Otherwise execution throws.
                cmd.Transaction = _sqlTransaction;
                cmd.CommandText = query;

                if (parameters.Length > 0)
                {
                    foreach (var parameter in parameters)
                    {
                        cmd.Parameters.AddWithValue(parameter.Name, parameter.Value ?? DBNull.Value);
                    }
                }

                // Commands run here are not passed to Database.OnSql.
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Belirtilen tip (model) doldurularak, sonucu bize döner.
        /// </summary>
        /// <typeparam name="TEntity">Geri dönüş değerinde dönmesini istediğimiz model tipi.</typeparam>
        /// <param name="query">Çalıştırılacak olan sorgu.</param>
        /// <param name="parameters">Çalıştırılacak olan sorguya eklenecek parametreler.</param>
        /// <returns></returns>
        public List<TEntity> Read<TEntity>(string query, params DbParameter[] parameters) where TEntity : class, new()
        {
            List<TEntity> result = new List<TEntity>();

            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = _sqlConnection;
                cmd.Transaction = _sqlTransaction;
                cmd.CommandText = query;

                if (parameters.Length > 0)
                {
                    foreach (var parameter in parameters)
                    {
                        cmd.Parameters.AddWithValue(parameter.Name, parameter.Value ?? DBNull.Value);
                    }
                }

                // The reader is closed before returning, which frees the single connection for the
                // next command.
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        TEntity entity = new TEntity();

                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (!reader.IsDBNull(i))
                            {
                                var fieldName = reader.GetName(i);
                                // Each non-NULL column is assigned to the property of the same
                                // name, with no type check or UTC conversion. Column types must
                                // therefore match property types.
                                typeof(TEntity).GetProperty(fieldName).SetValue(entity, reader.GetValue(i));
                            }
                        }

                        result.Add(entity);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Veri tabanı işlerini temize çeker, işlemleri kaydeder.
        /// </summary>
        public void Commit()
        {
            // After Commit or Rollback the transaction cannot be reused. Further work needs a new
            // DbTransaction.
            _sqlTransaction.Commit();
        }

        /// <summary>
        /// Başarısız bir durum meydana geldiği, makul olmadığı zaman bütün yaptığımız değişiklikleri geri alır.
        /// </summary>
        public void Rollback()
        {
            _sqlTransaction.Rollback();
        }

        /// <summary>
        /// Disposing the transaction without a Commit rolls back pending work, so Commit must come
        /// before Dispose to keep changes. The transaction is released before its connection.
        /// Nulling the fields makes repeated calls harmless.
        /// </summary>
        public void Dispose()
        {
            if (_sqlTransaction != null)
            {
                _sqlTransaction.Dispose();
                _sqlTransaction = null;
            }

            if (_sqlConnection != null)
            {
                _sqlConnection.Dispose();
                _sqlConnection = null;
            }
        }

        #endregion
    }
}
