/*
 * Creates VARDIYALAROPRT, VARDIYALAR and VAROPHAR in one batch and adds columns to VARDIYAIST,
 * URETIM and URTROY.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V010 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // VARACK, ISLEMSAAT, ACK and ACK2 are fixed-length nchar, so stored text is padded
            // with spaces to full width. Adding an identity ID to VARDIYAIST numbers the existing
            // rows from 1. TUR and ISLEMTIPI start as int, and V013 later turns them into
            // NVARCHAR(20).
            var sqlText = @"
CREATE TABLE VARDIYALAROPRT (
    ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
    GUNNO int NOT NULL,
    OPRTNO int NOT NULL,
    VARDIYANO int NOT NULL
)

CREATE TABLE VARDIYALAR (
    ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
    VARACK  nchar(50) NOT NULL,
    VARTARIHIBASLA datetime NOT NULL,
    VBASSAAT time(0) NOT NULL,
    VBITSAAT time(0) NOT NULL,
    ISTID int Not NULL,
    DURUM bit NOT NULL,
    VARTARIHIBITIS datetime NOT NULL,
    ISTACK nvarchar(100) Not NULL 
)

CREATE TABLE VAROPHAR (
    ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
    OPRTNO nvarchar(MAX) NOT NULL,
    VARDIYANO nvarchar(MAX) NOT NULL,
    ISTNO int NOT NULL,
    TUR int NOT NULL,
    ISLEMTIPI int NOT NULL,
    ISLEMTARIH datetime NOT NULL,
    ISLEMSAAT nchar(15) NOT NULL,
    ACK nchar(200) NOT NULL,
    ACK2 nchar(200) NOT NULL
)

ALTER TABLE VARDIYAIST Add ID int Identity(1,1)

ALTER TABLE URETIM Add PDRM int

ALTER TABLE URTROY Add VARID nvarchar(MAX)
";

            migrator.ExecuteNonQuery(sqlText);
        }
    }
}
