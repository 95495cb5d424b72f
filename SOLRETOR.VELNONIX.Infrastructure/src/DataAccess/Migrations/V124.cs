
/*
 * Adds a NOTIFICATION bit defaulting to 0 and a nullable SEENDATE to CHATMESSAGE. SEENDATE is
 * text, nvarchar(50), not datetime.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V124 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE CHATMESSAGE ADD NOTIFICATION bit NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE CHATMESSAGE ADD SEENDATE nvarchar(50)");
        }
    }
}
