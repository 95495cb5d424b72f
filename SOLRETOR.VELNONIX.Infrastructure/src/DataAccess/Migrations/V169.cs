/*
 * Adds a Durum smallint to URTROYMAKINE, and every existing row gets the default 3.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V169 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE URTROYMAKINE ADD Durum smallint NOT NULL DEFAULT 3");
        }
    }
}
