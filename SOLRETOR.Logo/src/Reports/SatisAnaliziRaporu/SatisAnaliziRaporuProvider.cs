/*
 * Builds a per-item sales and returns analysis for one account, selected by Filter.CariId, from
 * the period's stock slip lines. GetReport checks the filter and runs one SQL query that joins
 * slip lines, slip headers, items, the item's main unit and an optional brand. It groups the rows
 * per item into sales and return totals, both overall and per calendar month, then adds up monthly
 * revenue across items. Three helpers then fill the highest and lowest revenue months, the months
 * with no sales, and collection totals. All of them read from the same report object.
 * _periodContext supplies both the table names that go into the SQL and the data access, so Filter
 * must be set before GetReport is called.
 */
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using System;
using System.Linq;

namespace SOLRETOR.Logo.Reports.SatisAnaliziRaporu
{
    public class SatisAnaliziRaporuProvider
    {
        /// <summary>
        /// Replaced with an empty filter by the constructor. GetReport throws if a caller sets it
        /// to null or leaves CariId at zero or below.
        /// </summary>
        public SatisAnaliziRaporuFilter Filter { get; set; }

        /// <summary>
        /// Source of period-specific table names through Table&lt;T&gt; and of query execution and
        /// CLFLINE lookups. The provider never replaces it.
        /// </summary>
        private readonly PeriodContext _periodContext;
        public SatisAnaliziRaporuProvider(PeriodContext periodContext)
        {
            _periodContext = periodContext;
            this.Filter = new SatisAnaliziRaporuFilter();
        }
        /// <summary>
        /// Returns a new report object on each call. The result depends only on Filter and the
        /// current database contents.
        /// </summary>
        public SatisAnaliziRaporuRM GetReport()
        {

            if (this.Filter == null)
            {
                throw new InvalidOperationException("Filtre gereklidir");
            }
            // CariId is formatted straight into the WHERE clause, so a non-positive value is
            // rejected before any SQL is built.
            if (Filter.CariId <= 0)
            {
                throw new InvalidOperationException("Cari referansı gereklidir");
            }
            // Miktar scales AMOUNT by UINFO2 / UINFO1 and is 0 when either value is not positive;
            // for example AMOUNT 12, UINFO1 4, UINFO2 1 gives 12 / 4 * 1 = 3. Ciro is line net
            // plus VAT. Only slips and lines with CANCELLED = 0, the listed TRCODE and LINETYPE
            // values, and this account are read. The ITEMS.CODE ordering decides the order of
            // Malzemeler below. The column aliases match the DbRow property names.
            var query =
                $@"
SELECT STFICHE.DATE_ AS FisTarihi
      ,STFICHE.FTIME AS FisSaati
      ,STFICHE.TRCODE AS Tur
      ,ITEMS.LOGICALREF AS MalzemeId
      ,ITEMS.CODE AS MalzemeKodu
      ,ITEMS.NAME AS MalzemeAciklamasi
      ,ITEMS.NAME3 AS MalzemeAciklamasi2
      ,ITEMS.NAME4 AS MalzemeAciklamasi3
      ,ITEMS.STGRPCODE AS MalzemeGrupKodu
      ,MARK.CODE AS Marka
      ,UNITSETL.LOGICALREF AS BirimId
      ,UNITSETL.CODE AS Birim
      ,CASE WHEN STLINE.UINFO1 > 0 AND STLINE.UINFO2 > 0 THEN STLINE.AMOUNT / STLINE.UINFO1 * STLINE.UINFO2 ELSE 0 END AS Miktar
      ,STLINE.LINENET + STLINE.VATAMNT AS Ciro
FROM {Table<LG_FFF_PP_STLINE>()} STLINE
INNER JOIN {Table<LG_FFF_PP_STFICHE>()} STFICHE ON STFICHE.LOGICALREF = STLINE.STFICHEREF
INNER JOIN {Table<LG_FFF_ITEMS>()} ITEMS ON ITEMS.LOGICALREF = STLINE.STOCKREF
INNER JOIN {Table<LG_FFF_UNITSETL>()} UNITSETL ON UNITSETL.UNITSETREF = ITEMS.UNITSETREF AND UNITSETL.MAINUNIT = 1
LEFT JOIN {Table<LG_FFF_MARK>()} MARK ON MARK.LOGICALREF = ITEMS.MARKREF
WHERE STFICHE.CANCELLED = 0 AND
      STFICHE.TRCODE IN (2, 3, 7, 8) AND
      STLINE.CANCELLED = 0 AND
      STLINE.LINETYPE IN (0, 1, 5, 6, 7) AND
      STFICHE.CLIENTREF = {Filter.CariId}
ORDER BY ITEMS.CODE";

            var results = _periodContext.Database.ExecuteList<DbRow>(query, null);
            var son = new SatisAnaliziRaporuRM();

            // GroupBy keeps the order in which each item first appears, so items stay sorted by
            // code. Each group holds every qualifying line of one item, across all slips.
            foreach (var item in results.GroupBy(x => x.MalzemeId))
            {
                // Split by slip type into sale rows and return rows. A row whose Tur matches
                // neither pair still creates the item entry but adds to neither side's totals.
                var faturalar = item.Where(x => x.Tur == STFICHE_TRCODE.PerakendeSatisIrsaliyesi || x.Tur == STFICHE_TRCODE.ToptanSatisIrsaliyesi).ToList();
                var iadeler = item.Where(x => x.Tur == STFICHE_TRCODE.PerakendeSatisIadeIrsaliyesi || x.Tur == STFICHE_TRCODE.ToptanSatisIadeIrsaliyesi).ToList();

                // Descriptive fields, unit and brand come from the first row of the group; the
                // join gives every row of one item the same values for these.
                var malzeme = item.First();

                // Counts sale lines, not slips. An item sold on two lines of the same slip is left
                // out, and so is an item with only returns.
                if (faturalar.Count == 1)
                {
                    son.TekrarsizAlinanMalzemeler.Add(new SatisAnaliziRaporuTekrarsizAlinanMalzemeRM()
                    {
                        MalzemeId = malzeme.MalzemeId,
                        MalzemeKodu = malzeme.MalzemeKodu,
                        MalzemeAciklamasi = malzeme.MalzemeAciklamasi,
                        MalzemeAciklamasi2 = malzeme.MalzemeAciklamasi2,
                        MalzemeAciklamasi3 = malzeme.MalzemeAciklamasi3,
                    });
                }

                // Collects distinct non-blank brands in order of first appearance. Contains is a
                // linear search over the list built so far.
                if (!string.IsNullOrWhiteSpace(malzeme.Marka) && !son.Markalar.Contains(malzeme.Marka))
                {
                    son.Markalar.Add(malzeme.Marka);
                }

                // Each monthly figure filters on FisTarihi.Month only, so lines from the same
                // month of different years add together. Sum over an empty list gives 0, so months
                // without lines stay 0. Revenue and quantity include sale rows only; returns go to
                // the separate Iade fields and are not subtracted.
                var rapor = new SatisAnaliziRaporuMalzemeRM()
                {
                    GrupKodu = malzeme.MalzemeGrupKodu,

                    MalzemeId = malzeme.MalzemeId,
                    MalzemeKodu = malzeme.MalzemeKodu,
                    MalzemeAciklamasi = malzeme.MalzemeAciklamasi,
                    MalzemeAciklamasi2 = malzeme.MalzemeAciklamasi2,
                    MalzemeAciklamasi3 = malzeme.MalzemeAciklamasi3,
                    BirimId = malzeme.BirimId,
                    Birim = malzeme.Birim,
                    Miktar = faturalar.Sum(x => x.Miktar),
                    IadeMiktari = iadeler.Sum(x => x.Miktar),
                    Ciro = faturalar.Sum(x => x.Ciro),
                    IadeTutari = iadeler.Sum(x => x.Ciro),
                    OcakMiktar = faturalar.Where(x => x.FisTarihi.Month == 1).Sum(x => x.Miktar),
                    SubatMiktar = faturalar.Where(x => x.FisTarihi.Month == 2).Sum(x => x.Miktar),
                    MartMiktar = faturalar.Where(x => x.FisTarihi.Month == 3).Sum(x => x.Miktar),
                    NisanMiktar = faturalar.Where(x => x.FisTarihi.Month == 4).Sum(x => x.Miktar),
                    MayisMiktar = faturalar.Where(x => x.FisTarihi.Month == 5).Sum(x => x.Miktar),
                    HaziranMiktar = faturalar.Where(x => x.FisTarihi.Month == 6).Sum(x => x.Miktar),
                    TemmuzMiktar = faturalar.Where(x => x.FisTarihi.Month == 7).Sum(x => x.Miktar),
                    AgustosMiktar = faturalar.Where(x => x.FisTarihi.Month == 8).Sum(x => x.Miktar),
                    EylulMiktar = faturalar.Where(x => x.FisTarihi.Month == 9).Sum(x => x.Miktar),
                    EkimMiktar = faturalar.Where(x => x.FisTarihi.Month == 10).Sum(x => x.Miktar),
                    KasimMiktar = faturalar.Where(x => x.FisTarihi.Month == 11).Sum(x => x.Miktar),
                    AralikMiktar = faturalar.Where(x => x.FisTarihi.Month == 12).Sum(x => x.Miktar),
                    OcakCiro = faturalar.Where(x => x.FisTarihi.Month == 1).Sum(x => x.Ciro),
                    SubatCiro = faturalar.Where(x => x.FisTarihi.Month == 2).Sum(x => x.Ciro),
                    MartCiro = faturalar.Where(x => x.FisTarihi.Month == 3).Sum(x => x.Ciro),
                    NisanCiro = faturalar.Where(x => x.FisTarihi.Month == 4).Sum(x => x.Ciro),
                    MayisCiro = faturalar.Where(x => x.FisTarihi.Month == 5).Sum(x => x.Ciro),
                    HaziranCiro = faturalar.Where(x => x.FisTarihi.Month == 6).Sum(x => x.Ciro),
                    TemmuzCiro = faturalar.Where(x => x.FisTarihi.Month == 7).Sum(x => x.Ciro),
                    AgustosCiro = faturalar.Where(x => x.FisTarihi.Month == 8).Sum(x => x.Ciro),
                    EylulCiro = faturalar.Where(x => x.FisTarihi.Month == 9).Sum(x => x.Ciro),
                    EkimCiro = faturalar.Where(x => x.FisTarihi.Month == 10).Sum(x => x.Ciro),
                    KasimCiro = faturalar.Where(x => x.FisTarihi.Month == 11).Sum(x => x.Ciro),
                    AralikCiro = faturalar.Where(x => x.FisTarihi.Month == 12).Sum(x => x.Ciro),
                    OcakIadeMiktari = iadeler.Where(x => x.FisTarihi.Month == 1).Sum(x => x.Miktar),
                    SubatIadeMiktari = iadeler.Where(x => x.FisTarihi.Month == 2).Sum(x => x.Miktar),
                    MartIadeMiktari = iadeler.Where(x => x.FisTarihi.Month == 3).Sum(x => x.Miktar),
                    NisanIadeMiktari = iadeler.Where(x => x.FisTarihi.Month == 4).Sum(x => x.Miktar),
                    MayisIadeMiktari = iadeler.Where(x => x.FisTarihi.Month == 5).Sum(x => x.Miktar),
                    HaziranIadeMiktari = iadeler.Where(x => x.FisTarihi.Month == 6).Sum(x => x.Miktar),
                    TemmuzIadeMiktari = iadeler.Where(x => x.FisTarihi.Month == 7).Sum(x => x.Miktar),
                    AgustosIadeMiktari = iadeler.Where(x => x.FisTarihi.Month == 8).Sum(x => x.Miktar),
                    EylulIadeMiktari = iadeler.Where(x => x.FisTarihi.Month == 9).Sum(x => x.Miktar),
                    EkimIadeMiktari = iadeler.Where(x => x.FisTarihi.Month == 10).Sum(x => x.Miktar),
                    KasimIadeMiktari = iadeler.Where(x => x.FisTarihi.Month == 11).Sum(x => x.Miktar),
                    AralikIadeMiktari = iadeler.Where(x => x.FisTarihi.Month == 12).Sum(x => x.Miktar),
                    OcakIadeTutari = iadeler.Where(x => x.FisTarihi.Month == 1).Sum(x => x.Ciro),
                    SubatIadeTutari = iadeler.Where(x => x.FisTarihi.Month == 2).Sum(x => x.Ciro),
                    MartIadeTutari = iadeler.Where(x => x.FisTarihi.Month == 3).Sum(x => x.Ciro),
                    NisanIadeTutari = iadeler.Where(x => x.FisTarihi.Month == 4).Sum(x => x.Ciro),
                    MayisIadeTutari = iadeler.Where(x => x.FisTarihi.Month == 5).Sum(x => x.Ciro),
                    HaziranIadeTutari = iadeler.Where(x => x.FisTarihi.Month == 6).Sum(x => x.Ciro),
                    TemmuzIadeTutari = iadeler.Where(x => x.FisTarihi.Month == 7).Sum(x => x.Ciro),
                    AgustosIadeTutari = iadeler.Where(x => x.FisTarihi.Month == 8).Sum(x => x.Ciro),
                    EylulIadeTutari = iadeler.Where(x => x.FisTarihi.Month == 9).Sum(x => x.Ciro),
                    EkimIadeTutari = iadeler.Where(x => x.FisTarihi.Month == 10).Sum(x => x.Ciro),
                    KasimIadeTutari = iadeler.Where(x => x.FisTarihi.Month == 11).Sum(x => x.Ciro),
                    AralikIadeTutari = iadeler.Where(x => x.FisTarihi.Month == 12).Sum(x => x.Ciro)
                };
                son.Malzemeler.Add(rapor);
            }
            // These totals must be filled before EnYuksekVeDusukCiroAyAyarla runs, because it
            // reads only the Toplam month fields. ToplamCiro covers sales only, not returns.
            son.ToplamCiro = son.Malzemeler.Sum(x => x.Ciro);
            son.ToplamOcakCiro = son.Malzemeler.Sum(x => x.OcakCiro);
            son.ToplamSubatCiro = son.Malzemeler.Sum(x => x.SubatCiro);
            son.ToplamMartCiro = son.Malzemeler.Sum(x => x.MartCiro);
            son.ToplamNisanCiro = son.Malzemeler.Sum(x => x.NisanCiro);
            son.ToplamMayisCiro = son.Malzemeler.Sum(x => x.MayisCiro);
            son.ToplamHaziranCiro = son.Malzemeler.Sum(x => x.HaziranCiro);
            son.ToplamTemmuzCiro = son.Malzemeler.Sum(x => x.TemmuzCiro);
            son.ToplamAgustosCiro = son.Malzemeler.Sum(x => x.AgustosCiro);
            son.ToplamEylulCiro = son.Malzemeler.Sum(x => x.EylulCiro);
            son.ToplamEkimCiro = son.Malzemeler.Sum(x => x.EkimCiro);
            son.ToplamKasimCiro = son.Malzemeler.Sum(x => x.KasimCiro);
            son.ToplamAralikCiro = son.Malzemeler.Sum(x => x.AralikCiro);
            EnYuksekVeDusukCiroAyAyarla(son);
            // Reads the per-item monthly quantities, so it needs Malzemeler to be complete.
            SatisYapilmayanAylarAyarla(son);
            // Adds collection figures from a separate source, using the same Filter.CariId.
            TahsilatlariAyarla(son);
            return son;
        }
        /// <summary>
        /// Sets month numbers 1–12 for the highest and lowest non-zero monthly revenue. Months at
        /// zero or below are skipped. Because both comparisons are strict, a tie keeps the earlier
        /// month. For totals Jan 0, Feb 500, Mar 200, Apr 500, the highest is 2 and the lowest is
        /// 3. If no month is positive, neither field is assigned and both keep their existing
        /// values.
        /// </summary>
        private void EnYuksekVeDusukCiroAyAyarla(SatisAnaliziRaporuRM sonuc)
        {
            var enYuksekCiro = 0d;
            // Starting at MaxValue lets the first positive month always become the lowest.
            var enDusukCiro = double.MaxValue;
            // The array position plus one is the reported month, so the order must stay January to
            // December.
            var cirolar = new double[]
            {
                    sonuc.ToplamOcakCiro,
                    sonuc.ToplamSubatCiro,
                    sonuc.ToplamMartCiro,
                    sonuc.ToplamNisanCiro,
                    sonuc.ToplamMayisCiro,
                    sonuc.ToplamHaziranCiro,
                    sonuc.ToplamTemmuzCiro,
                    sonuc.ToplamAgustosCiro,
                    sonuc.ToplamEylulCiro,
                    sonuc.ToplamEkimCiro,
                    sonuc.ToplamKasimCiro,
                    sonuc.ToplamAralikCiro,
            };
            for (int i = 0; i < cirolar.Length; i++)
            {
                var ciro = cirolar[i];
                if (ciro > 0 && ciro > enYuksekCiro)
                {
                    sonuc.EnYuksekCiroAy = (i + 1);
                    enYuksekCiro = ciro;
                }
                if (ciro > 0 && ciro < enDusukCiro)
                {
                    sonuc.EnDusukCiroAy = (i + 1);
                    enDusukCiro = ciro;
                }
            }
        }
        /// <summary>
        /// Adds a month number when every item's sale quantity for that month is 0. All returns
        /// true on an empty sequence, so a report with no items lists all twelve months. Return
        /// quantities are not checked. A month whose lines all had Miktar forced to 0 by the UINFO
        /// check also counts as having no sales. Months are appended to the existing list and it is
        /// not cleared first.
        /// </summary>
        private void SatisYapilmayanAylarAyarla(SatisAnaliziRaporuRM sonuc)
        {
            if (sonuc.Malzemeler.All(x => x.OcakMiktar == 0))
            {
                sonuc.SatisYapilmayanAylar.Add(1);
            }

            if (sonuc.Malzemeler.All(x => x.SubatMiktar == 0))
            {
                sonuc.SatisYapilmayanAylar.Add(2);
            }

            if (sonuc.Malzemeler.All(x => x.MartMiktar == 0))
            {
                sonuc.SatisYapilmayanAylar.Add(3);
            }
            if (sonuc.Malzemeler.All(x => x.NisanMiktar == 0))
            {
                sonuc.SatisYapilmayanAylar.Add(4);
            }

            if (sonuc.Malzemeler.All(x => x.MayisMiktar == 0))
            {
                sonuc.SatisYapilmayanAylar.Add(5);
            }

            if (sonuc.Malzemeler.All(x => x.HaziranMiktar == 0))
            {
                sonuc.SatisYapilmayanAylar.Add(6);
            }

            if (sonuc.Malzemeler.All(x => x.TemmuzMiktar == 0))
            {
                sonuc.SatisYapilmayanAylar.Add(7);
            }

            if (sonuc.Malzemeler.All(x => x.AgustosMiktar == 0))
            {
                sonuc.SatisYapilmayanAylar.Add(8);
            }

            if (sonuc.Malzemeler.All(x => x.EylulMiktar == 0))
            {
                sonuc.SatisYapilmayanAylar.Add(9);
            }

            if (sonuc.Malzemeler.All(x => x.EkimMiktar == 0))
            {
                sonuc.SatisYapilmayanAylar.Add(10);
            }

            if (sonuc.Malzemeler.All(x => x.KasimMiktar == 0))
            {
                sonuc.SatisYapilmayanAylar.Add(11);
            }

            if (sonuc.Malzemeler.All(x => x.AralikMiktar == 0))
            {
                sonuc.SatisYapilmayanAylar.Add(12);
            }
        }
        /// <summary>
        /// Wraps the period context's table-name lookup. The result is spliced directly into the
        /// SQL text.
        /// </summary>
        private string Table<T>()
        {
            return _periodContext.TableName<T>();
        }
        /// <summary>
        /// Filters CLFLINE rows for this account with IptalEdildi false and Alacaklar true, then
        /// totals AMOUNT overall and per calendar month. Year is ignored here as well.
        /// </summary>
        private void TahsilatlariAyarla(SatisAnaliziRaporuRM sonuc)
        {
            var filtre = new CariHesapHareketiFiltre()
            {
                CariId = Filter.CariId,
                IptalEdildi = false,
                Alacaklar = true
            };
            var tahsilatlar = _periodContext.CLFLINE.Bul(filtre);
            sonuc.ToplamTahsilat = tahsilatlar.Sum(x => x.AMOUNT);
            // GroupBy gives each month key at most once, so each assignment below runs at most
            // once and does not overwrite a previous sum. Months with no rows keep their existing
            // value.
            foreach (var item in tahsilatlar.GroupBy(x => x.DATE_.Month))
            {
                if (item.Key == 1)
                {
                    sonuc.ToplamOcakTahsilat = item.Sum(x => x.AMOUNT);
                }
                if (item.Key == 2)
                {
                    sonuc.ToplamSubatTahsilat = item.Sum(x => x.AMOUNT);
                }
                if (item.Key == 3)
                {
                    sonuc.ToplamMartTahsilat = item.Sum(x => x.AMOUNT);
                }
                if (item.Key == 4)
                {
                    sonuc.ToplamNisanTahsilat = item.Sum(x => x.AMOUNT);
                }
                if (item.Key == 5)
                {
                    sonuc.ToplamMayisTahsilat = item.Sum(x => x.AMOUNT);
                }
                if (item.Key == 6)
                {
                    sonuc.ToplamHaziranTahsilat = item.Sum(x => x.AMOUNT);
                }
                if (item.Key == 7)
                {
                    sonuc.ToplamTemmuzTahsilat = item.Sum(x => x.AMOUNT);
                }
                if (item.Key == 8)
                {
                    sonuc.ToplamAgustosTahsilat = item.Sum(x => x.AMOUNT);
                }
                if (item.Key == 9)
                {
                    sonuc.ToplamEylulTahsilat = item.Sum(x => x.AMOUNT);
                }
                if (item.Key == 10)
                {
                    sonuc.ToplamEkimTahsilat = item.Sum(x => x.AMOUNT);
                }
                if (item.Key == 11)
                {
                    sonuc.ToplamKasimTahsilat = item.Sum(x => x.AMOUNT);
                }
                if (item.Key == 12)
                {
                    sonuc.ToplamAralikTahsilat = item.Sum(x => x.AMOUNT);
                }
            }

            // A month is listed as having no collection when its total is exactly 0. This includes
            // months whose amounts cancel out, as well as months with no rows at all.
            if (sonuc.ToplamOcakTahsilat == 0)
            {
                sonuc.TahsilatYapilmayanAylar.Add(1);
            }

            if (sonuc.ToplamSubatTahsilat == 0)
            {
                sonuc.TahsilatYapilmayanAylar.Add(2);
            }

            if (sonuc.ToplamMartTahsilat == 0)
            {
                sonuc.TahsilatYapilmayanAylar.Add(3);
            }
            if (sonuc.ToplamNisanTahsilat == 0)
            {
                sonuc.TahsilatYapilmayanAylar.Add(4);
            }

            if (sonuc.ToplamMayisTahsilat == 0)
            {
                sonuc.TahsilatYapilmayanAylar.Add(5);
            }

            if (sonuc.ToplamHaziranTahsilat == 0)
            {
                sonuc.TahsilatYapilmayanAylar.Add(6);
            }

            if (sonuc.ToplamTemmuzTahsilat == 0)
            {
                sonuc.TahsilatYapilmayanAylar.Add(7);
            }

            if (sonuc.ToplamAgustosTahsilat == 0)
            {
                sonuc.TahsilatYapilmayanAylar.Add(8);
            }

            if (sonuc.ToplamEylulTahsilat == 0)
            {
                sonuc.TahsilatYapilmayanAylar.Add(9);
            }

            if (sonuc.ToplamEkimTahsilat == 0)
            {
                sonuc.TahsilatYapilmayanAylar.Add(10);
            }

            if (sonuc.ToplamKasimTahsilat == 0)
            {
                sonuc.TahsilatYapilmayanAylar.Add(11);
            }

            if (sonuc.ToplamAralikTahsilat == 0)
            {
                sonuc.TahsilatYapilmayanAylar.Add(12);
            }
        }
        /// <summary>
        /// Row shape for the report query. Each property is read from the SQL column with the same
        /// alias.
        /// </summary>
        class DbRow
        {
            public DateTime FisTarihi { get; set; }
            public int FisSaati { get; set; }
            /// <summary>
            /// TRCODE is read into the STFICHE_TRCODE enum. The sale and return checks in GetReport
            /// compare against these enum values, not the numbers in the SQL filter.
            /// </summary>
            public STFICHE_TRCODE Tur { get; set; }
            public int MalzemeId { get; set; }
            public string MalzemeKodu { get; set; }
            public string MalzemeAciklamasi { get; set; }
            public string MalzemeAciklamasi2 { get; set; }
            public string MalzemeAciklamasi3 { get; set; }
            public string MalzemeGrupKodu { get; set; }
            public string Marka { get; set; }
            public int BirimId { get; set; }
            public string Birim { get; set; }
            /// <summary>
            /// Already scaled by the UINFO ratio in SQL, or 0 when that ratio was not applied.
            /// </summary>
            public double Miktar { get; set; }
            public double Ciro { get; set; }
        }
    }
}
