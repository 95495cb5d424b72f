/*
 * Runs one batch of two alters that set FATFIS.CKOD to varchar(17) and UNVAN to varchar(201).
 * Either fails if an existing value is longer.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V194 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery(@"ALTER TABLE FATFIS ALTER COLUMN CKOD varchar(17)ALTER TABLE FATFIS ALTER COLUMN UNVAN varchar(201)");
        }
    }
}
