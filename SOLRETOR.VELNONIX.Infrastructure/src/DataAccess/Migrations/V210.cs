/*
 * Creates OperasyonIstasyon, whose composite primary key makes each operation and station pair
 * unique, so inserting the same pair twice is rejected.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V210 : IDbMigration
    {
        public void Migrate(IMigrator migrator)

        {
            migrator.ExecuteNonQuery(@"CREATE TABLE OperasyonIstasyon (
                                        OperasyonId int NOT NULL,
                                        IstasyonId int NOT NULL,
                                        CONSTRAINT PK_OperasyonIstasyon PRIMARY KEY (OperasyonId, IstasyonId)
                                      )");

        }
    }
}
