/*
 * Adds the required bit TEKLIFFIYATMALIYETLENDIRME to AYAR, with WITH VALUES writing 0 into
 * existing rows.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V070 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE AYAR ADD TEKLIFFIYATMALIYETLENDIRME bit NOT NULL DEFAULT 0 WITH VALUES");
        }
    }
}
