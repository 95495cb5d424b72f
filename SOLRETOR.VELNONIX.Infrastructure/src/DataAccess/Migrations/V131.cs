
/*
 * Adds an RTZ bit to OPERASYON that defaults to 1, like the RTZ columns added in V121.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V131 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE OPERASYON ADD RTZ bit NOT NULL DEFAULT 1");
        }
    }
}
