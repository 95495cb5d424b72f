/*
 * Adds a nullable SiralamaNo to URETIM; the next migration fills it.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V204 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery(@"ALTER TABLE URETIM ADD SiralamaNo INT NULL");

        }
    }
}
