/*
 * Adds a nullable MUSSIPNO varchar(50) to URETIM, and existing rows receive '' through WITH
 * VALUES.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V025 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"ALTER TABLE URETIM ADD MUSSIPNO [varchar](50) NULL DEFAULT '' WITH VALUES";
            migrator.ExecuteNonQuery(sqlTable);
        }
    }
}
