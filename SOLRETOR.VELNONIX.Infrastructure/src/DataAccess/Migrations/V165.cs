/*
 * Drops the NO column from MAKINEGRUP, MAKINETUR and TAKIM; each drop fails if a constraint or
 * index still uses that column.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V165 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            migrator.ExecuteNonQuery("ALTER TABLE MAKINEGRUP DROP COLUMN NO");
            migrator.ExecuteNonQuery("ALTER TABLE MAKINETUR DROP COLUMN NO");
            migrator.ExecuteNonQuery("ALTER TABLE TAKIM DROP COLUMN NO");
        }
    }
}
