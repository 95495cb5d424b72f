/*
 * Adds optional nvarchar(MAX) MAMULKODU and OZELLIKSETACK columns to TARTIMAMULTANIM; existing
 * rows get NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V055 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD MAMULKODU nvarchar(MAX)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD OZELLIKSETACK nvarchar(MAX)");
		}
	}
}
