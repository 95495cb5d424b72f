/*
 * Adds a KKFORMID text column to OPERASYON, and existing rows get an empty string instead of NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V171 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE OPERASYON ADD KKFORMID varchar(200) NOT NULL DEFAULT ''");
        }
    }
}
