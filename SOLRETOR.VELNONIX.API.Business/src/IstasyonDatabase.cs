/*
 * Reads station data from the production database: per-station counts of route operations in each
 * status, one station by id, one station's operations with their production, product, project and
 * recipe details, and operations whose previous step has not finished. Each read builds its SQL by
 * appending filter fragments to the query text, and binds cariKod as the @cariKod parameter.
 * IstasyonOperasyonlari adds a ParcaliUretimDatabase call for each returned row to fill quantity
 * fields. IsEmriSurecDevamOnayDegistir writes the SURECDEVAMONAY flag that the read queries test
 * on the previous operation row.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.Models;
using SOLRETOR.VELNONIX.API.Core.MsSQL;

namespace SOLRETOR.VELNONIX.API.Business;

public class IstasyonDatabase : DatabaseBaseUretim
{
    public IstasyonDatabase(string database) : base(database)
    {
    }

    /// <summary>
    /// The counting subquery is built once with a {0} slot for URTROY.DRM and then formatted five
    /// times, once per status, and each copy is left-joined to IST. A station with no matching rows
    /// in a status gets NULL in that column, not 0. Stations are returned only when kullaniciId is
    /// 1 or a KULLANICIISTASYON row links that user to the station.
    /// </summary>
    public List<IstasyonIstatistikViewModel> Istasyonlar(int kullaniciId, int? firmaNo, string cariKod, int? projeId, int? uretimId)
    {
        // A row counts when it has started (START 1, or START 2 with STARTDATE reached) and one of
        // these holds: the route's SRC is 0, the same production has no operation at OPRSSIRA - 1,
        // or that previous row has DRM 2 or SURECDEVAMONAY 1.
        string rotaIsEmriSorgu = @"
SELECT URTROY.ISTID
      ,COUNT(1) AS COUNT
FROM URTROY
LEFT JOIN URTROY URTROY_ONCEKI_ISTASYON ON URTROY_ONCEKI_ISTASYON.URTREF = URTROY.URTREF AND URTROY_ONCEKI_ISTASYON.OPRSSIRA = URTROY.OPRSSIRA - 1
LEFT JOIN URETIM ON URETIM.ID = URTROY.URTREF
LEFT JOIN ROTA ON ROTA.ID = URTROY.ROTAID
WHERE (URTROY.START = 1 OR (URTROY.START = 2 AND URTROY.STARTDATE <= GETDATE())) AND
      (ROTA.SRC = 0 OR URTROY_ONCEKI_ISTASYON.URTREF IS NULL OR URTROY_ONCEKI_ISTASYON.DRM = 2 OR URTROY_ONCEKI_ISTASYON.SURECDEVAMONAY = 1) AND
      URTROY.DRM = {0}";

        // Filtrele
        if (firmaNo.HasValue && firmaNo.Value > 0)
        {
            rotaIsEmriSorgu += $" AND URETIM.FIRMNR = '{firmaNo}'";
        }

        if (!string.IsNullOrWhiteSpace(cariKod))
        {
            // This fragment sits inside the template that is formatted five times, so all five
            // subqueries refer to the single @cariKod parameter passed to the final Read.
            rotaIsEmriSorgu += " AND URETIM.CRKOD = @cariKod";
        }

        if (projeId.HasValue && projeId.Value > 0)
        {
            rotaIsEmriSorgu += $" AND URETIM.RSTSIPREF = {projeId}";
        }

        if (uretimId.HasValue && uretimId.Value > 0)
        {
            rotaIsEmriSorgu += $" AND URETIM.ID = {uretimId}";
        }

        // GROUP BY has to be appended after every WHERE fragment; a filter appended after this
        // line would land after the grouping and break the SQL.
        rotaIsEmriSorgu += " GROUP BY URTROY.ISTID";

        // The {0} slot is filled with status codes cast to int from two enums, IsEmriDurumu and
        // OperasyonDurumu. For example, the BEKLEMEDE join ends with "URTROY.DRM =
        // (int)IsEmriDurumu.Beklemede GROUP BY URTROY.ISTID".
        string sorgu = $@"SELECT IST.ID AS Id
      ,IST.NO AS Numara
      ,IST.ACK AS Aciklama
      ,IST.OZKOD AS OzelKod
      ,IST.FAL AS Faaliyet
      ,BEKLEMEDE.COUNT AS Beklemede
      ,BASLADI.COUNT AS Basladi
      ,TAMAMLANDI.COUNT AS Tamamlandi
      ,DURDURULDU.COUNT AS Durduruldu
      ,PARK.COUNT AS Park
FROM IST

LEFT JOIN KULLANICIISTASYON ON KULLANICIISTASYON.ISTASYONID = IST.ID AND KULLANICIISTASYON.KULLANICIID = {kullaniciId}
LEFT JOIN ({string.Format(rotaIsEmriSorgu, (int)IsEmriDurumu.Beklemede)}) BEKLEMEDE ON BEKLEMEDE.ISTID = IST.ID
LEFT JOIN ({string.Format(rotaIsEmriSorgu, (int)IsEmriDurumu.Basladi)}) BASLADI ON BASLADI.ISTID = IST.ID
LEFT JOIN ({string.Format(rotaIsEmriSorgu, (int)OperasyonDurumu.Tamamlandi)}) TAMAMLANDI ON TAMAMLANDI.ISTID = IST.ID
LEFT JOIN ({string.Format(rotaIsEmriSorgu, (int)OperasyonDurumu.Durduruldu)}) DURDURULDU ON DURDURULDU.ISTID = IST.ID
LEFT JOIN ({string.Format(rotaIsEmriSorgu, (int)IsEmriDurumu.Park)}) PARK ON PARK.ISTID = IST.ID

WHERE ({kullaniciId} = 1 OR
      KULLANICIISTASYON.KULLANICIID IS NOT NULL)";

        // Filtrele
        string uygun = "(START = 1 OR (START = 2 AND STARTDATE <= GETDATE()))";
        // These outer filters check started URTROY rows on the station but not the previous-step
        // rule. A station can therefore be kept while all five of its count columns are NULL. The
        // production-id filter, unlike the other three, does not exclude URETIM rows with DRM 2.
        if (firmaNo.HasValue && firmaNo.Value > 0)
        {
            sorgu += $" AND ID IN (SELECT ISTID FROM URTROY WHERE {uygun} AND URTREF IN (SELECT ID FROM URETIM WHERE DRM <> 2 AND FIRMNR = '{firmaNo}'))";
        }

        if (!string.IsNullOrWhiteSpace(cariKod))
        {
            sorgu += $" AND ID IN (SELECT ISTID FROM URTROY WHERE {uygun} AND URTREF IN (SELECT ID FROM URETIM WHERE DRM <> 2 AND CRKOD = @cariKod))";
        }

        if (projeId.HasValue && projeId.Value > 0)
        {
            sorgu += $" AND ID IN (SELECT ISTID FROM URTROY WHERE {uygun} AND URTREF IN (SELECT ID FROM URETIM WHERE DRM <> 2 AND RSTSIPREF = {projeId}))";
        }

        if (uretimId.HasValue && uretimId.Value > 0)
        {
            sorgu += $" AND ID IN (SELECT ISTID FROM URTROY WHERE {uygun} AND URTREF = {uretimId})";
        }

        // The parameter is always supplied, with an empty string when cariKod is null, even if no
        // fragment refers to it.
        DbParameter cariKodParam = new DbParameter("@cariKod", cariKod ?? string.Empty);

        return Database.Read<IstasyonIstatistikViewModel>(sorgu, cariKodParam);
    }
    /// <summary>
    /// Returns null when no row has that id.
    /// </summary>
    public Istasyon Istasyon(int id)
    {
        return Database.GetTable<Istasyon>().Select().Where("ID = @id", new DbParameter("@id", id)).ToList().FirstOrDefault();
    }

    /// <summary>
    /// Returns the operation rows of one station within one firm. Rows are limited by user
    /// permission (kullaniciId 1 or a KULLANICIOPERASYON link), require a product row, follow the
    /// same start and previous-step rules as Istasyonlar, and are ordered by project document
    /// number. Because URETIMMAMUL is joined on the production reference, a production with several
    /// product rows yields one row per product for the same operation.
    /// </summary>
    public List<IstasyonOperasyonu> IstasyonOperasyonlari(int kullaniciId, int firmaNo, int istasyonId, int? uretimId, int? projeId, string cariKod, OperasyonDurumuFlag? durumlar)
    {
        string filter = string.Empty;
        if (uretimId.HasValue && uretimId.Value > 0)
        {
            filter += $" AND URT.ID = {uretimId.Value}";
        }

        if (projeId.HasValue && projeId.Value > 0)
        {
            filter += $" AND URT.RSTSIPREF = {projeId.Value}";
        }

        if (!string.IsNullOrWhiteSpace(cariKod))
        {
            filter += " AND URT.CRKOD = @cariKod";
        }

        // Each set flag adds one status code, so Beklemede plus Park gives "AND ROY.DRM IN (a,b)"
        // with the two enum ints. When no check matches, the list stays empty and no DRM condition
        // is added, so every status passes, the same as a null durumlar.
        if (durumlar is not null)
        {
            List<int> durumKodlari = new List<int>();

            if (durumlar.Value.HasFlag(OperasyonDurumuFlag.Beklemede))
            {
                durumKodlari.Add((int)IsEmriDurumu.Beklemede);
            }

            if (durumlar.Value.HasFlag(OperasyonDurumuFlag.Basladi))
            {
                durumKodlari.Add((int)IsEmriDurumu.Basladi);
            }

            if (durumlar.Value.HasFlag(OperasyonDurumuFlag.Tamamlandi))
            {
                durumKodlari.Add((int)OperasyonDurumu.Tamamlandi);
            }

            if (durumlar.Value.HasFlag(OperasyonDurumuFlag.Durduruldu))
            {
                durumKodlari.Add((int)OperasyonDurumu.Durduruldu);
            }

            if (durumlar.Value.HasFlag(OperasyonDurumuFlag.Park))
            {
                durumKodlari.Add((int)IsEmriDurumu.Park);
            }

            if (durumKodlari.Count > 0)
            {
                filter += " AND ROY.DRM IN (" + string.Join(",", durumKodlari) + ")";
            }
        }

        // firmaNo is not nullable here, so the URT.FIRMNR condition is always applied. A value of
        // 0 does not mean all firms.
        string sorgu = $@"
SELECT ROY.ID As Id
      ,ROY.ROTAID AS RotaId
      ,ROY.ROTANO AS RotaNo
      ,ROY.ROTA AS RotaAciklamasi
      ,ROY.OPRSID AS OperasyonId
      ,ROY.OPRSNO AS OperasyonNo
      ,ROY.OPRS AS OperasyonAciklamasi
      ,ROY.ISTID AS IstasyonId
      ,ROY.ISTNO AS IstasyonNo
      ,ROY.IST AS IstasyonAciklamasi
      ,ROY.DRM AS IstasyonDurumu
      ,URT.FIRMNR AS UretimFirmaNo
      ,URT.ID AS UretimId
      ,URT.UNO AS UretimNo
      ,URT.BNO AS UretimBelgeNo
      ,URT.UACK AS UretimAciklamasi
      ,URT.TARIH AS UretimKayitTarihi
      ,URT.BTARIH AS UretimBaslamaTarihi
      ,URT.ETARIH AS UretimBitisTarihi
      ,URT.TTARIH AS UretimTerminTarihi
      ,URT.BSAAT AS UretimBaslamaSaati
      ,URT.ESAAT AS UretimBitisSaati
      ,URT.ISYERI AS Isyeri
      ,URT.SIPNO AS LOOGSiparisNo
      ,URT.CRKOD AS CariKod
      ,URT.UNVAN AS CariUnvan
      ,MAMUL.ID AS UretimMamulId
      ,MAMUL.MREF AS MamulId
      ,MAMUL.MKOD AS MamulKodu
      ,MAMUL.MACK AS MamulAciklamasi
      ,MAMUL.MBIRIM AS MamulBirimi
      ,MAMUL.MIKTAR AS MamulMiktari
      ,MAMUL.TMIKTAR AS MamulUretilenMiktar
      ,MAMUL.TORAN AS MamulUretilenOran
      ,MAMUL.ISSIRA AS MamulIslemSirasi
      ,MAMUL.AMBAR AS MamulAmbar
      ,MAMUL.DRM AS MamulDurumu
      ,PROJE.CARI AS ProjeCariUnvan
      ,PROJE.PRJKOD AS ProjeKodu
      ,PROJE.PRJACK AS ProjeAciklamasi
      ,PROJE.SIPARISNO AS ProjeSiparisNo
      ,PROJE.BELGENO AS ProjeBelgeNo
      ,TARIF.ID AS TarifId
      ,TARIF.KOD AS TarifKod
      ,ROY.TARIF AS TarifIcerik
      ,(SELECT TOP 1 ID FROM URETIM WHERE UNO=URT.ANAURETIMNO AND FIRMNR = URT.FIRMNR) AS AnaUretimId
      ,URT.ANAURETIMNO AS AnaUretimNo
      ,URT.ANAURETIMID AS UstUretimId
      ,ISNULL((SELECT TOP 1 UNO FROM URETIM WHERE ID=URT.ANAURETIMID),'') AS UstUretimNo
      ,CASE WHEN ROTA.SRC = 1 THEN CAST(1 as bit) ELSE CAST(0 AS bit) END AS RotaSurecliMi
      ,ROY.SURECDEVAMONAY AS SurecDevamOnay
FROM URTROY ROY WITH(NOLOCK)

LEFT OUTER JOIN URTROY URTROY_ONCEKI_ISTASYON ON URTROY_ONCEKI_ISTASYON.URTREF = ROY.URTREF AND URTROY_ONCEKI_ISTASYON.OPRSSIRA = ROY.OPRSSIRA - 1
LEFT OUTER JOIN URETIMMAMUL MAMUL WITH(NOLOCK) ON ROY.URTREF = MAMUL.UREF
LEFT OUTER JOIN ROTA ON ROTA.ID = ROY.ROTAID
LEFT OUTER JOIN URETIM URT WITH(NOLOCK) ON ROY.URTREF = URT.ID
LEFT OUTER JOIN RSTSIPARIS PROJE ON PROJE.ID = URT.RSTSIPREF
LEFT OUTER JOIN KULLANICIOPERASYON ON KULLANICIOPERASYON.OPERASYONID = ROY.OPRSID AND KULLANICIOPERASYON.KULLANICIID = {kullaniciId}
LEFT OUTER JOIN TARIF ON TARIF.ID = ROY.TARIFID

WHERE ({kullaniciId} = 1 OR KULLANICIOPERASYON.KULLANICIID IS NOT NULL) AND
      MAMUL.ID IS NOT NULL AND
      (ROY.START = 1 OR (ROY.START = 2 AND ROY.STARTDATE <= GETDATE())) AND
      URT.FIRMNR = @firmaNo AND
      ROY.ISTID = @istasyonId AND
      (ROTA.SRC = 0 OR URTROY_ONCEKI_ISTASYON.URTREF IS NULL OR URTROY_ONCEKI_ISTASYON.DRM = 2 OR URTROY_ONCEKI_ISTASYON.SURECDEVAMONAY = 1)
      {filter}
ORDER BY PROJE.BELGENO";

        DbParameter firmaNoParam = new DbParameter("@firmaNo", firmaNo);
        DbParameter istasyonIdParam = new DbParameter("@istasyonId", istasyonId);
        DbParameter cariKodParam = new DbParameter("@cariKod", cariKod ?? string.Empty);

        List<IstasyonOperasyonu> liste = Database.Read<IstasyonOperasyonu>(sorgu, firmaNoParam, istasyonIdParam, cariKodParam);

        // One instance is built on the inherited UretimCalismaVeritabani and reused for every row,
        // but it is still called once per row, so the work grows with the size of the list.
        ParcaliUretimDatabase parcaliUretimDatabase = new ParcaliUretimDatabase(UretimCalismaVeritabani);

        liste.ForEach(x =>
        {
            // Passes the product row id (URETIMMAMUL.ID) and the operation row id with
            // ParcaliUretimTur.Mamul. The three quantities fill properties that the SQL does not
            // select.
            OperasyonMiktarBilgileri miktarlar = parcaliUretimDatabase.OperasyonMiktarBilgileriAl(x.UretimMamulId, x.Id, ParcaliUretimTur.Mamul);
            x.MamulOperasyondaUretilenMiktar = miktarlar.TamamlananMiktar;
            x.MamulRevizeEdilenMiktar = miktarlar.RevizeEdilenMiktar;
            x.MamulRevizeEdilmesiGerekenMiktar = miktarlar.RevizeEdilmesiGerekenMiktar;
        });

        return liste;
    }

    /// <summary>
    /// Lists operations on the station whose route has SRC 1 and whose previous operation (OPRSSIRA
    /// - 1) has a DRM other than 2. A first operation has no previous row, so the &lt;&gt;
    /// comparison meets NULL and the row is left out. The ROTA.SRC condition also drops productions
    /// that have no URTROY row on this station, even though the joins are LEFT. Results are ordered
    /// by production end date, then by operation order.
    /// </summary>
    public List<IstasyonSiradaBekleyenIsEmri> OncekiOperasyonuBekleyenOperasyonlar(int firmaNo, int istasyonId, int? projeId, string cariKod)
    {
        string filter = string.Empty;
        if (projeId.HasValue && projeId.Value > 0)
        {
            filter += $" AND URETIM.RSTSIPREF = {projeId.Value}";
        }

        if (!string.IsNullOrWhiteSpace(cariKod))
        {
            filter += " AND URETIM.CRKOD = @cariKod";
        }

        // SiraDurum reads "a / b / c". The value a is one past the highest OPRSSIRA with DRM 2 in
        // the production, or 1 when there is none; b is this row's OPRSSIRA, and c is the highest
        // OPRSSIRA. For example, with operations 1 to 5 where 1 and 2 have DRM 2, row 4 shows "3 /
        // 4 / 5".
        string sorgu = $@"
SELECT CONVERT(nvarchar, ISNULL(URTROY_SON_TAMAMLANAN_ISTASYON.OPRSSIRA + 1, 1)) + ' / ' + CONVERT(nvarchar, URTROY.OPRSSIRA) + ' / ' + CONVERT(nvarchar, URTROY_SON_ISTASYON.OPRSSIRA) AS SiraDurum
      ,URTROY_ONCEKI_ISTASYON.DRM AS OncekiOperasyonDurumu
      ,URTROY_ONCEKI_ISTASYON.OPRS AS OncekiOperasyon
      ,URTROY_ONCEKI_ISTASYON.IST AS OncekiIstasyon
      ,URETIM.ID
      ,URETIM.UNO
      ,URETIM.UACK
      ,URETIM.BNO
      ,URETIM.SIPNO AS SIPARISNO
      ,URETIM.DIZNO
      ,URETIM.PRJ
      ,URETIM.BTARIH
      ,URETIM.ETARIH
      ,URETIMMAMUL.MREF
      ,URETIMMAMUL.MKOD
      ,URETIMMAMUL.MACK
      ,URETIMMAMUL.MBIRIM
      ,URETIMMAMUL.MIKTAR
      ,URETIMMAMUL.AMBAR
      ,URTROY.ID AS URTROYID
      ,URTROY.OPRSID
      ,URTROY.OPRS
      ,URTROY.ISLEM
      ,URTROY.OPRSSIRA
      ,URTROY.ISTID AS IstasyonId
FROM URETIM

LEFT JOIN RSTSIPARIS ON RSTSIPARIS.ID = URETIM.RSTSIPREF
LEFT JOIN URETIMMAMUL ON URETIMMAMUL.UREF = URETIM.ID
LEFT JOIN URTROY ON URTROY.URTREF = URETIM.ID AND URTROY.ISTID = @istasyonId
LEFT JOIN ROTA ON ROTA.ID = URTROY.ROTAID
LEFT JOIN URTROY URTROY_ONCEKI_ISTASYON ON URTROY_ONCEKI_ISTASYON.URTREF = URETIM.ID AND URTROY_ONCEKI_ISTASYON.OPRSSIRA = URTROY.OPRSSIRA - 1
LEFT JOIN (
    SELECT URTREF
          ,MAX(OPRSSIRA) AS OPRSSIRA
    FROM URTROY
    WHERE DRM = 2
    GROUP BY URTREF
) URTROY_SON_TAMAMLANAN_ISTASYON ON URTROY_SON_TAMAMLANAN_ISTASYON.URTREF = URETIM.ID
LEFT JOIN (
    SELECT URTREF
          ,MAX(OPRSSIRA) AS OPRSSIRA
    FROM URTROY
    GROUP BY URTREF
) URTROY_SON_ISTASYON ON URTROY_SON_ISTASYON.URTREF = URETIM.ID

WHERE URETIM.FIRMNR = @firmaNo AND
      ROTA.SRC = 1 AND
      (URTROY.START = 1 OR (URTROY.START = 2 AND URTROY.STARTDATE <= GETDATE())) AND
      URTROY_ONCEKI_ISTASYON.DRM <> 2
      {filter}

ORDER BY URETIM.ETARIH, URTROY.OPRSSIRA";

        DbParameter firmaNoParam = new DbParameter("@firmaNo", firmaNo);
        DbParameter istasyonIdParam = new DbParameter("@istasyonId", istasyonId);
        DbParameter cariKodParam = new DbParameter("@cariKod", cariKod ?? string.Empty);

        return Database.Read<IstasyonSiradaBekleyenIsEmri>(sorgu, firmaNoParam, istasyonIdParam, cariKodParam);
    }
    /// <summary>
    /// Setting 1 lets the next operation of the same production pass the previous-step test in
    /// Istasyonlar and IstasyonOperasyonlari even when this row's DRM is not 2.
    /// OncekiOperasyonuBekleyenOperasyonlar tests DRM alone, so that next operation can then appear
    /// in both lists.
    /// </summary>
    public void IsEmriSurecDevamOnayDegistir(int urtroyId, int deger)
    {
        string query = $"UPDATE URTROY SET SURECDEVAMONAY = {deger} WHERE ID = {urtroyId}";
        Database.ExecuteNonQuery(query);
    }
}
