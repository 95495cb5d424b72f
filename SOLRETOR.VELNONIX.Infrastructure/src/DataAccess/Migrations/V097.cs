
/*
 * Changes twelve numeric columns of TARTISONUCKABUL to decimal(18, 3), one ALTER COLUMN each, run
 * in order through migrator.ExecuteNonQuery. UINFO1 and UINFO2 are the columns V090 added as
 * decimal(18, 2), so V090 must run before this migration.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V097 : IDbMigration
    {

        public void Migrate(IMigrator migrator)
        {
            // decimal(18, 3) holds at most fifteen digits before the point and three after. A
            // value such as 12.3456 is rounded to 12.346, and an existing value too large for the
            // type makes the statement fail.
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN TARTIM decimal(18, 3)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN D2 decimal(18, 3)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN D3 decimal(18, 3)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN D4 decimal(18, 3)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN SONUC decimal(18, 3)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN TARTIM2 decimal(18, 3)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN D7 decimal(18, 3)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN D8 decimal(18, 3)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN D9 decimal(18, 3)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN SONUC2 decimal(18, 3)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN UINFO1 decimal(18, 3)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN UINFO2 decimal(18, 3)");
        }
    }
}
