
/*
 * Adds a nullable PARTNERGROUPNO int column to URTROY; existing rows hold NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V103 : IDbMigration
    {

        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE URTROY ADD PARTNERGROUPNO int");


        }
    }
}
