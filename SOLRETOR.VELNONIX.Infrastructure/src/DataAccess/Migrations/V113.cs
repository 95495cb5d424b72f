
/*
 * Adds URETIMNO text and a KAPANMADURUM bit to URETIMEMRI_REZERV. The NOT NULL DEFAULT 0 fills
 * existing rows with 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V113 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE URETIMEMRI_REZERV ADD URETIMNO varchar(25)");
            migrator.ExecuteNonQuery("ALTER TABLE URETIMEMRI_REZERV ADD KAPANMADURUM bit NOT NULL DEFAULT 0");
        }
    }
}
