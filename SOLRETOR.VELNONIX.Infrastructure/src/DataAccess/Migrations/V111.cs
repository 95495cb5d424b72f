
/*
 * Adds a nullable datetime TTARIH column to the METALEP table created in V110.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V111 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE METALEP ADD TTARIH datetime");
        }
    }
}
