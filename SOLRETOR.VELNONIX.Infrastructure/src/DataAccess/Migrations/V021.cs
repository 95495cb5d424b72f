/*
 * Adds a nullable MAMULSARFHESAP int with default 0 to URETIM and then RECETE. WITH VALUES writes
 * 0 into existing rows rather than NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V021 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"ALTER TABLE URETIM ADD MAMULSARFHESAP int DEFAULT 0 WITH VALUES";
            migrator.ExecuteNonQuery(sqlTable);

            sqlTable = @"ALTER TABLE RECETE ADD MAMULSARFHESAP int DEFAULT 0 WITH VALUES";
            migrator.ExecuteNonQuery(sqlTable);
        }
    }
}
