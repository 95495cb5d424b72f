using System;
using System.Collections.Generic;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SelectQueryBuilder = SOLRETOR.Logo.Core.Sql.QueryBuilder.SelectQueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// Kurumsal veritabanı işlemlerine erişebilen nesnelerin türette olacağı, işlemleri gerçekleştirmek için gerekli alt yapıyı sunan sınıf.
    /// </summary>
    public abstract class LogoRepositoryBase
    {
        /// <summary>
        /// Repository sınıfının varlık katmanı ile etkileşim kurmasını ve yapması gereken işlemleri gerçekleştirmesini sağlayan yardımcı sınıftır.
        /// </summary>
        protected readonly IDbHelper Database;

        /// <summary>
        /// Nesnenin, Logo veritabanındaki tablolara erişim percesini.
        /// <para/> Veritabanındaki tablolar arasında bağ kurarak veri erişimi kullanıldığında veya bu tabloların arasına dışarıdan tablolar katıldığında birbirinden veri alan sorgular oluşturmak için kullanılır. 
        /// </summary>
        protected readonly LogoContext LogoContext;

        /// <summary>
        /// Tablo sütunlarının varsayılan değerleri gibi tablo bilgilerine erişmek için kullanılır.
        /// </summary>
        protected readonly TableInfo TableInfo;

        /// <summary>
        /// Sorgularda kullanılacak metin değerlerini güvenli hale getirmek için kullanılır.
        /// </summary>
        protected readonly ParameterHelper ParameterHelper = new ParameterHelper();

        /// <summary>
        /// Both dependencies are checked first because TableInfo is built from the helper and every
        /// query relies on the context.
        /// </summary>
        public LogoRepositoryBase(IDbHelper dbHelper, LogoContext logoContext)
        {
            Check.NotNull(dbHelper, nameof(dbHelper));
            Check.NotNull(logoContext, nameof(logoContext));
            Database = dbHelper;
            LogoContext = logoContext;
            TableInfo = new TableInfo(dbHelper);
        }

        /// <summary>
        /// Varlık nesnesinin türüne göre ilgili tablonun adını döndürür.
        /// </summary>
        /// <typeparam name="T">Varlık nesnesi.</typeparam>
        protected virtual string TableName<T>()
        {
            return LogoContext.TableName<T>();
        }

        /// <summary>
        /// Virtual so derived repositories can supply a builder of their own; every Select overload
        /// goes through here.
        /// </summary>
        protected virtual SelectQueryBuilder CreateSelectQueryBuilder()
        {
            // The engine is passed so the builder can produce SQL for the right dialect.
            return new SelectQueryBuilder(Database.DatabaseEngine).UseDbHelper(Database);
        }

        /// <summary>
        /// Tüm sütunları seçmeye başlar.
        /// </summary>
        protected ISelectable Select()
        {
            return CreateSelectQueryBuilder();
        }

        /// <summary>
        /// Belirtilen sütunları seçmeye başlar ya da <see langword="null" /> olan verilere değer atar.
        /// </summary>
        /// <param name="columnName">Seçilecek sütun adı.</param>
        /// <param name="valueIfNull">Eğer <see langword="null" /> bir veri dönüyorsa yerine geçecek iç veri.</param>
        protected ISelectable Select(string columnName, object valueIfNull = null)
        {
            return CreateSelectQueryBuilder().Select(columnName, valueIfNull); 
        }

        /// <summary>
        /// Belirtilen sütunları seçmeye başlar ya da <see langword="null" /> olan verilere değer atar.
        /// </summary>
        /// <param name="tableName">Seçilecek sütunun dahil olduğu tablo.</param>
        /// <param name="columnName">Seçilecek sütun adı.</param>
        /// <param name="valueIfNull">Eğer <see langword="null" /> bir veri dönüyorsa yerine geçecek iç veri.</param>
        protected ISelectable Select(string tableName, string columnName, object valueIfNull = null)
        {
            return CreateSelectQueryBuilder().Select(tableName, columnName, valueIfNull); 
        }

        /// <summary>
        /// Belirtilen sütunları istenirse adlandırıp seçmeye başlar ya da <see langword="null" /> olan verilere değer atar.
        /// <para/> Bu metot ile seçilen bir verinin, oluşturulan nesnede belirli bir özelliğe atanabilmesi için özellik ile seçilen sütunların adının aynı olması gerekir.
        /// </summary>
        /// <param name="tableName">Seçilecek sütunun dahil olduğu tablo.</param>
        /// <param name="columnName">Seçilecek sütun adı.</param>
        /// <param name="columnAlias">Seçilen sütunun diğer veriler ile beraber geçici olarak kullanılacağı adı. Veritabanına karşılık gelen ad ile aynı olmamalıdır. Bu parametre mapping için kullanılır. </param>
        /// <param name="valueIfNull">Eğer <see langword="null" /> bir veri dönüyorsa yerine geçecek iç veri.</param>
        protected ISelectable Select(string tableName, string columnName, string columnAlias, object valueIfNull = null)
        {
            return CreateSelectQueryBuilder().Select(tableName, columnName, columnAlias, valueIfNull);
        }

        /// <summary>
        /// Verilen nesneyi veritabanında kaydeder.
        /// </summary>
        /// <typeparam name="T">Varlık nesnesi.</typeparam>
        /// <param name="model">Eklenecek nesne.</param>
        protected virtual void Insert<T>(T model) where T : class
        {
            Check.NotNull(model, nameof(model));

            // Manipule edilebilir bir nesne ile uğraşılıyorsa değişiklik alanları varsayılan değerlerine çekiliyor.
            if (model is ManipulatableModel m)
            {
                // Modification stamps are cleared on insert so a new record never carries another
                // record's edit data.
                m.CAPIBLOCK_MODIFIEDBY = default;
                m.CAPIBLOCK_MODIFIEDDATE = default;
                m.CAPIBLOCK_MODIFIEDHOUR = default;
                m.CAPIBLOCK_MODIFIEDMIN = default;
                m.CAPIBLOCK_MODIFIEDSEC = default;
                // A new record starts at status 1; each update then raises it by one.
                m.RECSTATUS = 1;
            }
            // Column defaults are read from the table so columns the model leaves unset can be
            // filled on insert.
            IReadOnlyList<ColumnDefaultValue> defaultValues = TableInfo.GetColumnsDefaultValues(TableName<T>());
            InsertQuery<T> insertQuery = new InsertQuery<T>(model);
            // The identity read back depends on the engine: SCOPE_IDENTITY on SQL Server,
            // last_insert_rowid otherwise.
            string returnIdQuery = Database.DatabaseEngine == DatabaseEngine.SqlServer ? "SELECT SCOPE_IDENTITY();" : "SELECT last_insert_rowid();";
            Query q = insertQuery.CreateQuery(TableName<T>(), returnIdQuery, defaultValues);
            // Ekleme işlemi sonucunda id dönüyorsa gelen değeri modele atıyoruz.
            if (insertQuery.ColumnManager.HasIdentityColumn)
            {
                // Only the identity path runs the insert as a scalar call, so the new id comes
                // back in the same round trip.
                var identity = Database.ExecuteScalar(q.CommandText, q.Parameters);
                int modelIdentity;
                // The scalar may be int or decimal depending on the provider; SCOPE_IDENTITY
                // returns a decimal, e.g. 42m becomes 42. Any other type is parsed from its text.
                if (identity is int i)
                    modelIdentity = i;
                else if (identity is decimal d)
                    modelIdentity = (int) d;
                else
                    modelIdentity = int.Parse(identity.ToString());
                // The new id is written back to the model so the caller can use it at once.
                insertQuery.ColumnManager.IdentityColumn.PropertyInfo.SetValue(model, modelIdentity);
            }
            // Id dönmüyor ise sadece ekleme yapılıyor.
            else
            {
                Database.ExecuteNonQuery(q.CommandText, q.Parameters);
            }
        }

        /// <summary>
        /// Verilen nesneyi günceller.
        /// </summary>
        /// <typeparam name="T">Varlık nesnesi.</typeparam>
        /// <param name="model">Güncellenecek nesne.</param>
        protected virtual int Update<T>(T model) where T : class
        {
            Check.NotNull(model, nameof(model));

            // Manipule edilebilir bir nesne ile uğraşıyorsak gerekli alanlar otomatik olarak dolduruluyor.
            if (model is ManipulatableModel m)
            {
                m.CAPIBLOCK_MODIFIEDBY = default;
                // The hour, minute and second fields are taken from this same timestamp, so all
                // four always agree.
                m.CAPIBLOCK_MODIFIEDDATE = DateTime.Now;
                m.CAPIBLOCK_MODIFIEDHOUR = (short)m.CAPIBLOCK_MODIFIEDDATE.Value.Hour;
                m.CAPIBLOCK_MODIFIEDMIN = (short)m.CAPIBLOCK_MODIFIEDDATE.Value.Minute;
                m.CAPIBLOCK_MODIFIEDSEC = (short)m.CAPIBLOCK_MODIFIEDDATE.Value.Second;
                // Status is raised on each update; for example, a record inserted at 1 reads 3
                // after two updates.
                m.RECSTATUS = (short) (m.RECSTATUS + 1);
            }
            UpdateQuery<T> updateQuery = new UpdateQuery<T>(model);
            Query q = updateQuery.CreateQuery(TableName<T>());
            // Returns the affected row count; 0 means no row matched the model's key.
            return Database.ExecuteNonQuery(q.CommandText, q.Parameters);
        }
    }
}
