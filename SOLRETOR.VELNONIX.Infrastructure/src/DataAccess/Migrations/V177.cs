/*
 * Creates OperasyonOperator, a two-column table that pairs operation ids with operator numbers,
 * with no key or defaults.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V177 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("CREATE TABLE OperasyonOperator ( OperasyonId int NOT NULL,OperatorNo int NOT NULL)");
        }
    }
}
