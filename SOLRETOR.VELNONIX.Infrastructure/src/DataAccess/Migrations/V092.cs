
/*
 * Adds VarSevkMik to AYAR; WITH VALUES fills existing rows with 0.00 instead of NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V092 : IDbMigration
    {

        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE AYAR ADD VarSevkMik decimal(18, 2) DEFAULT 0.00 WITH VALUES");
        }
    }
}
