/*
 * Adds a TartimNo text column to TARTISONUCKABUL, and existing rows get an empty string.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V184 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD TartimNo nvarchar(25) NOT NULL DEFAULT ''");
        }
    }
}
