

/*
 * Gives PL_URETIM, PL_URETIMMAMUL and PL_URETIMDETAY the same nullable columns, types and lengths
 * that V089 adds to URETIM, URETIMMAMUL and URETIMDETAY, plus UINFO1 and UINFO2 on PL_URETIMMAMUL,
 * running each statement in order through migrator.ExecuteNonQuery.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V091 : IDbMigration
    {

        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIM ADD IHRACATVARMI bit");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIM ADD IHRACATACK varchar(50)");
            // float is approximate binary floating point, unlike the decimal UINFO columns on
            // TARTISONUCKABUL.
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIMMAMUL ADD UINFO1 float");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIMMAMUL ADD UINFO2 float");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIMMAMUL ADD LOGOHAREKETOZELKOD varchar(17)");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIMMAMUL ADD LOGOHAREKETOZELKOD2 varchar(41)");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIMDETAY ADD LOGOHAREKETOZELKOD varchar(17)");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIMDETAY ADD LOGOHAREKETOZELKOD2 varchar(41)");
        }
    }
}
