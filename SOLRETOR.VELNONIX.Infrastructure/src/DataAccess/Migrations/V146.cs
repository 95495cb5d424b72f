/*
 * Sends one batch that creates the GiderKartiMuhasebeHesabi and GiderFisiDetayMuhasebeFisSatiri
 * tables and adds columns to MALIYETFISI and MALIYETDAGITIMFISDETAY. V148 later drops the three
 * Yansitma columns of GiderKartiMuhasebeHesabi, so this must run before it.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V146 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            // New NOT NULL columns fill existing rows from their defaults, for example ORAN
            // becomes 100 and PROJEKODU becomes ''; TARIH is nullable with no default, so existing
            // rows get NULL.
            var query = @"
    CREATE TABLE GiderKartiMuhasebeHesabi (
        Id int NOT NULL IDENTITY(1,1) PRIMARY KEY,
        GiderKartiId int NOT NULL,
        MuhasebeHesabiId int NOT NULL,
        MuhasebeHesabiKodu nvarchar(101) NOT NULL,
        MuhasebeHesabiAciklama nvarchar(101) NOT NULL,
        YansitmaMuhasebeHesabiId int NOT NULL,
        YansitmaMuhasebeHesabiKodu nvarchar(101) NOT NULL,
        YansitmaMuhasebeHesabiAciklama nvarchar(101) NOT NULL
    )

    CREATE TABLE GiderFisiDetayMuhasebeFisSatiri (
        Id int NOT NULL IDENTITY(1,1) PRIMARY KEY,
        GiderFisiDetayId int NOT NULL,
        MuhasebeFisiId int NOT NULL,
        FisNo nvarchar(33) NOT NULL,
        MuhasebeFisiSatirId int NOT NULL,
        MuhasebeHesabiId int NOT NULL,
        MuhasebeHesabiKodu nvarchar(101) NOT NULL,
        Tutar float NOT NULL
    )

    ALTER TABLE MALIYETFISI ADD
        PROJEKODU nvarchar(101) NOT NULL DEFAULT '',
        YANSITMAHESABINAMUHFISOLUSTUR bit NOT NULL DEFAULT 0

    ALTER TABLE MALIYETDAGITIMFISDETAY
        ADD TARIH datetime NULL,
            PROJEKODU nvarchar(101) NOT NULL DEFAULT '',
            FISTUTARI float NOT NULL DEFAULT 0,
            ORAN float NOT NULL DEFAULT 100
    ";
            migrator.ExecuteNonQuery(query);
        }
    }
}
