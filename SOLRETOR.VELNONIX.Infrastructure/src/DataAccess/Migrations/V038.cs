/*
 * Runs two batches of ALTER COLUMN statements that set new nvarchar lengths on columns of
 * PL_URETIMDETAY and PL_URETIMMAMUL. Each batch is a single ExecuteNonQuery call, so its
 * statements reach the server together as one text.
 */
using ClosedXML.Excel;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V038 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			// KOD is limited to 50 characters, BIRIM to 20, AMBAR to 100, and ACK, EXACK, ACK2 and
			// ACK3 to 1000. SQL Server rejects a shorter length if stored values exceed it.
			migrator.ExecuteNonQuery(@"ALTER TABLE PL_URETIMDETAY ALTER COLUMN KOD nvarchar(50)
                                       ALTER TABLE PL_URETIMDETAY ALTER COLUMN ACK nvarchar(1000)
                                       ALTER TABLE PL_URETIMDETAY ALTER COLUMN BIRIM nvarchar(20)
                                       ALTER TABLE PL_URETIMDETAY ALTER COLUMN AMBAR nvarchar(100)
                                       ALTER TABLE PL_URETIMDETAY ALTER COLUMN EXACK nvarchar(1000)
                                       ALTER TABLE PL_URETIMDETAY ALTER COLUMN ACK2 nvarchar(1000)
                                       ALTER TABLE PL_URETIMDETAY ALTER COLUMN ACK3 nvarchar(1000)");

			// MBIRIM gets 15 characters here, while BIRIM in the detail table gets 20, so a value
			// that fits one column may not fit the other.
			migrator.ExecuteNonQuery(@"ALTER TABLE PL_URETIMMAMUL ALTER COLUMN MKOD nvarchar(50)
                                       ALTER TABLE PL_URETIMMAMUL ALTER COLUMN MACK nvarchar(1000)
                                       ALTER TABLE PL_URETIMMAMUL ALTER COLUMN MBIRIM nvarchar(15)
                                       ALTER TABLE PL_URETIMMAMUL ALTER COLUMN ISTKOD nvarchar(50)
                                       ALTER TABLE PL_URETIMMAMUL ALTER COLUMN AMBAR nvarchar(100)
                                       ALTER TABLE PL_URETIMMAMUL ALTER COLUMN MACK2 nvarchar(1000)
                                       ALTER TABLE PL_URETIMMAMUL ALTER COLUMN MACK3 nvarchar(1000)
                                       ALTER TABLE PL_URETIMMAMUL ALTER COLUMN EXACK nvarchar(1000)");
		}
	}
}
