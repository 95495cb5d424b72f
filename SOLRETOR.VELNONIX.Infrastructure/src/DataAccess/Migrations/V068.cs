/*
 * Adds nullable float UINFO1 and UINFO2 columns to PURETIM, as V067 does for URETIMMAMUL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V068 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE PURETIM ADD UINFO1 float");
			migrator.ExecuteNonQuery("ALTER TABLE PURETIM ADD UINFO2 float");
		}
	}
}
