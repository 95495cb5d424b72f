/*
 * Reads and edits URETIMMAMUL rows, the products of a production keyed by UREF. Recording produced
 * quantities first checks the URTROY operation row, then stores a partial production entry through
 * ParcaliUretimDatabase. When some quantity is approved, it then recomputes the product's TMIKTAR
 * and TORAN from all PURETIM entries. Changing the quantity rescales the stored prices and marks
 * the production, while changing the material swaps in Logo material and unit data.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using SOLRETOR.VELNONIX.API.Core.Models;

namespace SOLRETOR.VELNONIX.API.Business;

public class UretimMamulDatabase : DatabaseBaseUretim
{
    public UretimMamulDatabase(string database) : base(database)
    {
        // Bos
    }

    public List<UretimMamul> ToList()
    {
        return Database
            .GetTable<UretimMamul>()
            .Select()
            .ToList();
    }

    /// <summary>
    /// Parameterised filter on UREF, returning all products of the production.
    /// </summary>
    public List<UretimMamul> ToList(int uretimId)
    {
        return Database
            .GetTable<UretimMamul>()
            .Select()
            .Where("UREF = @uretimId", new DbParameter("@uretimId", uretimId))
            .ToList();
    }

    /// <summary>
    /// Returns the first row with that ID, or the type's default value when none exists.
    /// </summary>
    public UretimMamul FirstOrDefault(int id)
    {
        var list = Database
            .GetTable<UretimMamul>()
            .Select()
            .Where("ID = @id", new DbParameter("@id", id))
            .ToList();

        return list.FirstOrDefault();
    }

    /// <summary>
    /// The order is fixed: a missing URTROY row throws CriticalSqlResultException before any write,
    /// the partial entry is then always added with DateTime.Now, and totals are recomputed only
    /// when miktarOnay is above 0, so a reject-only entry is stored without recalculation.
    /// </summary>
    public void UretilenMiktarGuncelle(
        ParcaliUretimTur tur,
        ParcaliUretimSevkTuru sevkTuru,
        int uretimMamulId,
        int urtroyId,
        string aciklama,
        double miktarOnay,
        double miktarRet,
        string retSebep,
        string retAciklama,
        int kullaniciId,
        double? uinfo1,
        double? uinfo2)
    {
        // 1. URTROY var mı kontrol et
        var urtroyDatabase = new UretimOperasyonDatabase(UretimCalismaVeritabani);
        var urtroy = urtroyDatabase.FirstOrDefault(urtroyId);
        if (urtroy == null)
            throw new CriticalSqlResultException($"URTROY satırı bulunamadı. ID: {urtroyId}");

        var parcaliUretimDatabase = new ParcaliUretimDatabase(UretimCalismaVeritabani);
        parcaliUretimDatabase.Ekle(
            tur,
            sevkTuru,
            uretimMamulId,
            urtroyId,
            DateTime.Now,
            aciklama,
            miktarOnay,
            miktarRet,
            retSebep,
            retAciklama,
            kullaniciId,
            uinfo1,
            uinfo2);

        if (miktarOnay <= 0)
            return;

        // The inner query sums PURETIM.MIKTAR per operation and product, and the outer query takes
        // the smallest sum per product, so completion follows the operation with least output and
        // stays 0 until every operation has some. For example, sums of 30, 20 and 25 with MIKTAR
        // 50 give TMIKTAR 20 and TORAN 100 / 50 * 20 = 40, and a null or zero MIKTAR gives TORAN
        // 100.
        var sql = $@"
UPDATE URETIMMAMUL
SET URETIMMAMUL.TMIKTAR = CASE WHEN PURETIM.MIKTAR IS NULL THEN 0 ELSE PURETIM.MIKTAR END
   ,URETIMMAMUL.TORAN = CASE WHEN URETIMMAMUL.MIKTAR IS NULL OR URETIMMAMUL.MIKTAR = 0 THEN 100
                             ELSE 100 / URETIMMAMUL.MIKTAR * CASE WHEN PURETIM.MIKTAR IS NULL THEN 0 ELSE PURETIM.MIKTAR END
                        END
FROM URETIMMAMUL
LEFT JOIN (
    -- Mamul Bazlı (Tüm Operasyonlar İçinde) En Düşük Gerçekleşme Miktarı
    SELECT MAMULID
          ,MIN(CASE WHEN PURETIM.MIKTAR IS NULL THEN 0 ELSE PURETIM.MIKTAR END) AS MIKTAR
    FROM (
        -- Operasyon/İstasyon Bazlı Mamulün Toplam Gerçekleşen Miktarları
        SELECT URTROY.ID AS URTROYID
              ,URETIMMAMUL.ID AS MAMULID
              ,SUM(CASE WHEN PURETIM.MIKTAR IS NULL THEN 0 ELSE PURETIM.MIKTAR END) AS MIKTAR
        FROM URTROY
        LEFT JOIN URETIMMAMUL ON URETIMMAMUL.UREF = URTROY.URTREF
        LEFT JOIN PURETIM ON PURETIM.URTROYID = URTROY.ID AND PURETIM.MAMULID = URETIMMAMUL.ID
        GROUP BY URTROY.ID, URETIMMAMUL.ID
    ) PURETIM
    GROUP BY PURETIM.MAMULID
    ) PURETIM ON PURETIM.MAMULID = URETIMMAMUL.ID
WHERE URETIMMAMUL.ID = {uretimMamulId}";

        // Only the row whose ID equals uretimMamulId is changed, although the subquery groups
        // across all URTROY rows.
        Database.ExecuteNonQuery(sql);
    }

    /// <summary>
    /// MFIYAT and DMFIYAT are scaled by new over old quantity, because SET expressions read MIKTAR
    /// as it was before the update; for example, MIKTAR 10, MFIYAT 100 and yeniMiktar 20 give
    /// MFIYAT 200. The row is then read back to mark its production.
    /// </summary>
    public void MiktarGuncelle(int id, double yeniMiktar)
    {
        var sql = @"UPDATE URETIMMAMUL
SET MIKTAR = @MIKTAR
   ,MFIYAT = MFIYAT * (@MIKTAR / MIKTAR)
   ,DMFIYAT = DMFIYAT * (@MIKTAR / MIKTAR)
FROM URETIMMAMUL
WHERE ID = @ID";

        Database.ExecuteNonQuery(sql,
            new DbParameter("@MIKTAR", yeniMiktar),
            new DbParameter("@ID", id));

        var uretimMamul = FirstOrDefault(id);
        var uretimDatabase = new UretimDatabase(UretimCalismaVeritabani);
        uretimDatabase.UretimDegistirKaydetYapilacakOlarakIsaretle(uretimMamul.UretimId);
    }

    /// <summary>
    /// Writes the M-prefixed material and unit columns in the same way as
    /// UretimDetayDatabase.MalzemeGuncelle, but it looks units up by the malzemeId argument and
    /// leaves the production unmarked.
    /// </summary>
    public void MalzemeGuncelle(int id, int malzemeId, int birimId)
    {
        var uretimDatabase = new UretimDatabase(UretimCalismaVeritabani);
        var logoMalzemeDatabase = new LOGOMalzemeDatabase();
        var logoBirimDatabase = new LOGOBirimDatabase();

        var uretimMamul = FirstOrDefault(id);
        var uretim = uretimDatabase.Uretim(uretimMamul.UretimId);
        var logoMalzeme = logoMalzemeDatabase
            .MalzemeBul(int.Parse(uretim.LOGOFirmaNumarasi), new LogoMalzemeBulFilterModel
            {
                Id = malzemeId
            })
            .FirstOrDefault();

        var logoBirimler = logoBirimDatabase.MalzemeIdIleBul(int.Parse(uretim.LOGOFirmaNumarasi), malzemeId);
        // birimId must match the LOGICALREF of one of the material's units, or First throws
        // InvalidOperationException before the update runs.
        var logoBirim = logoBirimler.First(x => x.LOGICALREF == birimId);

        var sql = $@"UPDATE URETIMMAMUL
SET MREF = @MREF
   ,MKOD = @MKOD
   ,MACK = @MACK
   ,MACK2 = @MACK2
   ,MACK3 = @MACK3
   ,MBRSET = @MBRSET
   ,MBREF = @MBREF
   ,MBIRIM = @MBIRIM
WHERE ID = {id}";

        Database.ExecuteNonQuery(sql,
            new DbParameter("@MREF", logoMalzeme.Id),
            new DbParameter("@MKOD", logoMalzeme.Kod),
            new DbParameter("@MACK", logoMalzeme.Aciklama),
            new DbParameter("@MACK2", logoMalzeme.Aciklama2 ?? string.Empty),
            new DbParameter("@MACK3", logoMalzeme.Aciklama3 ?? string.Empty),
            new DbParameter("@MBRSET", logoBirim.UNITSETREF),
            new DbParameter("@MBREF", logoBirim.LOGICALREF),
            new DbParameter("@MBIRIM", logoBirim.CODE));
    }
}
