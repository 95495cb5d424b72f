/*
 * Adds a nullable int ARGB column to IST, MAKINE and OPERASYON, the same int form that ToArgb
 * produces in V039.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V043 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE IST ADD ARGB int");
			migrator.ExecuteNonQuery("ALTER TABLE MAKINE ADD ARGB int");
			migrator.ExecuteNonQuery("ALTER TABLE OPERASYON ADD ARGB int");
		}



	}
}
