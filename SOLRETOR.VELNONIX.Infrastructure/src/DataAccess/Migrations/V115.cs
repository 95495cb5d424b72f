
/*
 * Adds a nullable URTALINDI bit to MAKEPHAREKET, so existing rows get NULL rather than 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V115 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE MAKEPHAREKET ADD URTALINDI bit");
        }
    }
}
