/*
 * Adds a KaliteKontrolSevk flag to OPERASYON, which is false for existing rows.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V186 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE OPERASYON ADD KaliteKontrolSevk bit NOT NULL DEFAULT 0 ");
        }
    }
}
