/*
 * Adds DOSYAVT to PROSESKALITEFORMKAYDI and fills every row with migrator.VELNONIXVeritabani.
 */
using System;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V161 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            migrator.ExecuteNonQuery(@"ALTER TABLE PROSESKALITEFORMKAYDI ADD DOSYAVT nvarchar(50) NOT NULL DEFAULT ''");
            // A null value becomes '', and each quote is doubled so the value stays inside the
            // literal; for example, a'b is sent as 'a''b'.
            migrator.ExecuteNonQuery(@"UPDATE PROSESKALITEFORMKAYDI SET DOSYAVT = '" + (migrator.VELNONIXVeritabani ?? "").Replace("'", "''") + "'");
            return;
        }
    }
}
