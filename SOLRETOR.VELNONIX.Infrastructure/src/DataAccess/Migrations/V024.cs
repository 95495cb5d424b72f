/*
 * Adds a nullable MUSSIPNO varchar(50) to TEKLIF, and WITH VALUES gives existing rows ''.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V024 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"ALTER TABLE TEKLIF ADD MUSSIPNO [varchar](50) NULL DEFAULT '' WITH VALUES";
            migrator.ExecuteNonQuery(sqlTable);
        }
    }
}
