/*
 * Adds MASRAFTIP to MASRAF and MASRAFREF to OPERATOR, both NOT NULL with default 0, so existing
 * rows get 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V154 : IDbMigration {
        public void Migrate(IMigrator migrator) {
            migrator.ExecuteNonQuery(@"ALTER TABLE MASRAF ADD MASRAFTIP smallint NOT NULL DEFAULT 0");

            migrator.ExecuteNonQuery(@"ALTER TABLE OPERATOR ADD MASRAFREF int NOT NULL DEFAULT 0");

        }
    }
}
