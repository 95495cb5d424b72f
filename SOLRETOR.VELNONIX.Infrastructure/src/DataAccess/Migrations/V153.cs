/*
 * In one batch, adds five nullable MASRAF columns with no defaults, so existing rows read NULL,
 * and creates the MASRAFGRUBU and MasrafMuhasebeHesabi tables, each keyed by an identity Id.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V153 : IDbMigration {
        public void Migrate(IMigrator migrator) {
            // The new tables' columns have no defaults, so every insert must supply all of them
            // except Id.
            migrator.ExecuteNonQuery(@"
    ALTER TABLE MASRAF ADD GRUPID int
    ALTER TABLE MASRAF ADD ACK2 nvarchar(101)
    ALTER TABLE MASRAF ADD MM_YNS_MUH_ID int
    ALTER TABLE MASRAF ADD MM_YNS_MUH_KOD nvarchar(101)
    ALTER TABLE MASRAF ADD MM_YNS_MUH_ACK nvarchar(101)

    CREATE TABLE MASRAFGRUBU (
        Id int NOT NULL IDENTITY(1, 1) PRIMARY KEY,
        Kod nvarchar(25) NOT NULL,
        Aciklama nvarchar(250) NOT NULL,
        Aktif bit NOT NULL
    )

    CREATE TABLE MasrafMuhasebeHesabi (
        Id int NOT NULL IDENTITY(1,1) PRIMARY KEY,
        MasrafId int NOT NULL,
        MuhasebeHesabiId int NOT NULL,
        MuhasebeHesabiKod nvarchar(101) NOT NULL,
        MuhasebeHesabiAciklama nvarchar(101) NOT NULL
    )");
        }
    }
}
