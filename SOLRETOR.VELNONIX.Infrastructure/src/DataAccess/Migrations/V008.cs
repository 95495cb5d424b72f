/*
 * Adds a nullable TARIFID int column to ROY, leaving existing rows NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V008 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"ALTER TABLE ROY ADD TARIFID int NULL";

            migrator.ExecuteNonQuery(sqlTable);
        }
    }
}
