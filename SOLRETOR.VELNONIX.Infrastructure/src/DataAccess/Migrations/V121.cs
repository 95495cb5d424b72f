
/*
 * Adds SEVKTUR with default 0 to PURETIM, and an RTZ bit to URETIMMAMUL, RECETEMAMUL and
 * PL_URETIMMAMUL. RTZ defaults to 1, so existing rows start with it set.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V121 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE PURETIM ADD SEVKTUR smallint NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE URETIMMAMUL ADD RTZ bit NOT NULL DEFAULT 1");
            migrator.ExecuteNonQuery("ALTER TABLE RECETEMAMUL ADD RTZ bit NOT NULL DEFAULT 1");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIMMAMUL ADD RTZ bit NOT NULL DEFAULT 1");
        }
    }
}
