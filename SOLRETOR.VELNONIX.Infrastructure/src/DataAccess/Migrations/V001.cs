/*
 * Changes the OPRTLST column of URTROY and OPRSHRKT to nullable nvarchar(MAX), so it has no length
 * limit and may be NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V001 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE URTROY ALTER COLUMN OPRTLST nvarchar(MAX) NULL");
            migrator.ExecuteNonQuery("ALTER TABLE OPRSHRKT ALTER COLUMN OPRTLST nvarchar(MAX) NULL");
        }
    }
}
