
/*
 * Adds a NOT NULL UBT bit to OPERASYON defaulting to 0, matching ROTA.UBT from V128.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V130 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE OPERASYON ADD UBT bit NOT NULL DEFAULT 0");
        }
    }
}
