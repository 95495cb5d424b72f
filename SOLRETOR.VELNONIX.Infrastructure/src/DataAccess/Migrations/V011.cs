/*
 * Adds a nullable URETIMTURU int to URETIM, and V035 later sets its NULLs to 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V011 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlText = @"ALTER TABLE URETIM ADD URETIMTURU int";

            migrator.ExecuteNonQuery(sqlText);
        }
    }
}
