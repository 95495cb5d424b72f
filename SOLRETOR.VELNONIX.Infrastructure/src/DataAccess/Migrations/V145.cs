/*
 * Creates YM_URETIM, keyed by an identity ID starting at 1, with int columns YM_UREF and UST_UREF
 * and a float MIKTAR, each of which defaults to 0 when an insert omits it.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V145 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            migrator.ExecuteNonQuery(@"CREATE TABLE YM_URETIM (
                                           ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
                                           YM_UREF int NOT NULL DEFAULT 0,
                                           UST_UREF int NOT NULL DEFAULT 0,
                                           MIKTAR float NOT NULL DEFAULT 0
                                       )");

            return;
        }
    }
}
