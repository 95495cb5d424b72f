/*
 * Makes UretimIzlemeNo VARCHAR(21) NOT NULL in URETIM and PL_URETIM, and cuts longer values down
 * first so the alters cannot hit truncation.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V208 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // For example, a 25-character value keeps its first 21 characters. NULL values are not
            // changed, so they would still stop the NOT NULL alter.
            migrator.ExecuteNonQuery(
                @"UPDATE URETIM SET UretimIzlemeNo = LEFT(UretimIzlemeNo, 21) WHERE LEN(UretimIzlemeNo) > 21");
            
            migrator.ExecuteNonQuery(
                @"ALTER TABLE URETIM ALTER COLUMN UretimIzlemeNo VARCHAR(21) NOT NULL");
            
           
            migrator.ExecuteNonQuery(
                @"UPDATE PL_URETIM SET UretimIzlemeNo = LEFT(UretimIzlemeNo, 21) WHERE LEN(UretimIzlemeNo) > 21");
            
            
            migrator.ExecuteNonQuery(
                @"ALTER TABLE PL_URETIM ALTER COLUMN UretimIzlemeNo VARCHAR(21) NOT NULL");
        }
    }
}
