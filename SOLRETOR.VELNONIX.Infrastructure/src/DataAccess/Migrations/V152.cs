/*
 * Adds clustered primary keys to three production tables and single-column nonclustered indexes on
 * many others. Each helper concatenates a T-SQL batch that first checks the catalog views, so a
 * rerun skips whatever already exists.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V152 : IDbMigration {
        public void Migrate(IMigrator migrator) {
            AddPrimaryKey(migrator, "URETIM", "ID");
            AddIndex(migrator, "URETIM", "FIRMNR");

            AddPrimaryKey(migrator, "URETIMMAMUL", "ID");
            AddIndex(migrator, "URETIMMAMUL", "UREF");

            AddPrimaryKey(migrator, "URETIMDETAY", "ID");
            AddIndex(migrator, "URETIMDETAY", "URREF");

            AddIndex(migrator, "URTROY", "URTREF");

            AddIndex(migrator, "OPRSHRKT", "URTREF");
            AddIndex(migrator, "OPRSHRKT", "URTROYID");

            AddIndex(migrator, "URETIMFIS", "UREF");

            AddIndex(migrator, "URETIMFISSATIR", "UREF");
            AddIndex(migrator, "URETIMFISSATIR", "FISID");

            AddIndex(migrator, "URTTIME", "UREF");

            AddIndex(migrator, "PURETIM", "URTROYID");
            AddIndex(migrator, "PURETIM", "MAMULID");

            AddIndex(migrator, "OZELLIKDEGER", "REF");
            AddIndex(migrator, "OZELLIKDEGER", "OZID");
            AddIndex(migrator, "OZELLIKDEGER", "URETIMID");

        }

        /// <summary>
        /// The table is skipped if it has any key constraint at all, primary or unique. Otherwise a
        /// key named PK_&lt;table&gt;_&lt;column&gt; is added, for example PK_URETIM_ID. This needs
        /// the column to be NOT NULL and unique, and the table must not have a clustered index yet.
        /// </summary>
        private void AddPrimaryKey(IMigrator migrator, string tableName, string columnName) {
            var query = @"
    IF NOT EXISTS (SELECT * FROM sys.key_constraints WHERE parent_object_id = OBJECT_ID('dbo."+ tableName + @"'))
    BEGIN
        ALTER TABLE dbo." + tableName + @" ADD CONSTRAINT PK_" + tableName + "_" + columnName + @" PRIMARY KEY CLUSTERED (" + columnName + @")
    END";
            migrator.ExecuteNonQuery(query);
        }

        /// <summary>
        /// The check treats the column as indexed if it appears in any index on the table, in any
        /// position. A heap's sys.indexes row has no index columns, so it drops out on the c.name
        /// filter. For example, AddIndex("URETIM", "FIRMNR") creates NonClusteredIndex___FIRMNR on
        /// dbo.URETIM.
        /// </summary>
        private void AddIndex(IMigrator migrator, string tableName, string columnName) {
            var query = @"
    IF NOT EXISTS(
        SELECT i.object_id, i.name, i.index_id, i.type, i.type_desc, ic.column_id, c.name
        FROM sys.indexes i
        LEFT JOIN sys.index_columns ic on ic.index_id = i.index_id AND ic.object_id = OBJECT_ID('dbo." + tableName + @"')
        LEFT JOIN sys.columns c on c.column_id = ic.column_id AND c.object_id = OBJECT_ID('dbo." + tableName + @"')
        WHERE i.object_id = OBJECT_ID('dbo." + tableName + @"') AND c.name = '" + columnName + @"'
    )
    BEGIN
        CREATE INDEX NonClusteredIndex___" + columnName + " ON dbo." + tableName + " (" + columnName + @")
    END";
            migrator.ExecuteNonQuery(query);
        }
    }
}
