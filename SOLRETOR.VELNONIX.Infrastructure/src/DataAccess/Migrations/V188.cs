/*
 * Adds SonTuketimTarihi to PURETIM, and existing rows get the time the ALTER runs through
 * GETDATE().
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V188 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE PURETIM ADD SonTuketimTarihi datetime NOT NULL DEFAULT GETDATE()");
        }
    }
}
