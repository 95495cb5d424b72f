
/*
 * Adds a nullable PRJACK varchar(101) column to RSTSIPARIS; existing rows hold NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V104 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE RSTSIPARIS ADD PRJACK varchar(101)");

        }
    }
}
