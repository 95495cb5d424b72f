/*
 * Adds the nullable bit DEGISTIR_KAYDET_ZORLA to URETIM. Without WITH VALUES, existing rows stay
 * NULL, and only new inserts that omit the column get 0.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V045 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE URETIM ADD DEGISTIR_KAYDET_ZORLA bit DEFAULT 0");
        }
    }
}
