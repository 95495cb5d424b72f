/*
 * Adds an nvarchar(MAX) RENKKODLARI column to OPERASYON and MAKINE, the same type IST's column has
 * after V041.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V042 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE OPERASYON ADD RENKKODLARI nvarchar(MAX)");
			migrator.ExecuteNonQuery("ALTER TABLE MAKINE ADD RENKKODLARI nvarchar(MAX)");
		}



	}
}
