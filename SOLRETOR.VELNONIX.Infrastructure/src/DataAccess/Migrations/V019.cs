/*
 * Adds a NOT NULL DETLREF int to TALEPSIPTAKIP, filling existing rows and inserts that omit it
 * with 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V019 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"ALTER TABLE TALEPSIPTAKIP ADD DETLREF int NOT NULL DEFAULT 0 WITH VALUES";
            migrator.ExecuteNonQuery(sqlTable);
        }
    }
}
