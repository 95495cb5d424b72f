/*
 * Adds quotation settings columns to TEKLIFAYAR and creates two name/value tables, ERPAyariLogo
 * and OzellestirmeAyari. It narrows three status columns to smallint, then moves chosen settings
 * out of the name/value table AYAR2 into the new places. The two copying INSERTs come last because
 * they need the columns and the table created above.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V193 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery(@"ALTER TABLE TEKLIFAYAR ADD TeklifMarji float NOT NULL DEFAULT 0.00");
            migrator.ExecuteNonQuery(@"ALTER TABLE TEKLIFAYAR ADD TeklifHammaddeId int NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery(@"ALTER TABLE TEKLIFAYAR ADD TeklifHammaddeKod nvarchar(50) NOT NULL DEFAULT '' ");
            migrator.ExecuteNonQuery(@"ALTER TABLE TEKLIFAYAR ADD TeklifFiyatMaliyetlendirme bit NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery(@"ALTER TABLE TEKLIFAYAR ADD TeklifMamulFiyatiHesaplamaTuru smallint NOT NULL DEFAULT 0");
            // Ad is the primary key, so each setting name can appear only once.
            migrator.ExecuteNonQuery(@"CREATE TABLE ERPAyariLogo  ( Ad NVARCHAR(100) NOT NULL PRIMARY KEY,Deger NVARCHAR(50) NOT NULL DEFAULT '' )");
            migrator.ExecuteNonQuery(@"
 CREATE TABLE OzellestirmeAyari (
     Ad NVARCHAR(100) NOT NULL PRIMARY KEY,
     Deger NVARCHAR(MAX) NULL
 )");
            // Each of these alters fails if an existing value lies outside the smallint range of
            // -32768 to 32767.
            migrator.ExecuteNonQuery(@"ALTER TABLE METALEP ALTER COLUMN TIP smallint");
            migrator.ExecuteNonQuery(@"ALTER TABLE METALEP ALTER COLUMN TUR smallint");
            migrator.ExecuteNonQuery(@"ALTER TABLE MAKEPHAREKET ALTER COLUMN ISLEM smallint");
            // Copies only the five listed PAD names. A DEGER longer than 50 characters, or the
            // same PAD twice in AYAR2, makes this insert fail.
            migrator.ExecuteNonQuery(@"INSERT INTO ERPAyariLogo ([Ad], [Deger]) SELECT[PAD] AS[Ad], [DEGER] AS[Deger] FROM AYAR2 WHERE[PAD] IN('ObjectServicePort', 'ObjectServiceIP', 'ObjectServiceKullan', 'ERPKullaniciBilgisi', 'UretimTamamlandigindaERPFisleriniIsle')");
            // The MAX(CASE ...) aggregates without GROUP BY turn the matching AYAR2 rows into
            // exactly one row, even when none match. For example, if AYAR2 holds only TeklifMarji
            // = '12.5', the inserted row is (12.5, 0, 0, 0), and TeklifHammaddeKod takes its ''
            // default. TeklifHammaddeRef feeds TeklifHammaddeId, and each text DEGER is implicitly
            // converted to the column type.
            migrator.ExecuteNonQuery(@"INSERT INTO TEKLIFAYAR ([TeklifMarji], [TeklifHammaddeId], [TeklifFiyatMaliyetlendirme], [TeklifMamulFiyatiHesaplamaTuru]) SELECT ISNULL(MAX(CASE WHEN [PAD] = 'TeklifMarji' THEN [DEGER] END), 0.00) AS [TeklifMarji], ISNULL(MAX(CASE WHEN [PAD] = 'TeklifHammaddeRef' THEN [DEGER] END), 0) AS [TeklifHammaddeId], ISNULL(MAX(CASE WHEN [PAD] = 'TeklifFiyatMaliyetlendirme' THEN [DEGER] END), 0) AS [TeklifFiyatMaliyetlendirme], ISNULL(MAX(CASE WHEN [PAD] = 'TeklifMamulFiyatiHesaplamaTuru' THEN [DEGER] END), 0) AS [TeklifMamulFiyatiHesaplamaTuru] FROM AYAR2 WHERE [PAD] IN ('TeklifMarji', 'TeklifHammaddeRef', 'TeklifFiyatMaliyetlendirme', 'TeklifMamulFiyatiHesaplamaTuru')");
        }
    }
}
