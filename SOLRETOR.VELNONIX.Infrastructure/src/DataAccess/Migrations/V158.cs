/*
 * Adds DOVIZTURU, DOVIZKURU and two _DOVIZ cost columns to URETIMFISSATIR, all filled with 0 for
 * existing rows. It also creates MaliyetDagitimUretimMamulMasraf with an identity Id and five NOT
 * NULL columns without defaults, which every insert must supply.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V158 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            migrator.ExecuteNonQuery(@"
    ALTER TABLE URETIMFISSATIR ADD DOVIZTURU smallint NOT NULL DEFAULT 0
    ALTER TABLE URETIMFISSATIR ADD DOVIZKURU float NOT NULL DEFAULT 0
    ALTER TABLE URETIMFISSATIR ADD BIRIMMALIYET_DOVIZ float NOT NULL DEFAULT 0
    ALTER TABLE URETIMFISSATIR ADD TOPLAMMALIYET_DOVIZ float NOT NULL DEFAULT 0

    CREATE TABLE MaliyetDagitimUretimMamulMasraf (
        Id int PRIMARY KEY IDENTITY(1, 1) NOT NULL,
        MaliyetDagitimFisiId int NOT NULL,
        UretimMamulId int NOT NULL,
        MasrafFisSatiriId int NOT NULL,
        MasrafId int NOT NULL,
        Maliyet float NOT NULL
    )");
        }
    }
}
