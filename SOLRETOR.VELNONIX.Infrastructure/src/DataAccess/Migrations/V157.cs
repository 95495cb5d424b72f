/*
 * Adds five columns to MALIYETFISI in one batch; LFREF is nullable, so existing rows get NULL
 * rather than its 0 default, which applies only to later inserts.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V157 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            migrator.ExecuteNonQuery(@"
    ALTER TABLE MALIYETFISI ADD MUHFISISLENDI bit NOT NULL DEFAULT 0
    ALTER TABLE MALIYETFISI ADD LFREF int NULL DEFAULT 0
    ALTER TABLE MALIYETFISI ADD LFNO nvarchar(33) NOT NULL DEFAULT ''
    ALTER TABLE MALIYETFISI ADD ISYERINO smallint NOT NULL DEFAULT 0
    ALTER TABLE MALIYETFISI ADD ISYERI nvarchar(61) NOT NULL DEFAULT ''
    ");
        }
    }
}
