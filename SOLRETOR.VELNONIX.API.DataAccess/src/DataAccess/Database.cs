/*
 * Runs SQL Server commands with named parameters and maps result rows onto model objects by column
 * name. Each execute method opens its own SqlConnection, binds the parameters and reports the
 * command through OnSql. It then runs the command and disposes the connection. Insert and
 * InsertGetId take their SQL from QueryBuilder and their values from DataProvider, then call
 * ExecuteNonQuery or ExecuteScalar. GetTable returns a DbTable whose SelectQueryBuilder.ToList
 * calls Read on this instance. BeginTransaction returns a DbTransaction that holds one open
 * connection.
 */
namespace SOLRETOR.VELNONIX.API.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Microsoft.Data.SqlClient;
    using SOLRETOR.VELNONIX.API.Core.MsSQL;

    public class Database : IDbOperations
    {
        #region Fields

        /// <summary>
        /// This field is static, so one hook receives the SQL of every Database instance. The
        /// default does nothing. Log calls it before each command runs, so if the hook throws, the
        /// command never executes.
        /// </summary>
        public static Action<string> OnSql = x => { };
        private string _connectionString;

        #endregion

        #region Constructor

        public Database(string connectionString)
        {
            if (connectionString == null)
                throw new ArgumentNullException(nameof(connectionString));

            _connectionString = connectionString;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Veri tabanı bağlantısı oluşturur.
        /// </summary>
        /// <returns></returns>
        public SqlConnection CreateSqlConnection()
        {
            // Returns an unopened connection. The caller must open and dispose it, as the methods
            // below and DbTransaction do.
            return new SqlConnection(_connectionString);
        }

        /// <summary>
        /// Geri dönüş değeri olmayan metotlar için kullanılır. Örneğin veriyi silmek için kullanılır.
        /// </summary>
        /// <param name="query">Çalıştırılacak olan sorgu.</param>
        /// <param name="parameters">Çalıştırılacak olan sorguya eklenecek parametreler.</param>
        /// <returns>Sorgudan etkilenen satır sayısı döner.</returns>
        public int ExecuteNonQuery(string query, params DbParameter[] parameters)
        {
            // The using block closes the connection on return or throw, so consecutive calls never
            // share a connection or a transaction.
            using (SqlConnection sqlConnection = CreateSqlConnection())
            {
                sqlConnection.Open();
                using (SqlCommand sqlCommand = new SqlCommand())
                {
                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandText = query;

                    if (parameters.Length > 0)
                    {
                        foreach (var parameter in parameters)
                        {
                            // A null value is sent as DBNull.Value because SqlClient treats a
                            // parameter with a null Value as not supplied rather than as SQL NULL.
                            // AddWithValue infers the SQL type from the value's runtime type.
                            sqlCommand.Parameters.AddWithValue(parameter.Name, parameter.Value ?? DBNull.Value);
                        }
                    }

                    // The command is logged before execution, so a statement that fails still
                    // appears in the log.
                    Log(sqlCommand);
                    // Only INSERT, UPDATE and DELETE report affected rows; other statements return
                    // -1.
                    return sqlCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Geri dönüş değeri olarak DataTable döner.
        /// </summary>
        /// <param name="query">Çalıştırılacak olan sorgu.</param>
        /// <param name="parameters">Çalıştırılacak olan sorguya eklenecek parametreler.</param>
        /// <returns></returns>
        public DataTable ExecuteDataTable(string query, params DbParameter[] parameters)
        {
            using (SqlConnection sqlConnection = CreateSqlConnection())
            {
                sqlConnection.Open();
                using (SqlCommand sqlCommand = new SqlCommand())
                {
                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandText = query;

                    if (parameters.Length > 0)
                    {
                        foreach (var parameter in parameters)
                        {
                            sqlCommand.Parameters.AddWithValue(parameter.Name, parameter.Value ?? DBNull.Value);
                        }
                    }

                    Log(sqlCommand);
                    using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand))
                    {
                        var dataTable = new DataTable();
                        sqlDataAdapter.Fill(dataTable);
                        return dataTable;
                    }
                }
            }
        }

        /// <summary>
        /// İlk satırdaki ilk kolonu verir, aksiyon neticesi sadece 1 değer bekleniyorsa kullanılır.
        /// </summary>
        /// <param name="query">Çalıştırılacak olan sorgu.</param>
        /// <param name="parameters">Çalıştırılacak olan sorguya eklenecek parametreler.</param>
        /// <returns></returns>
        public object ExecuteScalar(string query, params DbParameter[] parameters)
        {
            using (SqlConnection sqlConnection = CreateSqlConnection())
            {
                sqlConnection.Open();
                using (SqlCommand sqlCommand = new SqlCommand())
                {
                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandText = query;

                    if (parameters.Length > 0)
                    {
                        foreach (var parameter in parameters)
                        {
                            sqlCommand.Parameters.AddWithValue(parameter.Name, parameter.Value ?? DBNull.Value);
                        }
                    }

                    Log(sqlCommand);
                    // Returns the first column of the first row. The result is null when there are
                    // no rows and DBNull when that cell is SQL NULL.
                    return sqlCommand.ExecuteScalar();
                }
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

            using (SqlConnection sqlConnection = CreateSqlConnection())
            {
                sqlConnection.Open();
                using (SqlCommand sqlCommand = new SqlCommand())
                {
                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandText = query;

                    if (parameters.Length > 0)
                    {
                        foreach (var parameter in parameters)
                        {
                            sqlCommand.Parameters.AddWithValue(parameter.Name, parameter.Value ?? DBNull.Value);
                        }
                    }

                    Log(sqlCommand);
                    using (SqlDataReader reader = sqlCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Each row gets a new entity. Properties whose columns are NULL keep
                            // the values the parameterless constructor gave them.
                            TEntity entity = new TEntity();

                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                if (!reader.IsDBNull(i))
                                {
                                    var fieldName = reader.GetName(i);

                                    // GetProperty with only a name is case-sensitive, so a column
                                    // UserId needs a property named exactly UserId. Any SELECT
                                    // column with no matching property makes the whole read throw.
                                    var entityProperty = typeof(TEntity).GetProperty(fieldName);
                                    if (entityProperty == null)
                                    {
                                        throw new Exception($"'{fieldName}' alani model nesnesinde ('{typeof(TEntity).Name}') bulunamadı.");
                                    }

                                    // A value is accepted in three cases. An int column goes into
                                    // an int property by exact type. Any column type passes the
                                    // check for an enum property. An int column goes into an int?
                                    // property through the Nullable check below. A varchar column
                                    // for an int property falls to the InvalidOperationException.
                                    bool isTypeSame = reader.GetFieldType(i) == entityProperty.PropertyType;
                                    bool isEnum = entityProperty.PropertyType.IsEnum;
                                    // True for Nullable<T> when T equals the column type, for
                                    // example DateTime? for a datetime column.
                                    bool isNullableOfEnum = entityProperty.PropertyType.Name == "Nullable`1" && entityProperty.PropertyType.GetGenericArguments()[0] == reader.GetFieldType(i);

                                    if (isTypeSame || isEnum || isNullableOfEnum)
                                    {
                                        var isDateTime = entityProperty.PropertyType == typeof(DateTime);
                                        // The DBNull test always holds here because NULL columns
                                        // were skipped above, so DateTime? is handled like
                                        // DateTime.
                                        var isNullableDateTime = entityProperty.PropertyType == typeof(DateTime?) && reader.GetValue(i) != DBNull.Value;
                                        if (isDateTime || isNullableDateTime)
                                        {
                                            // SqlClient returns datetime values with Unspecified
                                            // kind, which ToUniversalTime treats as local time.
                                            // For example, 10:00 read on a machine at UTC+3 is
                                            // stored as 07:00.
                                            typeof(TEntity).GetProperty(fieldName).SetValue(entity, ((DateTime)reader.GetValue(i)).ToUniversalTime());
                                        }
                                        else
                                        {
                                            typeof(TEntity).GetProperty(fieldName).SetValue(entity, reader.GetValue(i));
                                        }
                                    }
                                    else
                                    {
                                        throw new InvalidOperationException($"'{fieldName}' özelliğine '{reader.GetFieldType(i).Name}' türünden değer atanamıyor. Olması gereken tip: '{typeof(TEntity).GetProperty(fieldName).PropertyType.Name}'.");
                                    }
                                }
                            }

                            // The entity is added only after all its columns are mapped, so a
                            // mapping error throws out of the method and returns no partial list.
                            result.Add(entity);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Kayıt edilmek istenilen nesneyi veri tabanına kayıt eder.
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="entity">Kayıt edilmek istenilen nesne.</param>
        /// <returns></returns>
        public bool Insert<TEntity>(TEntity entity) where TEntity : class, new()
        {
            QueryBuilder<TEntity> queryBuilder = new QueryBuilder<TEntity>();
            string query = queryBuilder.CreateInsertQuery();

            DataProvider<TEntity> provider = new DataProvider<TEntity>();
            var parameters = provider.GetData(entity);
            // Each value becomes a parameter named @ plus its SqlName; for example, SqlName Email
            // gives @Email, which must match the generated query. Null values become DBNull.Value
            // here as well.
            var dbParameters = parameters.Select(x => new DbParameter("@" + x.SqlName, x.Value ?? DBNull.Value)).ToArray();

            int result = ExecuteNonQuery(query, dbParameters);

            return result != 0;
        }

        /// <summary>
        /// Kayıt edilmek istenilen nesneyi veri tabanına kayıt eder.
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="entity">Kayıt edilmek istenilen nesne.</param>
        /// <returns></returns>
        public int InsertGetId<TEntity>(TEntity entity) where TEntity : class, new()
        {
            QueryBuilder<TEntity> queryBuilder = new QueryBuilder<TEntity>();
            string query = queryBuilder.CreateInsertQueryWithOutputId();

            DataProvider<TEntity> provider = new DataProvider<TEntity>();
            var parameters = provider.GetData(entity);
            var dbParameters = parameters.Select(x => new DbParameter("@" + x.SqlName, x.Value ?? DBNull.Value)).ToArray();

            // The scalar is converted through its string form, so the id must fit Int32;
            // 3000000000 would throw OverflowException.
            return Int32.Parse(ExecuteScalar(query, dbParameters).ToString());
        }

        /// <summary>
        /// Transaction oluşturur. Bu metot sorgulama destekli çalışır. Insert ve Update metotları çalışmayacaktır.
        /// </summary>
        /// <returns></returns>
        public DbTransaction BeginTransaction()
        {
            // The returned object opens its connection and transaction at once and keeps them
            // until disposed. Its Read assigns values without the type checks and DateTime
            // conversion used here.
            return new DbTransaction(this);
        }

        /// <summary>
        /// Tabloda sorgulama yapar.
        /// </summary>
        /// <typeparam name="TEntity">Geri dönüş değerinde dönmesini istediğimiz model tipi.</typeparam>
        /// <returns></returns>
        public DbTable<TEntity> GetTable<TEntity>() where TEntity : class, new()
        {
            // Queries built from the returned table run through this instance, so each ToList
            // opens and closes its own connection.
            return new DbTable<TEntity>(this);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Execute edilen sql'i loglar.
        /// </summary>
        /// <param name="command">SqlCommand.</param>
        private void Log(SqlCommand command)
        {
            // Produces one line per command, such as "SELECT ... WHERE Id = @id - @id = 5". A
            // DBNull value prints as nothing after the equals sign.
            List<string> parametersStringList = new List<string>();

            foreach (SqlParameter para in command.Parameters)
            {
                parametersStringList.Add(para.ParameterName + " = " + para.Value);
            }

            OnSql(command.CommandText + " - " + string.Join(", ", parametersStringList));
        }

        #endregion
    }
}
