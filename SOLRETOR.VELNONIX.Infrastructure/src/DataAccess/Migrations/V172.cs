/*
 * Adds a KALITEKONTROLSONUC smallint that defaults to -1 to both URETIM and URTROY. It also makes
 * MAKEPHAREKET.KKONTROL a NOT NULL smallint with a named default of -1.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V172 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE URETIM ADD KALITEKONTROLSONUC smallint NOT NULL DEFAULT -1 ");
            migrator.ExecuteNonQuery("ALTER TABLE URTROY ADD KALITEKONTROLSONUC smallint NOT NULL DEFAULT -1 ");
            migrator.ExecuteNonQuery("ALTER TABLE MAKEPHAREKET ADD CONSTRAINT DF_MAKEPHAREKET_KKONTROL DEFAULT -1 FOR KKONTROL");
            // NULLs are filled with -1 first, because the ALTER COLUMN to NOT NULL below fails
            // while any NULL remains.
            migrator.ExecuteNonQuery("UPDATE MAKEPHAREKET SET KKONTROL = -1 WHERE KKONTROL IS NULL");
            migrator.ExecuteNonQuery("ALTER TABLE MAKEPHAREKET ALTER COLUMN KKONTROL smallint NOT NULL");
        }
    }
}
