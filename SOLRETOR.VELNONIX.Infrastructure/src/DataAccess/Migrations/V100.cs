
/*
 * Adds a nullable TARTIID int to TARTISONUCKABUL; existing rows hold NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V100 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD TARTIID int");
        }
    }
}
