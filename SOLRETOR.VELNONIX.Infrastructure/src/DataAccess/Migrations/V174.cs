/*
 * Adds UretimdenGirisCikisEsitlikDurum to URETIM. It gives PL_URETIM the three columns URETIM has
 * from this step, V167 and V172, with the same defaults: MAMULSARFHESAPSEC 0, KALITEKONTROLSONUC
 * -1, UretimdenGirisCikisEsitlikDurum 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V174 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE URETIM ADD UretimdenGirisCikisEsitlikDurum smallint NOT NULL DEFAULT 0 ");

            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIM ADD MAMULSARFHESAPSEC smallint NOT NULL DEFAULT 0 ");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIM ADD KALITEKONTROLSONUC smallint NOT NULL DEFAULT -1 ");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIM ADD UretimdenGirisCikisEsitlikDurum smallint NOT NULL DEFAULT 0 ");
        }
    }
}
