/*
 * Adds a nullable TARIFID int to RECETEROY and URTROY in one batch, and existing rows get NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V007 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"
ALTER TABLE RECETEROY ADD TARIFID int NULL
ALTER TABLE URTROY ADD TARIFID int NULL";

            migrator.ExecuteNonQuery(sqlTable);
        }
    }
}
