
/*
 * Adds a NOT NULL FISNO int defaulting to 0 to MAKEPHAREKET, METALEP and PROSESKALITEFORMKAYDI, so
 * every existing row in the three tables starts at 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V122 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE MAKEPHAREKET ADD FISNO int NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE METALEP ADD FISNO int NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE PROSESKALITEFORMKAYDI ADD FISNO int NOT NULL DEFAULT 0");
        }
    }
}
