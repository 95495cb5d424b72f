/*
 * Adds a nullable ANAURETIMNO varchar(25) to URETIM, and WITH VALUES sets existing rows to ''.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V026 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"ALTER TABLE URETIM ADD ANAURETIMNO [varchar](25) NULL DEFAULT '' WITH VALUES";
            migrator.ExecuteNonQuery(sqlTable);
        }
    }
}
