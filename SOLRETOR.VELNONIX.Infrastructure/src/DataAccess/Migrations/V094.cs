
/*
 * Adds a nullable DURUM bit to TARTISONUCKABUL; existing rows hold NULL, neither 0 nor 1.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V094 : IDbMigration
    {

        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD DURUM bit");
        }
    }
}
