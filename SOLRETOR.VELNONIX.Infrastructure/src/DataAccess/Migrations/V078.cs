/*
 * Creates KULLANICIKONTROL, a pair table of KULLANICIID and KODID without a key, like
 * KULLANICIOZELLIK.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V078 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("CREATE TABLE KULLANICIKONTROL (KULLANICIID int NOT NULL, KODID int NOT NULL)");
		}
	}
}
