/*
 * Adds the same nullable MIKTARBAGILACK nvarchar(20) to RECETEROY, and existing rows get ''
 * through WITH VALUES.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V030 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"ALTER TABLE RECETEROY ADD MIKTARBAGILACK nvarchar(20) NULL DEFAULT '' WITH VALUES";
            migrator.ExecuteNonQuery(sqlTable);
        }
    }
}
