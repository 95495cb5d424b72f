
/*
 * Adds PARTNERVM and PARTNERNO to URTROY; NOT NULL with DEFAULT 0 gives existing rows a PARTNERVM
 * of 0, while PARTNERNO stays NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V101 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE URTROY ADD PARTNERVM smallint NOT NULL DEFAULT 0 ");
            migrator.ExecuteNonQuery("ALTER TABLE URTROY ADD PARTNERNO int ");

        }
    }
}
