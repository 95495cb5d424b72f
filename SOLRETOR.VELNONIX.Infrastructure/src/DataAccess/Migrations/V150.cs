/*
 * Adds FISTARIH to URETIMFIS as text defaulting to ''; V155 later drops that default and converts
 * the column to datetime.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V150 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            migrator.ExecuteNonQuery(@"ALTER TABLE URETIMFIS ADD FISTARIH nvarchar(50) NOT NULL DEFAULT ''");

            return;
        }
    }
}
