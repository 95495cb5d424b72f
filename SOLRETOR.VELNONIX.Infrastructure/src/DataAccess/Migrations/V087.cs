/*
 * Adds nullable KAYNAK and FISDURUM columns to SERILOTN, then fills every existing row with KAYNAK
 * 1 and FISDURUM 0; rows added later default to NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V087 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE SERILOTN ADD KAYNAK smallint");
			migrator.ExecuteNonQuery("ALTER TABLE SERILOTN ADD FISDURUM bit ");
			migrator.ExecuteNonQuery("UPDATE SERILOTN Set KAYNAK = 1");
			migrator.ExecuteNonQuery("UPDATE SERILOTN Set FISDURUM = 0");
		}
	}
}
