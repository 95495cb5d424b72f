/*
 * Adds six NOT NULL columns to TARTISONUCKABUL, each defaulting to 0 so existing rows stay valid:
 * four bit flags, the int KOLI and a decimal total.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V168 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD KE1 bit NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD KE2 bit NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD TYBY1 bit NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD TYBY2 bit NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD KOLI int NOT NULL DEFAULT 0");
            // decimal(18, 5) allows 13 digits before the point and 5 after, for example
            // 12345.67891.
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD TOPLAMTARTILANMIKTAR decimal(18, 5) NOT NULL DEFAULT 0");
        }
    }
}
