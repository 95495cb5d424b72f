/*
 * Adds a nullable smallint KALITEKONTROL column to URETIM; V081 later sets existing rows to 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V079 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE URETIM ADD KALITEKONTROL smallint");
		}
	}
}
