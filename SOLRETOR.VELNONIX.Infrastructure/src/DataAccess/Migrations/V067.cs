/*
 * Adds nullable float UINFO1 and UINFO2 columns to URETIMMAMUL; V068 adds the same pair to
 * PURETIM.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V067 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE URETIMMAMUL ADD UINFO1 float");
			migrator.ExecuteNonQuery("ALTER TABLE URETIMMAMUL ADD UINFO2 float");
		}
	}
}
