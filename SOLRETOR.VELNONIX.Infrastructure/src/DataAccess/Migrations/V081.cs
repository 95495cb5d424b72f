/*
 * Sets KALITEKONTROL to 0 on every current URETIM and OPERASYON row; rows inserted afterwards
 * still default to NULL.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V081 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("UPDATE URETIM SET KALITEKONTROL = 0");
			migrator.ExecuteNonQuery("UPDATE OPERASYON SET KALITEKONTROL = 0");
		}
	}
}
