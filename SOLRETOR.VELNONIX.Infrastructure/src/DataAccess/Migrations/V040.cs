/*
 * Adds a nullable bigint RENKKODLARI column to IST; V041 later changes its type.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V040 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE IST ADD RENKKODLARI bigint NULL");
		}
	}
}
