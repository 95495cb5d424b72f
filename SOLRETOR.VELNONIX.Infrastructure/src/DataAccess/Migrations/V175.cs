/*
 * Adds a FIRMANO smallint to TARTIMAMULTANIM, and existing rows get 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V175 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD FIRMANO smallint NOT NULL DEFAULT 0");
        }
    }
}
