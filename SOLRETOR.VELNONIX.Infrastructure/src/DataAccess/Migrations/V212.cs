/*
 * Sets SeriLotHareketiId to 2000000000 on SERILOTN rows that still hold 0 and meet one of two
 * conditions. Rows that already have a nonzero value are left alone.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V212 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // Rows with no URETIMFISREF whose URETIM row has LFIS = 1.
            migrator.ExecuteNonQuery(@"
UPDATE SERILOTN
SET SeriLotHareketiId = 2000000000
FROM SERILOTN
LEFT JOIN URETIM ON URETIM.ID = SERILOTN.UREF
WHERE URETIM.LFIS = 1 AND SERILOTN.URETIMFISREF IS NULL AND SERILOTN.SeriLotHareketiId = 0");

            // Rows whose linked URETIMFIS has an LFREF greater than 0.
            migrator.ExecuteNonQuery(@"
UPDATE SERILOTN
SET SeriLotHareketiId = 2000000000
FROM SERILOTN
INNER JOIN URETIMFIS ON URETIMFIS.ID = SERILOTN.URETIMFISREF
WHERE SERILOTN.SeriLotHareketiId = 0 AND URETIMFIS.LFREF > 0");
        }
    }
}
