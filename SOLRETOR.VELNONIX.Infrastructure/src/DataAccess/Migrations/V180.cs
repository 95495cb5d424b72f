/*
 * Tightens TARTISONUCKABUL in stages. It drops every default constraint on the table and reshapes
 * text dates and long descriptions. It then turns most columns into NOT NULL columns of fixed
 * types through helpers that fill NULLs before altering. Last, it adds six columns and creates
 * TartiKoli. Defaults must be gone before ALTER COLUMN can retype a column bound to one, and text
 * must be in a convertible shape before the datetime changes.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V180 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // Finds each default constraint name on dbo.TARTISONUCKABUL through the catalog views
            // and drops it with dynamic SQL, because DROP CONSTRAINT needs the literal name. This
            // also drops the defaults added in V168 and V170.
            migrator.ExecuteNonQuery(@"
DECLARE @name NVARCHAR(100)
DECLARE @getname CURSOR

SET @getname = CURSOR FOR
SELECT default_constraints.name 
FROM sys.all_columns
INNER JOIN sys.tables ON all_columns.object_id = tables.object_id
INNER JOIN sys.schemas ON tables.schema_id = schemas.schema_id
INNER JOIN sys.default_constraints ON all_columns.default_object_id = default_constraints.object_id
WHERE schemas.name = 'dbo' AND tables.name = 'TARTISONUCKABUL'

OPEN @getname
FETCH NEXT
FROM @getname INTO @name
WHILE @@FETCH_STATUS = 0
BEGIN
    exec('ALTER TABLE TARTISONUCKABUL DROP CONSTRAINT ' + @name)

    FETCH NEXT
    FROM @getname INTO @name
END

CLOSE @getname
DEALLOCATE @getname");

            // Cuts MAMULACK to 60 characters so the later change to nvarchar(60) does not fail on
            // truncation.
            migrator.ExecuteNonQuery("UPDATE TARTISONUCKABUL SET MAMULACK = SUBSTRING(MAMULACK, 1, 60) WHERE LEN(MAMULACK) > 60");
            // Pads seven-character lot dates with a leading zero, so 1032024 becomes 01032024 and
            // the fixed substrings below find the day, month and year.
            migrator.ExecuteNonQuery("UPDATE TARTISONUCKABUL SET LOT_TARIHI = '0' + LOT_TARIHI WHERE LEN(LOT_TARIHI) = 7");
            // Reorders DDMMYYYY into YYYYMMDD, so 01032024 becomes 20240301. The order of
            // these two steps matters.
            migrator.ExecuteNonQuery("UPDATE TARTISONUCKABUL SET LOT_TARIHI = SUBSTRING(LOT_TARIHI, 5, 4) + SUBSTRING(LOT_TARIHI, 3, 2) + SUBSTRING(LOT_TARIHI, 1, 2) WHERE LOT_TARIHI IS NOT NULL");
            // Style 104 parses dd.mm.yyyy and style 112 writes yyyymmdd. The result can then
            // convert to datetime when the column type changes below. A value that does not parse
            // stops the migration.
            migrator.ExecuteNonQuery("UPDATE TARTISONUCKABUL SET TARTIMTARIHI = CONVERT(nvarchar(15), CONVERT(datetime, TARTIMTARIHI, 104), 112)");
            migrator.ExecuteNonQuery("UPDATE TARTISONUCKABUL SET SONTUKETIMTARIHI = CONVERT(nvarchar(15), CONVERT(datetime, SONTUKETIMTARIHI, 104), 112)");
            
            // Each helper call first replaces NULLs with a neutral value and then alters the
            // column to NOT NULL; the ALTER would fail if any NULL remained.
            NotNullInt(migrator, "TARTISONUCKABUL", "URETIMID");
            NotNullInt(migrator, "TARTISONUCKABUL", "ISTASYON");
            NotNullInt(migrator, "TARTISONUCKABUL", "OPRASYON");
            NotNullInt(migrator, "TARTISONUCKABUL", "KULLANICI");

            NotNullDouble(migrator, "TARTISONUCKABUL", "TARTIM");
            NotNullDouble(migrator, "TARTISONUCKABUL", "D2");
            NotNullDouble(migrator, "TARTISONUCKABUL", "D3");
            NotNullDouble(migrator, "TARTISONUCKABUL", "D4");
            NotNullDouble(migrator, "TARTISONUCKABUL", "SONUC");
            NotNullDouble(migrator, "TARTISONUCKABUL", "TARTIM2");
            NotNullDouble(migrator, "TARTISONUCKABUL", "D7");
            NotNullDouble(migrator, "TARTISONUCKABUL", "D8");
            NotNullDouble(migrator, "TARTISONUCKABUL", "D9");
            NotNullDouble(migrator, "TARTISONUCKABUL", "SONUC2");

            // The length given becomes the nvarchar size, and existing text longer than that makes
            // the ALTER fail, which is why MAMULACK was cut to 60 above.
            NotNullString(migrator, "TARTISONUCKABUL", "MAMULKOD", 25);
            NotNullString(migrator, "TARTISONUCKABUL", "MAMULACK", 60);
            NotNullInt(migrator, "TARTISONUCKABUL", "MAMULID");
            NotNullString(migrator, "TARTISONUCKABUL", "BOLUM", 50);
            NotNullString(migrator, "TARTISONUCKABUL", "TARTIOPERATOR", 50);
            NotNullString(migrator, "TARTISONUCKABUL", "VARDIYA", 200);
            NotNullString(migrator, "TARTISONUCKABUL", "MAKINE", 100);
            NotNullString(migrator, "TARTISONUCKABUL", "TARTIBILGILERI", 100);
            NotNullString(migrator, "TARTISONUCKABUL", "OPRASYONACK", 100);
            NotNullString(migrator, "TARTISONUCKABUL", "ISTASYONACK", 100);

            NotNullDouble(migrator, "TARTISONUCKABUL", "UINFO1");
            NotNullDouble(migrator, "TARTISONUCKABUL", "UINFO2");

            // LOT_TARIHI now holds unseparated yyyymmdd text, which SQL Server reads as a datetime
            // under any language setting.
            NotNullDateTime(migrator, "TARTISONUCKABUL", "LOT_TARIHI");

            NotNullString(migrator, "TARTISONUCKABUL", "GROUPNO", 100);

            // Style 112 above kept only the date, so converted TARTIMTARIHI values hold midnight
            // while the time stays as text in TARTIMSAATI.
            NotNullDateTime(migrator, "TARTISONUCKABUL", "TARTIMTARIHI");
            NotNullString(migrator, "TARTISONUCKABUL", "TARTIMSAATI", 25);

            NotNullDateTime(migrator, "TARTISONUCKABUL", "SONTUKETIMTARIHI");

            NotNullString(migrator, "TARTISONUCKABUL", "TARTIACIKLAMA1", 100);
            NotNullString(migrator, "TARTISONUCKABUL", "TARTIACIKLAMA2", 100);

            NotNullBoolean(migrator, "TARTISONUCKABUL", "DURUM");
            NotNullDouble(migrator, "TARTISONUCKABUL", "TOPLAMTARTILANMIKTAR");

            // These new columns get DEFAULT constraints again and keep them, because they are
            // added after the drop loop above.
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD IsEmriId int NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD UretimMamulId int NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD Koli2Id int NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD Koli2Adet int NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD Koli2Agirlik float NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD TekrarKontrolNo nvarchar(100) NOT NULL DEFAULT ''");

            // TartiKoli declares no defaults, so inserts must supply every column except the
            // identity Id and the nullable AnaKoliId.
            migrator.ExecuteNonQuery(@"
                CREATE TABLE TartiKoli
                (
                    Id int PRIMARY KEY IDENTITY(1, 1) NOT NULL,
                    Tur smallint NOT NULL,
                    AnaKoliId int NULL,
                    Adet int NOT NULL,
                    Agirlik float NOT NULL,
                    TekrarKontrolNo nvarchar(100) NOT NULL,
                    KullaniciId int NOT NULL,
                    Tarih datetime NOT NULL
                )
            ");
        }

        /// <summary>
        /// Replaces NULL with an empty string, then retypes the column as NOT NULL nvarchar of the
        /// given length. The table and column names go into the SQL text unquoted.
        /// </summary>
        private void NotNullString(IMigrator migrator, string table, string column, int length)
        {
            migrator.ExecuteNonQuery($"UPDATE {table} SET {column} = '' WHERE {column} IS NULL");
            migrator.ExecuteNonQuery($"ALTER TABLE {table} ALTER COLUMN {column} nvarchar({length}) NOT NULL");
        }

        /// <summary>
        /// Fills NULLs with 0 before the column becomes bit NOT NULL.
        /// </summary>
        private void NotNullBoolean(IMigrator migrator, string table, string column)
        {
            migrator.ExecuteNonQuery($"UPDATE {table} SET {column} = 0 WHERE {column} IS NULL");
            migrator.ExecuteNonQuery($"ALTER TABLE {table} ALTER COLUMN {column} bit NOT NULL");
        }

        /// <summary>
        /// Fills NULLs with 0, then retypes the column as int NOT NULL.
        /// </summary>
        private void NotNullInt(IMigrator migrator, string table, string column)
        {
            migrator.ExecuteNonQuery($"UPDATE {table} SET {column} = 0 WHERE {column} IS NULL");
            migrator.ExecuteNonQuery($"ALTER TABLE {table} ALTER COLUMN {column} int NOT NULL");
        }
        /// <summary>
        /// Works like NotNullInt, but the target type is float.
        /// </summary>
        private void NotNullDouble(IMigrator migrator, string table, string column)
        {
            migrator.ExecuteNonQuery($"UPDATE {table} SET {column} = 0 WHERE {column} IS NULL");
            migrator.ExecuteNonQuery($"ALTER TABLE {table} ALTER COLUMN {column} float NOT NULL");
        }

        /// <summary>
        /// NULL cells get the fixed date from the UPDATE before the column becomes datetime NOT
        /// NULL.
        /// </summary>
        private void NotNullDateTime(IMigrator migrator, string table, string column)
        {
            migrator.ExecuteNonQuery($"UPDATE {table} SET {column} = '2000-01-01' WHERE {column} IS NULL");
            migrator.ExecuteNonQuery($"ALTER TABLE {table} ALTER COLUMN {column} datetime NOT NULL");
        }
    }
}
