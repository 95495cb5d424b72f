using SOLRETOR.VELNONIX.Infrastructure.DataAccess.Repositories;
using SOLRETOR.VELNONIX.ApplicationCore.EntityOwners;
using SOLRETOR.VELNONIX.ApplicationCore.Entities;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Util;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V085 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			// Nullable; existing rows receive NULL.
			migrator.ExecuteNonQuery("ALTER TABLE PL_URETIM ADD KALITEKONTROL smallint");
		}
	}
}
