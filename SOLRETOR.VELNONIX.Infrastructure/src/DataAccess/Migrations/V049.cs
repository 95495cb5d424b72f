/*
 * Sets SERILOTN.ACK to nvarchar(101); the change is rejected if stored values are longer.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V049 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE SERILOTN ALTER COLUMN ACK nvarchar(101)");
		}
	}
}
