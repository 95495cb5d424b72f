/*
 * Writes the database name reported by the migrator into DOSYAVT on RECETE, TEKLIF and URETIM,
 * only where DOSYAVT is NULL or empty.
 */
using System;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V006 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // Doubling quotes keeps the name inside the SQL literal, so O'X becomes O''X. A null
            // name is written as an empty string.
            var veritabani = (migrator.VELNONIXVeritabani ?? string.Empty).Replace("'", "''");
            migrator.ExecuteNonQuery("UPDATE RECETE SET DOSYAVT = '" + veritabani + "' WHERE DOSYAVT IS NULL OR DOSYAVT = ''");
            migrator.ExecuteNonQuery("UPDATE TEKLIF SET DOSYAVT = '" + veritabani + "' WHERE DOSYAVT IS NULL OR DOSYAVT = ''");
            migrator.ExecuteNonQuery("UPDATE URETIM SET DOSYAVT = '" + veritabani + "' WHERE DOSYAVT IS NULL OR DOSYAVT = ''");
        }
    }
}
