
/*
 * Renames the MAKINETURLAR link table from V133 to MAKINETURLER with sp_rename.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V136 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("EXEC sp_rename 'MAKINETURLAR', 'MAKINETURLER'");
        }
    }
}
