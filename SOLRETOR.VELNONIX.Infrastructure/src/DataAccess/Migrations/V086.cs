/*
 * Sets UINFO1 and UINFO2 to 1, stored as text, on TARTIMAMULTANIM. The second statement updates
 * every row, including those the first already matched.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V086 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("UPDATE TARTIMAMULTANIM SET UINFO1 = 1, UINFO2 = 1 WHERE MAMULID = 0 AND MAMULKODU = 0");
			migrator.ExecuteNonQuery("UPDATE TARTIMAMULTANIM SET UINFO1 = 1, UINFO2 = 1");

		}
	}
}
