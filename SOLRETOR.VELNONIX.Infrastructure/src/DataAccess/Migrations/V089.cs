
/*
 * Adds nullable columns to URETIM, URETIMMAMUL and URETIMDETAY, so existing rows hold NULL in
 * each, then renames one TARTIOZSET description; Migrate sends every statement, in listed order,
 * through migrator.ExecuteNonQuery.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V089 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE URETIM ADD IHRACATVARMI bit");
            migrator.ExecuteNonQuery("ALTER TABLE URETIM ADD IHRACATACK varchar(50)");
            migrator.ExecuteNonQuery("ALTER TABLE URETIMMAMUL ADD LOGOHAREKETOZELKOD varchar(17)");
            migrator.ExecuteNonQuery("ALTER TABLE URETIMMAMUL ADD LOGOHAREKETOZELKOD2 varchar(41)");
            migrator.ExecuteNonQuery("ALTER TABLE URETIMDETAY ADD LOGOHAREKETOZELKOD varchar(17)");
            migrator.ExecuteNonQuery("ALTER TABLE URETIMDETAY ADD LOGOHAREKETOZELKOD2 varchar(41)");
            // Only rows whose ACK equals the old text change, so running this again matches no
            // row.
            migrator.ExecuteNonQuery("UPDATE TARTIOZSET SET ACK = 'Tartı Temel Özellik Seti' WHERE ACK = 'Temel Özellik Seti'");
        }
    }
}
