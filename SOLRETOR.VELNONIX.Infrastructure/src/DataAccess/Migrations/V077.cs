/*
 * Adds an optional nvarchar(50) YETKI column to PROSESKALITEFORM; existing rows get NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V077 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE PROSESKALITEFORM ADD YETKI nvarchar(50)");
		}
	}
}
