/*
 * Adds a nullable PRJKOD nvarchar(50) to RSTSIPARIS, and existing rows receive '' through WITH
 * VALUES.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V031 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"ALTER TABLE RSTSIPARIS ADD PRJKOD nvarchar(50) NULL DEFAULT '' WITH VALUES";
            migrator.ExecuteNonQuery(sqlTable);
        }
    }
}
