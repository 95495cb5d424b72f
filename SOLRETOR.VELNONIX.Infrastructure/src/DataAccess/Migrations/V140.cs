/*
 * Adds TIP to TARTISOCKETBILGI; because the column is NOT NULL with a default, existing rows are
 * filled with 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V140 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            migrator.ExecuteNonQuery(@"ALTER TABLE TARTISOCKETBILGI ADD TIP smallint NOT NULL DEFAULT 0");

            return;
        }
    }
}
