namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    /// <summary>
    /// Mamul/Kırılım bileşen envanterinin firma izolasyonu icin:
    ///  - UretilenBilesenKayitlari.UniqKod  -> BenzersizKod.
    ///  - MamulBilesen.FirmaNo              -> bileşenin hangi firmaya ait oldugu (smallint).
    ///  - Mevcut bileşenlerin FirmaNo degeri bagli URETIMMAMULBILESEN/ReceteMamulBilesen
    ///    kayitlarinin URETIM/RECETE FIRMNR degerlerinden doldurulur.
    ///  - MamulBilesen uzerindeki Kod unique indeksini (tum sistemde tek deger) Firma+Kod
    ///    (firma basina tek deger) olarak degistirir.
    /// </summary>
    public class V223 : IDbMigration
    {
        /// <summary>
        /// Statements run in order: FirmaNo is filled from production, then recipes, then a
        /// fallback, and only after that is it made NOT NULL and indexed.
        /// </summary>
        public void Migrate(IMigrator migrator)
        {
            // UniqKod -> BenzersizKod (kolon varsa ve yeni ad yoksa yeniden adlandir)
            migrator.ExecuteNonQuery(@"
IF COL_LENGTH('UretilenBilesenKayitlari', 'UniqKod') IS NOT NULL
   AND COL_LENGTH('UretilenBilesenKayitlari', 'BenzersizKod') IS NULL
BEGIN
    EXEC SP_RENAME 'UretilenBilesenKayitlari.UniqKod', 'BenzersizKod', 'COLUMN'
END");

            // FirmaNo kolonu
            migrator.ExecuteNonQuery(@"
IF COL_LENGTH('MamulBilesen', 'FirmaNo') IS NULL
BEGIN
    ALTER TABLE [dbo].[MamulBilesen] ADD [FirmaNo] [smallint] NULL
END");

            // Eski uretim kaynagindan dolasik olarak FirmaNo doldurma (URETIMMAMULBILESEN + URETIM.FIRMNR)
            migrator.ExecuteNonQuery(@"
UPDATE mb
   SET mb.FirmaNo = k.FirmaNo
  FROM [dbo].[MamulBilesen] mb
 INNER JOIN (
        SELECT umb.MamulBilesenId,
               MIN(TRY_CONVERT(smallint, u.FIRMNR)) AS FirmaNo
          FROM [dbo].[URETIMMAMULBILESEN] umb
         INNER JOIN [dbo].[URETIMMAMUL] um ON umb.UretimMamulId = um.ID
         INNER JOIN [dbo].[URETIM]      u  ON um.UREF          = u.ID
         WHERE umb.MamulBilesenId IS NOT NULL
         GROUP BY umb.MamulBilesenId
       ) k ON k.MamulBilesenId = mb.Id
 WHERE mb.FirmaNo IS NULL");

            // Reçete kayitlarindan (ReceteMamulBilesen + RECETE.FIRMNR) hala FirmaNo'su bilinmeyenleri doldur
            migrator.ExecuteNonQuery(@"
UPDATE mb
   SET mb.FirmaNo = k.FirmaNo
  FROM [dbo].[MamulBilesen] mb
 INNER JOIN (
        SELECT rmb.MamulBilesenId,
               MIN(TRY_CONVERT(smallint, r.FIRMNR)) AS FirmaNo
          FROM [dbo].[ReceteMamulBilesen] rmb
         INNER JOIN [dbo].[RECETEMAMUL] rm ON rmb.ReceteMamulId = rm.ID
         INNER JOIN [dbo].[RECETE]      r  ON rm.RREF          = r.ID
         WHERE rmb.MamulBilesenId IS NOT NULL
         GROUP BY rmb.MamulBilesenId
       ) k ON k.MamulBilesenId = mb.Id
 WHERE mb.FirmaNo IS NULL");

            // Hala FirmaNo degeri olmayan kayitlar en kucuk mevcut FirmaNo (yoksa 1) ile doldurulur
            migrator.ExecuteNonQuery(@"
UPDATE [dbo].[MamulBilesen]
   SET FirmaNo = COALESCE((SELECT MIN(FirmaNo) FROM [dbo].[MamulBilesen] WHERE FirmaNo IS NOT NULL), 1)
 WHERE FirmaNo IS NULL");

            // Artik NOT NULL zorunlu
            migrator.ExecuteNonQuery(@"ALTER TABLE [dbo].[MamulBilesen] ALTER COLUMN [FirmaNo] [smallint] NOT NULL");

            // Eski Kod-only unique indeksi degistir
            migrator.ExecuteNonQuery(@"
IF EXISTS (SELECT 1 FROM sys.indexes
            WHERE name = 'UX_MamulBilesen_Kod'
              AND object_id = OBJECT_ID('dbo.MamulBilesen'))
BEGIN
    DROP INDEX [UX_MamulBilesen_Kod] ON [dbo].[MamulBilesen]
END");

            // This index fails if the earlier filling left two rows with the same FirmaNo and Kod,
            // for example one code first seen under two companies that both got the fallback
            // value.
            migrator.ExecuteNonQuery(@"
IF NOT EXISTS (SELECT 1 FROM sys.indexes
                WHERE name = 'UX_MamulBilesen_Firma_Kod'
                  AND object_id = OBJECT_ID('dbo.MamulBilesen'))
BEGIN
    CREATE UNIQUE NONCLUSTERED INDEX [UX_MamulBilesen_Firma_Kod]
        ON [dbo].[MamulBilesen]([FirmaNo] ASC, [Kod] ASC)
END");
        }
    }
}
