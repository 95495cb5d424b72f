/*
 * Adds a nullable MIKTARBAGILACK nvarchar(20) to URTROY, and WITH VALUES gives existing rows ''.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V029 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"ALTER TABLE URTROY ADD MIKTARBAGILACK nvarchar(20) NULL DEFAULT '' WITH VALUES";
            migrator.ExecuteNonQuery(sqlTable);
        }
    }
}
