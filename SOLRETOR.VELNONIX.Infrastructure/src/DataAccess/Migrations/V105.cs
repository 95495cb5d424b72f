
/*
 * Adds SURECDEVAMONAY to URTROY; NOT NULL with DEFAULT 0 sets every existing row to 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V105 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE URTROY ADD SURECDEVAMONAY smallint NOT NULL DEFAULT 0");

        }
    }
}
