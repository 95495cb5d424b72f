
/*
 * Adds a nullable URETIMDETAYREF int to URETIMEMRI_REZERV, next to the URETIMREF column from V109.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V119 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE URETIMEMRI_REZERV ADD URETIMDETAYREF int");
        }
    }
}
