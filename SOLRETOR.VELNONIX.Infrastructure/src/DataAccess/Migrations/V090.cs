
/*
 * Adds eighteen nullable columns to TARTISONUCKABUL, one ALTER TABLE per column, run in order
 * through migrator.ExecuteNonQuery; existing rows get NULL in every new column. V097 later alters
 * UINFO1 and UINFO2, so this migration must run before it, or those statements find no column to
 * change.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V090 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD MAMULID int");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD BOLUM nvarchar(50)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD TARTIOPERATOR nvarchar(50)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD TARTIOPERATORNO int");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD VARDIYA nvarchar(50)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD MAKINE nvarchar(50)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD TARTIBILGILERI nvarchar(50)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD OPRASYONACK nvarchar(50)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD ISTASYONACK nvarchar(50)");
            // decimal(18, 2) keeps two decimal places, so 1.2345 is stored as 1.23 until V097
            // widens the scale to three.
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD UINFO1 decimal(18, 2)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD UINFO2 decimal(18, 2)");
            // LOT_TARIHI, TARTIMTARIHI, TARTIMSAATI and SONTUKETIMTARIHI are nvarchar(50) text, so
            // the database compares and sorts them character by character rather than as dates or
            // times.
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD LOT_TARIHI nvarchar(50)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD GROUPNO nvarchar(50)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD TARTIMTARIHI nvarchar(50)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD TARTIMSAATI nvarchar(50)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD SONTUKETIMTARIHI nvarchar(50)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD TARTIACIKLAMA1 nvarchar(50)");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD TARTIACIKLAMA2 nvarchar(50)");
        }
    }
}
