/*
 * Adds an optional varchar(2000) ACIKLAMA column to TEKLIFAYAR; existing rows get NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V047 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE TEKLIFAYAR ADD ACIKLAMA varchar(2000)");
		}
	}
}
