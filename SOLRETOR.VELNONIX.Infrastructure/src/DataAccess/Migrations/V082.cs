/*
 * Adds an optional varchar(150) EKACK column to RECETEMAMUL and RECETEDETAY, with the same type
 * and length in both.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V082 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE RECETEMAMUL ADD EKACK varchar(150)");
			migrator.ExecuteNonQuery("ALTER TABLE RECETEDETAY ADD EKACK varchar(150)");
		}
	}
}
