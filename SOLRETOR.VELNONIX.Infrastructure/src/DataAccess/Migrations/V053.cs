/*
 * Drops TUR from TARTIOZSET, so later inserts into that table list no TUR.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V053 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE TARTIOZSET DROP COLUMN TUR");
		}
	}
}
