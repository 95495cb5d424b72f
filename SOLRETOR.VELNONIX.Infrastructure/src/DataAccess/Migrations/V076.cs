/*
 * Adds a nullable int TEKLIFREF column to FATFIS.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V076 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE FATFIS ADD TEKLIFREF int");
		}
	}
}
