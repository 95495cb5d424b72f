
/*
 * Adds a nullable UFSREF int column to PURETIM; existing rows hold NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V095 : IDbMigration
    {

        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE PURETIM ADD UFSREF int");
        }
    }
}
