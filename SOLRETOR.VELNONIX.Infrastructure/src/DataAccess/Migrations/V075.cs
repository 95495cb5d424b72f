/*
 * Adds an optional nvarchar(50) OPRASYONADI column to PROSESKALITEFORMKAYDI; existing rows get
 * NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V075 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE PROSESKALITEFORMKAYDI ADD OPRASYONADI nvarchar(50)");
		}
	}
}
