/*
 * Creates ISTTARTI, which pairs ISTID with TARTIID without any key, so duplicate pairs are
 * accepted.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V071 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("CREATE TABLE ISTTARTI (ISTID int NOT NULL, TARTIID int NOT NULL)");
		}
	}
}
