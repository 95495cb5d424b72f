/*
 * Adds a nullable int TEKLIFHAMMADDEREF column to AYAR; existing rows get NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V069 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE AYAR ADD TEKLIFHAMMADDEREF int");
        }
    }
}
