
/*
 * Changes METALEP.BELGENO from the int declared in V110 to nvarchar(25), so existing numbers are
 * converted to text.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V112 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE METALEP ALTER COLUMN BELGENO nvarchar(25)");
        }
    }
}
