
/*
 * Adds a NOT NULL URTROYID int to OPRSHRKT, and existing rows are filled with 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V125 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE OPRSHRKT ADD URTROYID int NOT NULL DEFAULT 0");
        }
    }
}
