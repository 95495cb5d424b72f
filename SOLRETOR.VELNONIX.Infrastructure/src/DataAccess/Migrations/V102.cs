
/*
 * Adds a nullable PARTNEROPRTAD varchar(100) column to URTROY; existing rows hold NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V102 : IDbMigration
    {

        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE URTROY ADD PARTNEROPRTAD varchar(100)");


        }
    }
}
