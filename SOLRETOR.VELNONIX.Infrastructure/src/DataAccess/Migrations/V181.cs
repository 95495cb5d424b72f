/*
 * Makes sure a migration-history table with one seeded row exists in this database and in every
 * database listed in DOSYAVT.VT that the server has. The table is created and seeded only when
 * missing, so a rerun leaves existing tables and their rows untouched.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V181 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // For each listed name found in sys.databases, builds a batch that switches to it with
            // USE and runs the check there. Doubled quotes become single quotes inside the dynamic
            // string. Names that are not on the server are skipped.
            migrator.ExecuteNonQuery(@"
            DECLARE @DBName NVARCHAR(255)
            DECLARE @SQL NVARCHAR(MAX)
            DECLARE db_cursor CURSOR FOR SELECT VT FROM DOSYAVT

            OPEN db_cursor
            FETCH NEXT FROM db_cursor INTO @DBName

            WHILE @@FETCH_STATUS = 0
			BEGIN
				IF EXISTS (
					SELECT 1 
					FROM sys.databases 
					WHERE name = @DBName)
				BEGIN
					SET @SQL = 'USE[' + @DBName + '];
							    IF NOT EXISTS(
							              SELECT 1 FROM INFORMATION_SCHEMA.TABLES
							              WHERE TABLE_NAME = ''__EFMigrationsHistory'' AND TABLE_SCHEMA = ''dbo'')
							    BEGIN
							     CREATE TABLE dbo.__EFMigrationsHistory(
															        MigrationId nvarchar(150) NOT NULL PRIMARY KEY,
															        ProductVersion nvarchar(32) NOT NULL);
							     INSERT INTO dbo.__EFMigrationsHistory(MigrationId, ProductVersion)
															VALUES(''20240925115241_InitialMigration'', ''3.1.32'');
							    END
							   '
					EXEC sp_executesql @SQL
				END
				FETCH NEXT FROM db_cursor INTO @DBName
			END
            CLOSE db_cursor
            DEALLOCATE db_cursor");

            // Runs the same check and seed in the current database.
            migrator.ExecuteNonQuery(@"
            IF NOT EXISTS (
                SELECT 1 
                FROM INFORMATION_SCHEMA.TABLES 
                WHERE TABLE_NAME = '__EFMigrationsHistory' AND TABLE_SCHEMA = 'dbo'
            )
            BEGIN
                CREATE TABLE dbo.__EFMigrationsHistory (
                                                        MigrationId nvarchar(150) NOT NULL PRIMARY KEY,
                                                        ProductVersion nvarchar(32) NOT NULL);

                INSERT INTO dbo.__EFMigrationsHistory (MigrationId, ProductVersion)
                                               VALUES ('20240925115241_InitialMigration', '3.1.32');
            END");
        }
    }
}
