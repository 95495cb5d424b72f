/*
 * Adds PAKETICERIK.Kullanimda; the default of 1 marks every existing row as in use.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V198 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery(@"ALTER TABLE PAKETICERIK ADD Kullanimda bit NOT NULL DEFAULT 1");

        }
    }
}
