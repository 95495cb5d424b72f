/*
 * Adds TYPENO to REPORTDESIGN, MASRAF_CARPAN to four detail tables, and MIKTAR and BIRIMFIYAT to
 * MASRAF, each as its own statement.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V149 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            migrator.ExecuteNonQuery(@"ALTER TABLE REPORTDESIGN ADD TYPENO int NOT NULL DEFAULT 0");
            // MASRAF_CARPAN defaults to 1 rather than 0, so every existing row in these four
            // tables is filled with 1, as is MASRAF.MIKTAR below.
            migrator.ExecuteNonQuery(@"ALTER TABLE URETIMDETAY ADD MASRAF_CARPAN float NOT NULL DEFAULT 1");
            migrator.ExecuteNonQuery(@"ALTER TABLE RECETEDETAY ADD MASRAF_CARPAN float NOT NULL DEFAULT 1");
            migrator.ExecuteNonQuery(@"ALTER TABLE TEKLIFDETAY ADD MASRAF_CARPAN float NOT NULL DEFAULT 1");
            migrator.ExecuteNonQuery(@"ALTER TABLE PL_URETIMDETAY ADD MASRAF_CARPAN float NOT NULL DEFAULT 1");
            migrator.ExecuteNonQuery(@"ALTER TABLE MASRAF ADD MIKTAR float NOT NULL DEFAULT 1");
            migrator.ExecuteNonQuery(@"ALTER TABLE MASRAF ADD BIRIMFIYAT float NOT NULL DEFAULT 0");

            return;
        }
    }
}
