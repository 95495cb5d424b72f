/*
 * Adds a nullable HRKTOZELKOD nvarchar(50) to URETIM, and WITH VALUES gives existing rows ''.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V032 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"ALTER TABLE URETIM ADD HRKTOZELKOD nvarchar(50) NULL DEFAULT '' WITH VALUES";
            migrator.ExecuteNonQuery(sqlTable);
        }
    }
}
