/*
 * Creates tables for work calendar days, work intervals, general and special shifts, public
 * holidays and split work-order planning, and adds columns to OPERATOR and OPERASYON. It then
 * copies existing shift and holiday data into them. Migrate runs all DDL first and then calls
 * MevcutVeriyiAktar. That method writes GenelVardiya rows first, builds the session temp table
 * #VardiyaEsleme mapping old VARDIYA ids to them, fills the child tables from that mapping and
 * drops it after the last reader. Each copy insert is guarded by NOT EXISTS, so rows already
 * present are not inserted twice.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    /// <summary>
    /// Üretim Plani modulu (vardiya ve plan tablolari).
    /// 
    /// Bu migration mevcut vardiya bilgilerini yeni yapiya otomatik aktarir:
    ///   - VARDIYA (ACK degerine gore tekillestirilmiş aktif kayitlar) -> GenelVardiya
    ///   - VARDIYAIST / VARDIYAISTOPERATOR / CALISMASAATLERI -> GenelVardiya bagli tablolari
    ///   - TATILGUNLERI -> ResmiTatil
    ///   - Tek bir vardiyaya bagli operatorlere varsayilan vardiya atanir.
    /// </summary>
    public class V224 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery(@"
CREATE TABLE CalismaTakvimiGunu (
    Id int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    Gun smallint NOT NULL,
    CalisilirMi bit NOT NULL DEFAULT (1),
    Aciklama nvarchar(200) NOT NULL DEFAULT ('')
)");

            // Seeds exactly seven rows, one per Gun value 0 to 6; values 5 and 6 start as
            // non-working with Aciklama 'Hafta tatili', the rest as working with an empty
            // description.
            migrator.ExecuteNonQuery(@"
INSERT INTO CalismaTakvimiGunu (Gun, CalisilirMi, Aciklama) VALUES
    (0, 1, ''), (1, 1, ''), (2, 1, ''), (3, 1, ''), (4, 1, ''),
    (5, 0, 'Hafta tatili'), (6, 0, 'Hafta tatili')");

            migrator.ExecuteNonQuery(@"
CREATE TABLE CalismaAraligi (
    Id int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    Ad nvarchar(100) NOT NULL,
    Baslangic time(0) NOT NULL,
    Bitis time(0) NOT NULL,
    Aktif bit NOT NULL DEFAULT (1)
)");

            // SiraNo starts at the default 0 and is renumbered from 1 by start time at the end of
            // the shift copy.
            migrator.ExecuteNonQuery(@"
CREATE TABLE GenelVardiya (
    Id int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    Ad nvarchar(100) NOT NULL,
    Baslangic time(0) NOT NULL,
    Bitis time(0) NOT NULL,
    SiraNo int NOT NULL DEFAULT (0),
    Aktif bit NOT NULL DEFAULT (1)
)");

            // GenelVardiya'nin gunluk calisma saatleri ile istasyon / operator baglantilari
            // ayri tablolarda tutulur.
            migrator.ExecuteNonQuery(@"
CREATE TABLE GenelVardiyaCalismaSaati (
    Id int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    GenelVardiyaId int NOT NULL,
    Gun smallint NOT NULL,
    Baslangic time(0) NOT NULL,
    Bitis time(0) NOT NULL
)");
            migrator.ExecuteNonQuery(@"
CREATE INDEX IX_GenelVardiyaCalismaSaati_GenelVardiyaId ON GenelVardiyaCalismaSaati (GenelVardiyaId)");

            // The composite key lets a CalismaAraligi be linked to a given GenelVardiya at most
            // once.
            migrator.ExecuteNonQuery(@"
CREATE TABLE GenelVardiyaCalismaAraligi (
    GenelVardiyaId int NOT NULL,
    CalismaAraligiId int NOT NULL,
    CONSTRAINT PK_GenelVardiyaCalismaAraligi PRIMARY KEY (GenelVardiyaId, CalismaAraligiId)
)");

            migrator.ExecuteNonQuery(@"
CREATE TABLE GenelVardiyaIstasyon (
    GenelVardiyaId int NOT NULL,
    IstasyonId int NOT NULL,
    CONSTRAINT PK_GenelVardiyaIstasyon PRIMARY KEY (GenelVardiyaId, IstasyonId)
)");

            // The key is GenelVardiyaId plus OperatorNo, so an operator appears once per shift
            // with a single nullable IstasyonId; the copy below collapses several stations into
            // one row to fit this key.
            migrator.ExecuteNonQuery(@"
CREATE TABLE GenelVardiyaOperator (
    GenelVardiyaId int NOT NULL,
    OperatorNo int NOT NULL,
    IstasyonId int NULL,
    CONSTRAINT PK_GenelVardiyaOperator PRIMARY KEY (GenelVardiyaId, OperatorNo)
)");

            // Holds a date range plus a separate daily time window; Tur defaults to 0.
            migrator.ExecuteNonQuery(@"
CREATE TABLE OzelVardiya (
    Id int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    Aciklama nvarchar(200) NOT NULL,
    Tur smallint NOT NULL DEFAULT (0),
    BaslangicTarihi datetime NOT NULL,
    BitisTarihi datetime NOT NULL,
    BaslangicSaati time(0) NOT NULL,
    BitisSaati time(0) NOT NULL,
    Aktif bit NOT NULL DEFAULT (1)
)");

            migrator.ExecuteNonQuery(@"
CREATE INDEX IX_OzelVardiya_Tarih ON OzelVardiya (BaslangicTarihi, BitisTarihi)");

            // OzelVardiya'nin istasyon ve operator baglantilari
            // (GenelVardiyaIstasyon/GenelVardiyaOperator ile ayni desen).
            migrator.ExecuteNonQuery(@"
CREATE TABLE OzelVardiyaIstasyon (
    OzelVardiyaId int NOT NULL,
    IstasyonId int NOT NULL,
    CONSTRAINT PK_OzelVardiyaIstasyon PRIMARY KEY (OzelVardiyaId, IstasyonId)
)");

            migrator.ExecuteNonQuery(@"
CREATE TABLE OzelVardiyaOperator (
    OzelVardiyaId int NOT NULL,
    OperatorNo int NOT NULL,
    IstasyonId int NULL,
    CONSTRAINT PK_OzelVardiyaOperator PRIMARY KEY (OzelVardiyaId, OperatorNo)
)");

            // The defaults cover a whole day from 00:00 to 23:59, the same values the holiday copy
            // writes explicitly.
            migrator.ExecuteNonQuery(@"
CREATE TABLE ResmiTatil (
    Id int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    Tarih datetime NOT NULL,
    BaslangicSaati time(0) NOT NULL DEFAULT ('00:00:00'),
    BitisSaati time(0) NOT NULL DEFAULT ('23:59:00'),
    Aciklama nvarchar(200) NOT NULL,
    Aktif bit NOT NULL DEFAULT (1)
)");

            migrator.ExecuteNonQuery(@"
CREATE INDEX IX_ResmiTatil_Tarih ON ResmiTatil (Tarih)");

            // Is Emri Planlama Grubu/Parca: bir is emrinin zaman parcalarina ayrilarak planlanmasi.
            migrator.ExecuteNonQuery(@"
CREATE TABLE IsEmriPlanlamaGrup (
    Id int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    IsEmriId int NOT NULL,
    GrupNo int NOT NULL DEFAULT (1),
    Aciklama nvarchar(200) NOT NULL DEFAULT (''),
    OlusturmaTarihi datetime NOT NULL DEFAULT (GETDATE())
)");

            migrator.ExecuteNonQuery(@"
CREATE INDEX IX_IsEmriPlanlamaGrup_IsEmriId ON IsEmriPlanlamaGrup (IsEmriId)");

            // Each row is one time slice of a work order: PlanlamaGrupId groups the slices,
            // IsEmriId is repeated for direct lookup, GenelVardiyaId and OzelVardiyaId are both
            // nullable, and MolalarDusuldu defaults to 1.
            migrator.ExecuteNonQuery(@"
CREATE TABLE IsEmriPlanlamaParca (
    Id int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    PlanlamaGrupId int NOT NULL,
    IsEmriId int NOT NULL,
    ParcaNo int NOT NULL DEFAULT (1),
    Baslangic datetime NOT NULL,
    Bitis datetime NOT NULL,
    IstasyonId int NULL,
    MakineId int NULL,
    OperatorNo int NULL,
    GenelVardiyaId int NULL,
    OzelVardiyaId int NULL,
    MolalarDusuldu bit NOT NULL DEFAULT (1)
)");

            migrator.ExecuteNonQuery(@"
CREATE INDEX IX_IsEmriPlanlamaParca_Grup ON IsEmriPlanlamaParca (PlanlamaGrupId)");
            migrator.ExecuteNonQuery(@"
CREATE INDEX IX_IsEmriPlanlamaParca_IsEmriId ON IsEmriPlanlamaParca (IsEmriId)");
            // Composite index on Baslangic then Bitis, for queries over slice time ranges.
            migrator.ExecuteNonQuery(@"
CREATE INDEX IX_IsEmriPlanlamaParca_Zaman ON IsEmriPlanlamaParca (Baslangic, Bitis)");

            // Operatorun varsayilan genel vardiyasi
            migrator.ExecuteNonQuery(@"ALTER TABLE OPERATOR ADD VarsayilanGenelVardiyaId INT NULL");

            // Calisma aralarinin operasyon suresine dahil edilip edilmeyecegi (varsayilan: hayir)
            migrator.ExecuteNonQuery(@"ALTER TABLE OPERASYON ADD CalismaAralariniSureyeDahilEt BIT NOT NULL DEFAULT (0)");

            // Must run after every CREATE and ALTER above, because the copy writes into the new
            // tables and into OPERATOR.VarsayilanGenelVardiyaId. In the holiday step each
            // TATILGUNLERI row expands to one ResmiTatil date per day from BASLANGIC through BITIS
            // inclusive: a range from the 1st to the 3rd yields three dates. Overlapping ranges
            // keep one row per date with the smallest ACK. MAXRECURSION 0 lifts the default limit
            // of 100 levels that longer ranges would otherwise exceed.
            MevcutVeriyiAktar(migrator);
        }

        /// <summary>
        /// Deduplicates active VARDIYA rows by ACK, keeping the row with the latest BASLANGIC and,
        /// on a tie, the highest ID. For two active rows named 'A' with ids 3 and 7 and equal
        /// BASLANGIC, only id 7 becomes a GenelVardiya. Only its work hours, stations and operators
        /// are copied, since #VardiyaEsleme holds just the kept rows. Start and end come from the
        /// earliest BASLANGIC and latest BITIS in its CALISMASAATLERI, or 08:00 and 17:00 when it
        /// has none. The mapping joins on the name, so a pre-existing GenelVardiya with the same Ad
        /// receives the links.
        /// </summary>
        private static void MevcutVeriyiAktar(IMigrator migrator)
        {
            // GenelVardiya: VARDIYA (ACK) bazli tekillestirilip ana kolonlar turetilir
            migrator.ExecuteNonQuery(@"
;WITH GuncelVardiya AS (
    SELECT V.ID, V.ACK,
           ROW_NUMBER() OVER (PARTITION BY V.ACK ORDER BY V.BASLANGIC DESC, V.ID DESC) AS RN
    FROM VARDIYA V
    WHERE V.AKTIF = 1
)
INSERT INTO GenelVardiya (Ad, Baslangic, Bitis, SiraNo, Aktif)
SELECT GV.ACK,
       ISNULL(CS.EnErken, '08:00:00'),
       ISNULL(CS.EnGec, '17:00:00'),
       0,
       1
FROM GuncelVardiya GV
OUTER APPLY (
    SELECT MIN(BASLANGIC) AS EnErken, MAX(BITIS) AS EnGec
    FROM CALISMASAATLERI
    WHERE VARDIYAID = GV.ID
) CS
WHERE GV.RN = 1
  AND NOT EXISTS (SELECT 1 FROM GenelVardiya G WHERE G.Ad = GV.ACK COLLATE DATABASE_DEFAULT)");

            // Eski (tekillestirilmiş) -> Yeni vardiya idsi eşleme tablosu (asagidaki baglantilar icin)
            migrator.ExecuteNonQuery(@"
IF OBJECT_ID('tempdb..#VardiyaEsleme') IS NOT NULL DROP TABLE #VardiyaEsleme;

;WITH GuncelVardiya AS (
    SELECT V.ID, V.ACK,
           ROW_NUMBER() OVER (PARTITION BY V.ACK ORDER BY V.BASLANGIC DESC, V.ID DESC) AS RN
    FROM VARDIYA V
    WHERE V.AKTIF = 1
)
SELECT GV.ID AS EskiVardiyaId, G.Id AS GenelVardiyaId
INTO #VardiyaEsleme
FROM GuncelVardiya GV
INNER JOIN GenelVardiya G ON G.Ad = GV.ACK COLLATE DATABASE_DEFAULT
WHERE GV.RN = 1");

            // #VardiyaEsleme is a local temp table, so this and the later statements see it only
            // when run in the session that created it; a work-hour row is skipped when the shift
            // already has one with the same day, start and end.
            migrator.ExecuteNonQuery(@"
INSERT INTO GenelVardiyaCalismaSaati (GenelVardiyaId, Gun, Baslangic, Bitis)
SELECT E.GenelVardiyaId, CS.GUN, CS.BASLANGIC, CS.BITIS
FROM CALISMASAATLERI CS
INNER JOIN #VardiyaEsleme E ON E.EskiVardiyaId = CS.VARDIYAID
WHERE NOT EXISTS (
    SELECT 1 FROM GenelVardiyaCalismaSaati G
    WHERE G.GenelVardiyaId = E.GenelVardiyaId
      AND G.Gun = CS.GUN
      AND G.Baslangic = CS.BASLANGIC
      AND G.Bitis = CS.BITIS
)");

            // DISTINCT removes repeated station links for the same shift in this batch, and NOT
            // EXISTS skips pairs already stored, so the composite key is never violated.
            migrator.ExecuteNonQuery(@"
INSERT INTO GenelVardiyaIstasyon (GenelVardiyaId, IstasyonId)
SELECT DISTINCT E.GenelVardiyaId, VI.ISTID
FROM VARDIYAIST VI
INNER JOIN #VardiyaEsleme E ON E.EskiVardiyaId = VI.VARDIYAID
WHERE NOT EXISTS (
    SELECT 1 FROM GenelVardiyaIstasyon G
    WHERE G.GenelVardiyaId = E.GenelVardiyaId AND G.IstasyonId = VI.ISTID
)");

            // Grouping by shift and operator yields one row per key pair; when an operator is
            // listed at stations 2 and 4 under the same shift, IstasyonId becomes 2.
            migrator.ExecuteNonQuery(@"
INSERT INTO GenelVardiyaOperator (GenelVardiyaId, OperatorNo, IstasyonId)
SELECT E.GenelVardiyaId, VIO.OPERATORNO, MIN(VIO.ISTID)
FROM VARDIYAISTOPERATOR VIO
INNER JOIN #VardiyaEsleme E ON E.EskiVardiyaId = VIO.VARDIYAID
WHERE NOT EXISTS (
    SELECT 1 FROM GenelVardiyaOperator G
    WHERE G.GenelVardiyaId = E.GenelVardiyaId AND G.OperatorNo = VIO.OPERATORNO
)
GROUP BY E.GenelVardiyaId, VIO.OPERATORNO");

            // Numbers every GenelVardiya row from 1 by Baslangic then Id, including rows not
            // created by this copy; shifts starting at 06:00 and 08:00 get SiraNo 1 and 2.
            migrator.ExecuteNonQuery(@"
;WITH Sirali AS (
    SELECT Id, ROW_NUMBER() OVER (ORDER BY Baslangic, Id) AS RN FROM GenelVardiya
)
UPDATE G SET G.SiraNo = S.RN
FROM GenelVardiya G INNER JOIN Sirali S ON S.Id = G.Id");

            // ResmiTatil: TATILGUNLERI araliklari tekil gunlere (00:00-23:59) acilir;
            // ozyineleme Derinlik ile sinirlanir (max 1 yil).
            migrator.ExecuteNonQuery(@"
;WITH Gunler AS (
    SELECT CAST(BASLANGIC AS date) AS Tarih, CAST(BITIS AS date) AS SonTarih, ACK, 0 AS Derinlik
    FROM TATILGUNLERI
    UNION ALL
    SELECT DATEADD(DAY, 1, Tarih), SonTarih, ACK, Derinlik + 1
    FROM Gunler
    -- Bir yıldan uzun ""tatil"" kaydı bozuk veridir; özyineleme sınırlanır.
    WHERE Tarih < SonTarih AND Derinlik < 366
),
Tekil AS (
    SELECT Tarih, MIN(ACK) AS Aciklama
    FROM Gunler
    GROUP BY Tarih
)
INSERT INTO ResmiTatil (Tarih, BaslangicSaati, BitisSaati, Aciklama, Aktif)
SELECT T.Tarih, '00:00:00', '23:59:00', T.Aciklama, 1
FROM Tekil T
WHERE NOT EXISTS (SELECT 1 FROM ResmiTatil R WHERE R.Tarih = T.Tarih)
OPTION (MAXRECURSION 0)");

            // OPERATOR: yalnizca tek bir vardiyaya atanmis operatorde onu varsayilan olarak kullan
            migrator.ExecuteNonQuery(@"
UPDATE O
SET O.VarsayilanGenelVardiyaId = T.GenelVardiyaId
FROM OPERATOR O
INNER JOIN (
    SELECT OperatorNo, MIN(GenelVardiyaId) AS GenelVardiyaId
    FROM GenelVardiyaOperator
    GROUP BY OperatorNo
    HAVING COUNT(*) = 1
) T ON T.OperatorNo = O.NO
WHERE O.VarsayilanGenelVardiyaId IS NULL");

            // Dropped after the last step that reads the mapping. The preceding operator step
            // counts GenelVardiyaOperator rows per operator, so an operator linked to two shifts
            // keeps a NULL default. OperatorBagimli is added afterwards and gets 0 on every
            // existing OPERASYON row through its default.
            migrator.ExecuteNonQuery("IF OBJECT_ID('tempdb..#VardiyaEsleme') IS NOT NULL DROP TABLE #VardiyaEsleme");

            // Operasyonun operatore bagimli olup olmadigi (varsayilan: hayir)
            migrator.ExecuteNonQuery(@"
ALTER TABLE OPERASYON ADD OperatorBagimli BIT NOT NULL DEFAULT (0)");
        }
    }
}
