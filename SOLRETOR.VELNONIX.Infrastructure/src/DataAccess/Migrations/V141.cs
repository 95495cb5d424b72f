/*
 * Adds a DEFAULTREPORT flag to REPORTDESIGN, filling existing rows with 0, and creates the
 * two-column REPORTMAMUL table, which has no key or index.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V141 : IDbMigration {

        public void Migrate(IMigrator migrator) {

            migrator.ExecuteNonQuery(@"ALTER TABLE REPORTDESIGN ADD DEFAULTREPORT smallint NOT NULL DEFAULT 0");

            migrator.ExecuteNonQuery(@"CREATE TABLE REPORTMAMUL (REPORTID int NOT NULL, MAMULID int NOT NULL)");

            return;
        }
    }
}
