/*
 * Renames the TARTIOZELLIK rows with SIRALAMA 1 and 6, seeded by V057, to the ACK values TARTIM
 * and TARTIM2.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V084 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("UPDATE TARTIOZELLIK Set ACK ='TARTIM' WHERE SIRALAMA = 1");
			migrator.ExecuteNonQuery("UPDATE TARTIOZELLIK Set ACK ='TARTIM2' WHERE SIRALAMA = 6 ");
		}
	}
}
