/*
 * Adds SIPSATIRREF to the YM_URETIM table created in V145, filling existing rows with 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V147 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            migrator.ExecuteNonQuery(@"ALTER TABLE YM_URETIM ADD SIPSATIRREF int NOT NULL DEFAULT 0");

            return;
        }
    }
}
