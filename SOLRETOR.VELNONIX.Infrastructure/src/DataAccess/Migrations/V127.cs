
/*
 * Adds nullable float columns UINFO1 and UINFO2 to URETIMDETAY and PL_URETIMDETAY, then an SBK bit
 * to those two tables and to RECETEDETAY.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V127 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE URETIMDETAY ADD UINFO1 float");
            migrator.ExecuteNonQuery("ALTER TABLE URETIMDETAY ADD UINFO2 float");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIMDETAY ADD UINFO1 float ");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIMDETAY ADD UINFO2 float ");
            // SBK is NOT NULL DEFAULT 0, so existing rows in all three tables start at 0.
            migrator.ExecuteNonQuery("ALTER TABLE URETIMDETAY ADD SBK bit NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIMDETAY ADD SBK bit NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE RECETEDETAY ADD SBK bit NOT NULL DEFAULT 0");
        }
    }
}
