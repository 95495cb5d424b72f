/*
 * Adds a nullable MIKTARBAGILDURUM int to OPERASYON. The '0' default becomes 0 in existing rows.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V028 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"ALTER TABLE OPERASYON ADD MIKTARBAGILDURUM int NULL DEFAULT '0' WITH VALUES";
            migrator.ExecuteNonQuery(sqlTable);
        }
    }
}
