/*
 * Creates the HAREKETOZELKOD and TARIF tables in one batch and adds new nullable columns to
 * several existing tables.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V005 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // HAREKETOZELKODID goes on RECETEDETAY, TEKLIFDETAY and URETIMDETAY. A TARIF
            // nvarchar(4000) column, the same width as TARIF.ICERIK, goes on five tables. Existing
            // rows get NULL in all of these columns, and no foreign keys are declared.
            var sqlText = @"
CREATE TABLE HAREKETOZELKOD (
    ID int PRIMARY KEY IDENTITY(1, 1) NOT NULL,
    KOD nvarchar(50) NOT NULL,
    ACK nvarchar(100) NOT NULL,
    AKTIF bit NOT NULL
)

ALTER TABLE RECETEDETAY ADD HAREKETOZELKODID int NULL
ALTER TABLE TEKLIFDETAY ADD HAREKETOZELKODID int NULL
ALTER TABLE URETIMDETAY ADD HAREKETOZELKODID int NULL

CREATE TABLE TARIF (
    ID int PRIMARY KEY IDENTITY(1, 1) NOT NULL,
    TUR smallint NOT NULL,
    KOD nvarchar(50) NOT NULL,
    ACK nvarchar(100) NOT NULL,
    ICERIK nvarchar(4000) NOT NULL,
    AKTIF bit NOT NULL
)

ALTER TABLE RECETE ADD TARIF nvarchar(4000) NULL
ALTER TABLE TEKLIF ADD TARIF nvarchar(4000) NULL
ALTER TABLE URETIM ADD TARIF nvarchar(4000) NULL
ALTER TABLE RECETEROY ADD TARIF nvarchar(4000) NULL
ALTER TABLE URTROY ADD TARIF nvarchar(4000) NULL
";

            migrator.ExecuteNonQuery(sqlText);
        }
    }
}
