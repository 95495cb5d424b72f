/*
 * Adds two optional DECIMAL(18,5) columns, each holding up to 13 digits before the point and 5
 * after, plus an nvarchar(MAX) EKACK column, to PROSESKALITEFORMALAN.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V050 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE PROSESKALITEFORMALAN ADD BASLANGICDEGER DECIMAL(18,5)");
			migrator.ExecuteNonQuery("ALTER TABLE PROSESKALITEFORMALAN ADD BITISDEGER DECIMAL(18,5)");
			migrator.ExecuteNonQuery("ALTER TABLE PROSESKALITEFORMALAN ADD EKACK NVARCHAR(MAX)");
		}
	}
}
