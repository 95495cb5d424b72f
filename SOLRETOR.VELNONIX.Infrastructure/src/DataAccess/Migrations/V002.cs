/*
 * Adds two nullable nvarchar(MAX) columns, IST and OPRS, to REPORTDESIGN, and existing rows get
 * NULL in both.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V002 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE REPORTDESIGN ADD IST nvarchar(MAX) NULL");
            migrator.ExecuteNonQuery("ALTER TABLE REPORTDESIGN ADD OPRS nvarchar(MAX) NULL");
        }
    }
}
