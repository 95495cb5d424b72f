/*
 * Gives four recipe tables a clustered primary key on ID and a nonclustered index on their
 * reference column. Two helpers each build a guarded statement, so anything that already exists is
 * skipped and the migration can run again without error.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V197 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            AddPrimaryKey(migrator, "RECETE", "ID");
            AddIndex(migrator, "RECETE", "FIRMNR");

            AddPrimaryKey(migrator, "RECETEMAMUL", "ID");
            AddIndex(migrator, "RECETEMAMUL", "RREF");

            AddPrimaryKey(migrator, "RECETEDETAY", "ID");
            AddIndex(migrator, "RECETEDETAY", "RREF");

            AddPrimaryKey(migrator, "RECETEROY", "ID");
            AddIndex(migrator, "RECETEROY", "RECETEREF");
        }

        /// <summary>
        /// Skips the table if it already has any key constraint, primary or unique, even one on
        /// another column. Otherwise it names the key PK_&lt;table&gt;_&lt;column&gt;, for example
        /// PK_RECETE_ID. The names are pasted into the SQL text, so they must be plain identifiers.
        /// </summary>
        private void AddPrimaryKey(IMigrator migrator, string tableName, string columnName)
        {
            var sql = $@"
    IF NOT EXISTS (SELECT * FROM sys.key_constraints WHERE parent_object_id = OBJECT_ID('dbo.{tableName}'))
    BEGIN
        ALTER TABLE dbo.{tableName} ADD CONSTRAINT PK_{tableName}_{columnName} PRIMARY KEY CLUSTERED ({columnName})
    END";
            migrator.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Creates the index only when no index on the table already covers columnName. The name
        /// uses the column alone, so RECETEMAMUL and RECETEDETAY both get NonClusteredIndex___RREF;
        /// this works because index names need only be unique within one table.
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
            migrator.ExecuteNonQuery(sql);
        }
    }
}
