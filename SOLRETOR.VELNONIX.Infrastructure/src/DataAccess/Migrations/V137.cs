
/*
 * Widens VARDIYALAR.VARACK to nvarchar(100) and makes OPERATORIZIN.OPRTNO a NOT NULL int, which
 * fails if any row holds NULL there.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V137 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE VARDIYALAR ALTER COLUMN VARACK nvarchar(100)");
            migrator.ExecuteNonQuery("ALTER TABLE OPERATORIZIN ALTER COLUMN OPRTNO int NOT NULL");
        }
    }
}
