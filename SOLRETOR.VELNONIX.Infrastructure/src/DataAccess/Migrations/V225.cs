/*
 * Adds URTROY.PlanlamaDurum and fills it from URETIM.PDRM, adds PURETIM.VardiyaTur, then tries to
 * give SERILOTN a primary key on ID and single-column indexes on four columns. The two helpers
 * build conditional T-SQL from the table and column names and run it with the ZamanAsimiSaniye
 * timeout. They skip the change when the table already satisfies it.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    /// <summary>
    /// Üretim planı icin ek alanlar ve indeksler:
    ///   - URTROY.PlanlamaDurum: PDRM = 1 olan uretimlerin kayitlarinda 1 ile doldurulur.
    ///   - PURETIM.VardiyaTur eklenir.
    ///   - SERILOTN tablosuna (uygunsa) birincil anahtar ve indeksler eklenir; buyuk tablolarda
    ///     uzun surebilecegi icin bu deyimler artirilmis zaman asimi ile calistirilir.
    /// </summary>
    public class V225 : IDbMigration
    {
        /// <summary>
        /// Seconds, so one hour; only the key and index statements pass it, the others use the
        /// default ExecuteNonQuery call.
        /// </summary>
        private const int ZamanAsimiSaniye = 3600;

        public void Migrate(IMigrator migrator)
        {
            // NOT NULL with DEFAULT (0) fills every existing row with 0 when the column is added,
            // so the update below only has to set 1.
            migrator.ExecuteNonQuery(@"ALTER TABLE URTROY ADD PlanlamaDurum INT NOT NULL DEFAULT (0)");
            // PDRM = 1 olan uretimlere ait URTROY kayitlari PlanlamaDurum = 1 ile isaretlenir.
            migrator.ExecuteNonQuery(@"
UPDATE ROY SET PlanlamaDurum = 1
FROM URTROY ROY
INNER JOIN URETIM URT ON URT.ID = ROY.URTREF
WHERE URT.PDRM = 1");

            migrator.ExecuteNonQuery(@"ALTER TABLE PURETIM ADD VardiyaTur SMALLINT NULL");

            // The key is attempted before the indexes, so if it becomes clustered the nonclustered
            // indexes are built once on top of it rather than rebuilt.
            AddPrimaryKey(migrator, "SERILOTN", "ID");
            AddIndex(migrator, "SERILOTN", "UREF");
            AddIndex(migrator, "SERILOTN", "UretimMamulId");
            AddIndex(migrator, "SERILOTN", "UretimSarfId");
            AddIndex(migrator, "SERILOTN", "URETIMFISREF");
        }

        /// <summary>
        /// Adds the key only when the table has no primary or unique key constraint and no value of
        /// the column repeats. It is clustered unless a clustered index already exists, since a
        /// table holds at most one.
        /// </summary>
        private void AddPrimaryKey(IMigrator migrator, string tableName, string columnName)
        {
            var sql = $@"
    IF NOT EXISTS (SELECT * FROM sys.key_constraints WHERE parent_object_id = OBJECT_ID('dbo.{tableName}'))
        AND NOT EXISTS (SELECT {columnName} FROM dbo.{tableName} GROUP BY {columnName} HAVING COUNT(*) > 1)
    BEGIN
        IF EXISTS (SELECT * FROM sys.indexes WHERE object_id = OBJECT_ID('dbo.{tableName}') AND type = 1)
            ALTER TABLE dbo.{tableName} ADD CONSTRAINT PK_{tableName}_{columnName} PRIMARY KEY NONCLUSTERED ({columnName})
        ELSE
            ALTER TABLE dbo.{tableName} ADD CONSTRAINT PK_{tableName}_{columnName} PRIMARY KEY CLUSTERED ({columnName})
    END";

            migrator.ExecuteNonQuery(sql, ZamanAsimiSaniye);
        }

        /// <summary>
        /// Skips creation when any index on the table already contains the column in any position;
        /// otherwise the index is named NonClusteredIndex___ followed by the column name.
        /// </summary>
        private void AddIndex(IMigrator migrator, string tableName, string columnName)
        {
            var sql = $@"
    IF NOT EXISTS(
        SELECT i.object_id, i.name, i.index_id, i.type, i.type_desc, ic.column_id, c.name
        FROM sys.indexes i
        LEFT JOIN sys.index_columns ic on ic.index_id = i.index_id AND ic.object_id = OBJECT_ID('dbo.{tableName}')
        LEFT JOIN sys.columns c on c.column_id = ic.column_id AND c.object_id = OBJECT_ID('dbo.{tableName}')
        WHERE i.object_id = OBJECT_ID('dbo.{tableName}') AND c.name = '{columnName}'
    )
    BEGIN
        CREATE INDEX NonClusteredIndex___{columnName} ON dbo.{tableName} ({columnName})
    END";

            migrator.ExecuteNonQuery(sql, ZamanAsimiSaniye);
        }
    }
}
