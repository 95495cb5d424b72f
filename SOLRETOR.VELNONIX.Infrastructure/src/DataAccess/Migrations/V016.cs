/*
 * Adds a NOT NULL smallint NO to FILTRE, with existing rows and inserts that omit it set to 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V016 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"ALTER TABLE FILTRE ADD NO smallint NOT NULL DEFAULT 0 WITH VALUES";
            migrator.ExecuteNonQuery(sqlTable);
        }
    }
}
