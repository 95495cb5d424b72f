/*
 * Migrate runs no statement, so applying this step changes nothing.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V072 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			
		}
	}
}
