/*
 * Adds optional varchar(50) RENKKOD and YETKI columns and an int ARGB column to OZELLIK; existing
 * rows get NULL in all three.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V059 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE OZELLIK ADD RENKKOD varchar(50)");
			migrator.ExecuteNonQuery("ALTER TABLE OZELLIK ADD YETKI varchar(50)");
			migrator.ExecuteNonQuery("ALTER TABLE OZELLIK ADD ARGB int ");
		}
	}
}
