/*
 * Adds a NOT NULL STATUS smallint to PROSESKALITEFORMKAYDI. Existing rows and inserts that omit it
 * get the default 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V009 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"ALTER TABLE PROSESKALITEFORMKAYDI ADD STATUS smallint NOT NULL DEFAULT 0 WITH VALUES";

            migrator.ExecuteNonQuery(sqlTable);
        }
    }
}
