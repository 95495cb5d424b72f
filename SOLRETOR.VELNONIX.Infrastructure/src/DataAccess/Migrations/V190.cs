/*
 * Adds a period number to URETIM and PL_URETIM, and a firm number plus a period number to LFREF,
 * all defaulting to 0, then fills them in. URETIM gets its period from the period table in the
 * database named by migrator.LOGOVeritabani. PL_URETIM and LFREF then copy values from their
 * linked URETIM row, so the three updates must run in this order.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V190 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            //* FirmaNo,DonemNo alanları eklenecek

            migrator.ExecuteNonQuery("ALTER TABLE URETIM ADD DonemNo smallint NOT NULL DEFAULT 0 ");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIM ADD DonemNo smallint NOT NULL DEFAULT 0 ");
            migrator.ExecuteNonQuery("ALTER TABLE LFREF ADD FirmaNo smallint NOT NULL DEFAULT 0,DonemNo smallint NOT NULL DEFAULT 0");

            // Each URETIM row takes the NR of the L_CAPIPERIOD row with the same FIRMNR whose
            // BEGDATE to ENDDATE range contains TARIH. The database name is joined into the SQL
            // text as it stands, so it must be a valid identifier.
            migrator.ExecuteNonQuery(@"UPDATE U SET U.DonemNo=ISNULL(DONEM.NR,0) FROM URETIM U LEFT JOIN " + migrator.LOGOVeritabani + @".dbo.L_CAPIPERIOD DONEM ON DONEM.FIRMNR=U.FIRMNR WHERE U.TARIH BETWEEN DONEM.BEGDATE AND DONEM.ENDDATE");
            // Rows with no matching URETIM row keep 0 through ISNULL.
            migrator.ExecuteNonQuery(@"UPDATE PU SET PU.DonemNo = ISNULL(U.DonemNo,0) FROM PL_URETIM PU LEFT JOIN URETIM U ON U.ID = PU.URETIM_REF");
            migrator.ExecuteNonQuery(@"UPDATE LF SET LF.FirmaNo=ISNULL(U.FIRMNR,0),LF.DonemNo=ISNULL(U.DonemNo,0) FROM LFREF LF LEFT JOIN URETIM U ON U.ID = LF.UREF");
        }
    }
}
