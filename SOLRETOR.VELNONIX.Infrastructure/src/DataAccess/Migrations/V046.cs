/*
 * Adds a required smallint SIRANO to RECETEDETAY, TEKLIFDETAY and URETIMDETAY. WITH VALUES writes
 * 0 into existing rows, which NOT NULL needs on a table that already has rows.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V046 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE RECETEDETAY ADD SIRANO smallint NOT NULL DEFAULT 0 WITH VALUES");
			migrator.ExecuteNonQuery("ALTER TABLE TEKLIFDETAY ADD SIRANO smallint NOT NULL DEFAULT 0 WITH VALUES");
			migrator.ExecuteNonQuery("ALTER TABLE URETIMDETAY ADD SIRANO smallint NOT NULL DEFAULT 0 WITH VALUES");
		}
	}
}
