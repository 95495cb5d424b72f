/*
 * Adds an optional varchar(30) LOGOHIZMETKOD column to MASRAF; existing rows get NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V048 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE MASRAF ADD LOGOHIZMETKOD varchar(30)");
		}
	}
}
