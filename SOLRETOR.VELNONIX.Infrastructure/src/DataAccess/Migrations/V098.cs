
/*
 * Adds VARIANT_CODE varchar(25) and VARIANT_NAME varchar(51) to URETIMMAMUL, URETIMDETAY,
 * PL_URETIMMAMUL, PL_URETIMDETAY, RECETEMAMUL, RECETEDETAY, TEKLIFMAMUL and TEKLIFDETAY. It also
 * adds a KONTROL smallint to the first four of those tables only. Each statement runs in order
 * through migrator.ExecuteNonQuery.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V098 : IDbMigration
    {

        public void Migrate(IMigrator migrator)
        {
            // VARIANT_CODE and VARIANT_NAME are nullable, so existing rows hold NULL, and they
            // take at most 25 and 51 characters.
            migrator.ExecuteNonQuery("ALTER TABLE URETIMMAMUL ADD VARIANT_CODE varchar(25)");
            migrator.ExecuteNonQuery("ALTER TABLE URETIMMAMUL ADD VARIANT_NAME varchar(51)");
            // NOT NULL needs a value in every existing row, and DEFAULT 0 supplies it, so old rows
            // read 0; WITH VALUES makes no further difference for a NOT NULL column.
            migrator.ExecuteNonQuery("ALTER TABLE URETIMMAMUL ADD KONTROL smallint NOT NULL DEFAULT 0 WITH VALUES");
            migrator.ExecuteNonQuery("ALTER TABLE URETIMDETAY ADD VARIANT_CODE varchar(25)");
            migrator.ExecuteNonQuery("ALTER TABLE URETIMDETAY ADD VARIANT_NAME varchar(51)");
            migrator.ExecuteNonQuery("ALTER TABLE URETIMDETAY ADD KONTROL smallint NOT NULL DEFAULT 0 WITH VALUES");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIMMAMUL ADD VARIANT_CODE varchar(25)");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIMMAMUL ADD VARIANT_NAME varchar(51)");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIMMAMUL ADD KONTROL smallint NOT NULL DEFAULT 0 WITH VALUES");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIMDETAY ADD VARIANT_CODE varchar(25)");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIMDETAY ADD VARIANT_NAME varchar(51)");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIMDETAY ADD KONTROL smallint NOT NULL DEFAULT 0 WITH VALUES");
            // The RECETE and TEKLIF tables get only the two VARIANT columns, so code that reads
            // KONTROL works only on the URETIM and PL_URETIM tables.
            migrator.ExecuteNonQuery("ALTER TABLE RECETEMAMUL ADD VARIANT_CODE varchar(25)");
            migrator.ExecuteNonQuery("ALTER TABLE RECETEMAMUL ADD VARIANT_NAME varchar(51)");
            migrator.ExecuteNonQuery("ALTER TABLE RECETEDETAY ADD VARIANT_CODE varchar(25)");
            migrator.ExecuteNonQuery("ALTER TABLE RECETEDETAY ADD VARIANT_NAME varchar(51)");
            migrator.ExecuteNonQuery("ALTER TABLE TEKLIFMAMUL ADD VARIANT_CODE varchar(25)");
            migrator.ExecuteNonQuery("ALTER TABLE TEKLIFMAMUL ADD VARIANT_NAME varchar(51)");
            migrator.ExecuteNonQuery("ALTER TABLE TEKLIFDETAY ADD VARIANT_CODE varchar(25)");
            migrator.ExecuteNonQuery("ALTER TABLE TEKLIFDETAY ADD VARIANT_NAME varchar(51)");
        }
    }
}
