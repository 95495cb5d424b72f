/*
 * Sets UretimIzlemeNo to VARCHAR(21) NOT NULL in URETIM and PL_URETIM. Each alter fails if an
 * existing value is NULL or longer than 21 characters.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V207 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery(@"ALTER TABLE URETIM ALTER COLUMN UretimIzlemeNo VARCHAR(21) NOT NULL");
            migrator.ExecuteNonQuery(@"ALTER TABLE PL_URETIM ALTER COLUMN UretimIzlemeNo VARCHAR(21) NOT NULL");
        }
    }
}
