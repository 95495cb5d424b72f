/*
 * Migrate runs no statement, so this step leaves the database unchanged.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V051 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
		}
	}
}
