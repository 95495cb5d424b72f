/*
 * Creates IsEmriMakineTakim, which pairs a work order machine id with a tool id under an identity
 * Id.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V203 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery(@"
CREATE TABLE IsEmriMakineTakim (
    Id int IDENTITY(1, 1) NOT NULL,
    IsEmriMakineId int NOT NULL,
    TakimId int NOT NULL
)");

        }
    }
}
