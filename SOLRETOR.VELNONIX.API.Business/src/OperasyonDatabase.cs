/*
 * Queries the production database for operations and for the routing steps that are ready to work
 * on. Operasyonlar counts, per operation, the ready routing rows in each status, limited by user
 * rights and optional company, customer and project filters. IstasyonOperasyonlari returns the
 * ready rows of one operation with their production, product, project and recipe data, then fills
 * in quantities per row from ParcaliUretimDatabase. A row is ready when it has started or its
 * start date has passed, and also when the route's SRC is 0, or it has no previous step (OPRSSIRA
 * minus one) in the same production, or that step has DRM 2 or SURECDEVAMONAY 1.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.API.Business
{
    public class OperasyonDatabase : DatabaseBaseUretim
    {
        public OperasyonDatabase(string database) : base(database)
        {
        }

        /// <summary>
        /// A null or zero firmaNo or projeId, and a blank cariKod, add no filter. A kullaniciId of
        /// 1 sees every operation; any other id sees only the operations linked to it in
        /// KULLANICIOPERASYON.
        /// </summary>
        public List<OperasyonIstatistikViewModel> Operasyonlar(
            int kullaniciId,
            int? firmaNo,
            string cariKod,
            int? projeId)
        {
            // Template of a grouped count subquery, with a {0} placeholder for the status. It
            // passes through string.Format once per status below, so any literal brace appended to
            // it would make Format throw. Values appended with interpolation before that point are
            // already plain text.
            string operasyonIstatistikleriQuery = @"
SELECT URTROY.OPRSID
      ,COUNT(1) AS COUNT
FROM URTROY
LEFT JOIN URTROY URTROY_ONCEKI_ISTASYON ON URTROY_ONCEKI_ISTASYON.URTREF = URTROY.URTREF AND URTROY_ONCEKI_ISTASYON.OPRSSIRA = URTROY.OPRSSIRA - 1
LEFT JOIN URETIM ON URETIM.ID = URTROY.URTREF
LEFT JOIN ROTA ON ROTA.ID = URTROY.ROTAID
WHERE (URTROY.START = 1 OR (URTROY.START = 2 AND URTROY.STARTDATE <= GETDATE())) AND
      (ROTA.SRC = 0 OR URTROY_ONCEKI_ISTASYON.URTREF IS NULL OR URTROY_ONCEKI_ISTASYON.DRM = 2 OR URTROY_ONCEKI_ISTASYON.SURECDEVAMONAY = 1) AND
      URTROY.DRM = {0}";

            // Holds at most @cariKod. That one parameter serves every formatted subquery and the
            // outer filter, because they all use the same name.
            var parametreler = new List<Core.MsSQL.DbParameter>();

            // Filters are added to the template before formatting, so all five status counts
            // respect them.
            if (firmaNo.HasValue && firmaNo.Value > 0)
                operasyonIstatistikleriQuery += $" AND URETIM.FIRMNR = '{firmaNo}'";

            if (!string.IsNullOrWhiteSpace(cariKod))
            {
                operasyonIstatistikleriQuery += " AND URETIM.CRKOD = @cariKod";
                parametreler.Add(new Core.MsSQL.DbParameter("@cariKod", cariKod));
            }

            if (projeId.HasValue && projeId.Value > 0)
                operasyonIstatistikleriQuery += $" AND URETIM.RSTSIPREF = {projeId}";

            operasyonIstatistikleriQuery += " GROUP BY URTROY.OPRSID";

            // Each status joins its own copy of the subquery, so an operation with no ready row in
            // a status gets NULL, not 0, in that column. For example, 3 waiting rows and none
            // started give Beklemede 3 and Basladi NULL.
            var sql = $@"
SELECT OPERASYON.ID AS Id
      ,OPERASYON.NO AS Numara
      ,OPERASYON.ACK AS Aciklama
      ,OPERASYON.FASON AS Fason
      ,OPERASYON.SURE AS Sure
      ,BEKLEMEDE.COUNT AS Beklemede
      ,BASLADI.COUNT AS Basladi
      ,TAMAMLANDI.COUNT AS Tamamlandi
      ,DURDURULDU.COUNT AS Durduruldu
      ,PARK.COUNT AS Park
FROM OPERASYON

LEFT JOIN ({string.Format(operasyonIstatistikleriQuery, (int)UretimDurumu.Beklemede)}) BEKLEMEDE ON BEKLEMEDE.OPRSID = OPERASYON.ID
LEFT JOIN ({string.Format(operasyonIstatistikleriQuery, (int)UretimDurumu.Basladi)}) BASLADI ON BASLADI.OPRSID = OPERASYON.ID
LEFT JOIN ({string.Format(operasyonIstatistikleriQuery, (int)UretimDurumu.Tamamlandi)}) TAMAMLANDI ON TAMAMLANDI.OPRSID = OPERASYON.ID
LEFT JOIN ({string.Format(operasyonIstatistikleriQuery, (int)UretimDurumu.Durduruldu)}) DURDURULDU ON DURDURULDU.OPRSID = OPERASYON.ID
LEFT JOIN ({string.Format(operasyonIstatistikleriQuery, (int)IsEmriDurumu.Park)}) PARK ON PARK.OPRSID = OPERASYON.ID

WHERE ({kullaniciId} = 1 OR ID IN (SELECT OPERASYONID FROM KULLANICIOPERASYON WHERE KULLANICIID = {kullaniciId}))
";

            // The outer filters use this condition alone, without the previous-step rule. They
            // keep only operations that have a started routing row in a production whose DRM is
            // not Tamamlandi and that matches the filter.
            string baslangicKosulu = "(START = 1 OR (START = 2 AND STARTDATE <= GETDATE()))";

            if (firmaNo.HasValue && firmaNo.Value > 0)
                sql += $" AND ID IN (SELECT OPRSID FROM URTROY WHERE {baslangicKosulu} AND URTREF IN (SELECT ID FROM URETIM WHERE DRM <> {((int)UretimDurumu.Tamamlandi)} AND FIRMNR = '{firmaNo}'))";

            if (!string.IsNullOrWhiteSpace(cariKod))
                sql += $" AND ID IN (SELECT OPRSID FROM URTROY WHERE {baslangicKosulu} AND URTREF IN (SELECT ID FROM URETIM WHERE DRM <> {((int)UretimDurumu.Tamamlandi)} AND CRKOD = @cariKod))";

            if (projeId.HasValue && projeId.Value > 0)
                sql += $" AND ID IN (SELECT OPRSID FROM URTROY WHERE {baslangicKosulu} AND URTREF IN (SELECT ID FROM URETIM WHERE DRM <> {((int)UretimDurumu.Tamamlandi)} AND RSTSIPREF = {projeId}))";

            return Database.Read<OperasyonIstatistikViewModel>(sql, parametreler.ToArray()).ToList();
        }

        /// <summary>
        /// Returns null when no operation has this id.
        /// </summary>
        public Operasyon Operasyon(int operasyonId)
        {
            return Database.GetTable<Operasyon>().Select().Where("ID = @p1", new Core.MsSQL.DbParameter("@p1", operasyonId)).ToList().FirstOrDefault();
        }

        /// <summary>
        /// firmaNo and operasyonId are always applied; projeId above 0 and a non-blank cariKod
        /// narrow the result further. Rows with no URETIMMAMUL match are dropped, and a production
        /// with several products yields one row per product for each routing row.
        /// </summary>
        public List<IstasyonOperasyonu> IstasyonOperasyonlari(int kullaniciId, int firmaNo, int operasyonId, int? projeId, string cariKod)
        {
            string kosul = string.Empty;

            if (projeId.HasValue && projeId.Value > 0)
                kosul += $" AND URT.RSTSIPREF = {projeId.Value}";

            if (!string.IsNullOrWhiteSpace(cariKod))
                kosul += " AND URT.CRKOD = @cariKod";

            // AnaUretimId is looked up by production number within the same company. UstUretimNo
            // falls back to an empty string when the parent id has no row.
            var sql = $@"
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
      ROY.OPRSID = @operasyonId AND
      (ROTA.SRC = 0 OR URTROY_ONCEKI_ISTASYON.URTREF IS NULL OR URTROY_ONCEKI_ISTASYON.DRM = 2 OR URTROY_ONCEKI_ISTASYON.SURECDEVAMONAY = 1)
      {kosul}
ORDER BY PROJE.BELGENO";

            var firmaNoP = new Core.MsSQL.DbParameter("@firmaNo", firmaNo);

            var operasyonIdP = new Core.MsSQL.DbParameter("@operasyonId", operasyonId);

            var parametreler = new List<Core.MsSQL.DbParameter> { firmaNoP, operasyonIdP };

            // @cariKod is added only when kosul refers to it, so the parameter list always matches
            // the SQL.
            if (!string.IsNullOrWhiteSpace(cariKod))
                parametreler.Add(new Core.MsSQL.DbParameter("@cariKod", cariKod));

            var operasyonlar = Database.Read<IstasyonOperasyonu>(sql, parametreler.ToArray());

            // UretimCalismaVeritabani comes from the base class. One quantity lookup runs per
            // returned row, keyed by that row's product id and routing row id.
            var parcaliUretimDatabase = new ParcaliUretimDatabase(UretimCalismaVeritabani);

            // Sets the three quantity fields on each row in place, so the returned list already
            // carries them.
            operasyonlar.ForEach(x =>
            {
                var miktarlar = parcaliUretimDatabase.OperasyonMiktarBilgileriAl(x.UretimMamulId, x.Id, ParcaliUretimTur.Mamul);

                x.MamulOperasyondaUretilenMiktar = miktarlar.TamamlananMiktar;

                x.MamulRevizeEdilenMiktar = miktarlar.RevizeEdilenMiktar;

                x.MamulRevizeEdilmesiGerekenMiktar = miktarlar.RevizeEdilmesiGerekenMiktar;
            });

            return operasyonlar;
        }
    }
}
