/*
 * Adds one column each to URTROY, PURETIM and OPRSHRKT; each is NOT NULL with default 0, so
 * existing rows get 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V142 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            migrator.ExecuteNonQuery(@"ALTER TABLE URTROY ADD REVIZEREF int NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery(@"ALTER TABLE PURETIM ADD RETTUR smallint NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery(@"ALTER TABLE OPRSHRKT ADD ISLEMTUR smallint NOT NULL DEFAULT 0");

            return;
        }
    }
}
