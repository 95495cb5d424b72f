
/*
 * Adds URTROYID and OPRSID to PROSESKALITEFORMKAYDI and attaches named defaults of 0 to
 * MAKOREKIPID and TUR from V116.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V135 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE PROSESKALITEFORMKAYDI ADD URTROYID int NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE PROSESKALITEFORMKAYDI ADD OPRSID int NOT NULL DEFAULT 0");
            // A DEFAULT constraint only applies to later inserts that leave the column out, so
            // existing NULLs in MAKOREKIPID and TUR stay NULL.
            migrator.ExecuteNonQuery("ALTER TABLE PROSESKALITEFORMKAYDI ADD CONSTRAINT DF_PROSESKAL_DEFAULT_MAKOREKIPID DEFAULT 0 FOR MAKOREKIPID");
            migrator.ExecuteNonQuery("ALTER TABLE PROSESKALITEFORMKAYDI ADD CONSTRAINT DF_PROSESKAL_DEFAULT_TUR DEFAULT 0 FOR TUR");
        }
    }
}
