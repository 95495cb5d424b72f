/*
 * Changes KULLANICIAYAR.DEGER to NVARCHAR(2000); the ALTER fails if any stored value is longer
 * than that.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V144 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            migrator.ExecuteNonQuery(@"ALTER TABLE KULLANICIAYAR ALTER COLUMN DEGER NVARCHAR(2000)");

            return;
        }
    }
}
