/*
 * Adds nonclustered indexes on six URTROY columns and on ROTA.SRC. It uses a copy of V152's
 * AddIndex, so each index is skipped when its column already appears in any index on that table.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V163 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            AddIndex(migrator, "URTROY", "ROTAID");
            AddIndex(migrator, "URTROY", "ISTID");
            AddIndex(migrator, "URTROY", "OPRSID");
            AddIndex(migrator, "URTROY", "DRM");
            AddIndex(migrator, "URTROY", "START");
            AddIndex(migrator, "URTROY", "SURECDEVAMONAY");
            AddIndex(migrator, "ROTA", "SRC");
        }

        /// <summary>
        /// Index names need to be unique only within a table, so NonClusteredIndex___ROTAID here
        /// does not clash with same-named indexes elsewhere; for example,
        /// NonClusteredIndex___URTREF exists on both URTROY and OPRSHRKT from V152.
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
