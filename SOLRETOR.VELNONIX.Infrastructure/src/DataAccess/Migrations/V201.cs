/*
 * Reshapes SERILOTN. It removes TIP 1 rows that have no usable SLREF, adds typed link columns and
 * fills them from UTREF and TRANSREF, makes SLREF and AMBAR NOT NULL, and then drops three
 * columns.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V201 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {

            // Runs before SLREF is converted, so TIP 1 rows with an empty, zero or NULL SLREF are
            // gone rather than set to 0 below.
            migrator.ExecuteNonQuery(@"
DELETE FROM SERILOTN WHERE TIP = 1 AND (SLREF IS NULL OR LTRIM(RTRIM(SLREF)) IN ('', '0'))");

            migrator.ExecuteNonQuery(@"
ALTER TABLE SERILOTN ADD UretimMamulId int NULL
ALTER TABLE SERILOTN ADD UretimSarfId int NULL
ALTER TABLE SERILOTN ADD SeriLotHareketiId int NOT NULL DEFAULT 0");

            // SeriLotHareketiId is copied from TRANSREF before TRANSREF is zeroed. CONVERT fails
            // on any non-numeric UTREF. Every remaining SLREF must convert to int, and AMBAR must
            // hold no NULLs, or the final alters fail.
            migrator.ExecuteNonQuery(@"
UPDATE SERILOTN SET UretimMamulId = CONVERT(int, UTREF) WHERE TIP = 1
UPDATE SERILOTN SET UretimSarfId = CONVERT(int, UTREF) WHERE TIP IN (2, 3)

UPDATE SERILOTN SET SeriLotHareketiId = TRANSREF WHERE TIP = 1
UPDATE SERILOTN SET TRANSREF = 0, STTRANSREF = 0 WHERE TIP = 1

UPDATE SERILOTN SET SLREF = 0 WHERE SLREF IS NULL OR LEN(LTRIM(RTRIM(SLREF))) = 0

ALTER TABLE SERILOTN ALTER COLUMN SLREF int NOT NULL
ALTER TABLE SERILOTN ALTER COLUMN AMBAR smallint NOT NULL");

            migrator.ExecuteNonQuery(@"
ALTER TABLE SERILOTN DROP COLUMN PURETIMFISREF
ALTER TABLE SERILOTN DROP COLUMN KAYNAK
ALTER TABLE SERILOTN DROP COLUMN FISDURUM");
        }
    }
}
