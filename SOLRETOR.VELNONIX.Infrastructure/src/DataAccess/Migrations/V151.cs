/*
 * Adds RECETEPATLAT to RECETE, setting existing rows to 1, and adds an unlimited-length text EXACK
 * to URTROY that defaults to ''.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V151 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            migrator.ExecuteNonQuery(@"ALTER TABLE RECETE ADD RECETEPATLAT bit NOT NULL DEFAULT 1 ");
            migrator.ExecuteNonQuery(@"ALTER TABLE URTROY ADD EXACK VARCHAR(MAX) NOT NULL DEFAULT ''");
        }
    }
}
