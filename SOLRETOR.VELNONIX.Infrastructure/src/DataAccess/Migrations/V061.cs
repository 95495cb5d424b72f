/*
 * Creates KULLANICITEKLIF, a pair table without a key shaped like KULLANICIOZELLIK, and adds an
 * optional varchar(50) YETKI column to TEKLIF.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V061 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("CREATE TABLE KULLANICITEKLIF (KULLANICIID int NOT NULL, KODID int NOT NULL)");
			migrator.ExecuteNonQuery("ALTER TABLE TEKLIF ADD YETKI varchar(50)");
		}
	}
}
