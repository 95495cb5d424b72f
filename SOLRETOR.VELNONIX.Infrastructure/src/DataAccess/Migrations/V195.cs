/*
 * Adds an integer CalismaAlani to KULLANICI; existing users get 0 from the default.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V195 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery(@"ALTER TABLE KULLANICI ADD CalismaAlani int NOT NULL DEFAULT 0");
        }
    }
}
