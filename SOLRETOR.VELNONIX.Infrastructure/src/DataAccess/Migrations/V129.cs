
/*
 * Adds a NOT NULL UBTID int to TARTISONUCKABUL and fills existing rows with 0, as PURETIM.UBTID
 * does in V128.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V129 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD UBTID int NOT NULL DEFAULT 0");
        }
    }
}
