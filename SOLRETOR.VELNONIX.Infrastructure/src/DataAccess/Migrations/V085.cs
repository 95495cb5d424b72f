/*
 * Adds a nullable smallint KALITEKONTROL column to PL_URETIM, as V079 and V080 did for URETIM and
 * OPERASYON.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V085 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE PL_URETIM ADD KALITEKONTROL smallint");
		}
	}
}
