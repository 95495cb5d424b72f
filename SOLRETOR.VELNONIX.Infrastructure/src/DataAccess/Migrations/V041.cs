/*
 * Changes IST.RENKKODLARI to nvarchar(MAX), so stored bigint values become their digit text.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V041 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE IST ALTER COLUMN RENKKODLARI nvarchar(MAX)");
		}
	}
}
