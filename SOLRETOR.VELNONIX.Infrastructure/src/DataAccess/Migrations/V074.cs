/*
 * Adds UINFO1 and UINFO2 to TARTIMAMULTANIM as nvarchar(50) text, unlike the float columns V067
 * added to URETIMMAMUL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V074 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD UINFO1 nvarchar(50)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD UINFO2 nvarchar(50)");
		}
	}
}
