/*
 * Drops RECETE_TUR, added in V160, from URETIM, TEKLIF and PL_URETIM. Each table gets its own
 * batch that looks up the column's default constraint, drops it through exec and then drops the
 * column. Unlike V160 there is no ELSE branch, so a table whose default is missing or named
 * differently keeps its column and raises no error.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V162 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            // The pattern DF__URETIM__RECETE_T__% expects the generated default name with the
            // column part shortened to RECETE_T. @CONSTNAME starts as '', so a missing constraint
            // fails the LIKE and nothing runs.
            migrator.ExecuteNonQuery(@"DECLARE @CONSTNAME varchar(MAX) = ''
                                       SELECT @CONSTNAME = default_constraints.name 
                                       FROM sys.all_columns
                                       INNER JOIN sys.tables ON all_columns.object_id = tables.object_id
                                       INNER JOIN sys.schemas ON tables.schema_id = schemas.schema_id
                                       INNER JOIN sys.default_constraints ON all_columns.default_object_id = default_constraints.object_id
                                       WHERE schemas.name = 'dbo' AND tables.name = 'URETIM' AND all_columns.name = 'RECETE_TUR'
                                        IF @CONSTNAME LIKE 'DF__URETIM__RECETE_T__%'
	                                     BEGIN
		                                    exec('ALTER TABLE URETIM DROP CONSTRAINT ' + @CONSTNAME)
		                                    exec('ALTER TABLE URETIM DROP COLUMN RECETE_TUR')
		                                 END");
            // Same lookup for TEKLIF. Running it again is harmless, because once the column is
            // gone no default is found and the LIKE fails.
            migrator.ExecuteNonQuery(@"DECLARE @CONSTNAME varchar(MAX) = ''
                                       SELECT @CONSTNAME = default_constraints.name 
                                       FROM sys.all_columns
                                       INNER JOIN sys.tables ON all_columns.object_id = tables.object_id
                                       INNER JOIN sys.schemas ON tables.schema_id = schemas.schema_id
                                       INNER JOIN sys.default_constraints ON all_columns.default_object_id = default_constraints.object_id
                                       WHERE schemas.name = 'dbo' AND tables.name = 'TEKLIF' AND all_columns.name = 'RECETE_TUR'
                                        IF @CONSTNAME LIKE 'DF__TEKLIF__RECETE_T__%'
	                                     BEGIN
		                                    exec('ALTER TABLE TEKLIF DROP CONSTRAINT ' + @CONSTNAME)
		                                    exec('ALTER TABLE TEKLIF DROP COLUMN RECETE_TUR')
		                                 END");
            // For PL_URETIM the expected name shortens the column part further, to RECET, so this
            // pattern differs from the other two.
            migrator.ExecuteNonQuery(@"DECLARE @CONSTNAME varchar(MAX) = ''
                                       SELECT @CONSTNAME = default_constraints.name 
                                       FROM sys.all_columns
                                       INNER JOIN sys.tables ON all_columns.object_id = tables.object_id
                                       INNER JOIN sys.schemas ON tables.schema_id = schemas.schema_id
                                       INNER JOIN sys.default_constraints ON all_columns.default_object_id = default_constraints.object_id
                                       WHERE schemas.name = 'dbo' AND tables.name = 'PL_URETIM' AND all_columns.name = 'RECETE_TUR'
                                        IF @CONSTNAME LIKE 'DF__PL_URETIM__RECET__%'
	                                     BEGIN
		                                    exec('ALTER TABLE PL_URETIM DROP CONSTRAINT ' + @CONSTNAME)
		                                    exec('ALTER TABLE PL_URETIM DROP COLUMN RECETE_TUR')
		                                 END");
        }
    }
}
