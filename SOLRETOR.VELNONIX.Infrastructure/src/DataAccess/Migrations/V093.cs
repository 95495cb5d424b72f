
/*
 * Adds a nullable PAROLA varchar(50) column to IST; existing rows hold NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V093 : IDbMigration
    {

        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE IST ADD PAROLA varchar(50)");
        }
    }
}
