/*
 * Adds an optional smallint TOY column to TEKLIFAYAR.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V065 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE TEKLIFAYAR ADD TOY smallint");
		}
	}
}
