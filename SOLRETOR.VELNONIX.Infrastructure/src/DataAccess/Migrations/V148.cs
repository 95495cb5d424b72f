/*
 * Adds three Yansitma columns to MALIYETKART and drops the same-named ones from
 * GiderKartiMuhasebeHesabi without copying any values.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V148 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            // The drops need no constraint removal, since V146 gave those columns no defaults.
            var query = @"
    ALTER TABLE MALIYETKART ADD
        YansitmaMuhasebeHesabiId int,
        YansitmaMuhasebeHesabiKodu nvarchar(101) NOT NULL DEFAULT '',
        YansitmaMuhasebeHesabiAciklama nvarchar(101) NOT NULL DEFAULT ''

    ALTER TABLE GiderKartiMuhasebeHesabi DROP COLUMN
        YansitmaMuhasebeHesabiId,
        YansitmaMuhasebeHesabiKodu,
        YansitmaMuhasebeHesabiAciklama
    ";
            migrator.ExecuteNonQuery(query);
        }
    }
}
