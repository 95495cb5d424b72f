/*
 * Adds an optional varchar(50) MAMULACK column to TARTISONUCKABUL; existing rows get NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V063 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD MAMULACK varchar(50)");
		}
	}
}
