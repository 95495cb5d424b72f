/*
 * Adds the required bit YAZDIRMA to OZELLIK; WITH VALUES sets existing rows to 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V066 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE OZELLIK ADD YAZDIRMA bit NOT NULL DEFAULT 0 WITH VALUES");
		}
	}
}
