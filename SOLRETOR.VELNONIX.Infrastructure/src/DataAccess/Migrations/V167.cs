/*
 * Adds three columns that default to 0, so existing rows get 0: a bit flag on TARTIMAMULTANIM and
 * a MAMULSARFHESAPSEC smallint on both URETIM and RECETE.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V167 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD DEGISEBILIRAYAR bit NOT NULL DEFAULT 0");

            migrator.ExecuteNonQuery("ALTER TABLE URETIM ADD MAMULSARFHESAPSEC smallint NOT NULL DEFAULT 0");

            migrator.ExecuteNonQuery("ALTER TABLE RECETE ADD MAMULSARFHESAPSEC smallint NOT NULL DEFAULT 0");
        }
    }
}
