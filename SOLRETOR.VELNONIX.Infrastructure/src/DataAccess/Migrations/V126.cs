
/*
 * Widens IST.OPRTLST to VARCHAR(MAX), which removes any fixed length limit on the stored text.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V126 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE IST ALTER COLUMN OPRTLST VARCHAR(MAX)");
        }
    }
}
