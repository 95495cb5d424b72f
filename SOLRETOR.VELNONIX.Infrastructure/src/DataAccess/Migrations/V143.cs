/*
 * Adds YAZICIAYAR to IST as NOT NULL with default 0, so existing rows read 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V143 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            migrator.ExecuteNonQuery(@"ALTER TABLE IST ADD YAZICIAYAR smallint NOT NULL DEFAULT 0");

            return;
        }
    }
}
