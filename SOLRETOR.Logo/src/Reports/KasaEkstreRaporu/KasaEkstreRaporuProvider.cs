/*
 * Produces a cash-box statement with a running balance. CreateQuery builds SQL over one box's
 * lines in the period's table, leaving out cancelled lines and ordering by date, hour, minute and
 * reference. GetReport runs that SQL through the PeriodContext database and walks the rows in that
 * order. Date bounds are not in the SQL; they are applied in memory after each row's balance is
 * computed, so the first row shown already carries every earlier movement of the period. Filter
 * has to be assigned before GetReport is called.
 */
using SOLRETOR.Logo.Core.Sql;
using System;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Reports.KasaEkstreRaporu
{
    public class KasaEkstreRaporuProvider
    {
        /// <summary>
        /// Supplies the database used by GetReport and the firm and period numbers that CreateQuery
        /// formats into table names.
        /// </summary>
        private readonly PeriodContext _periodContext;
        /// <summary>
        /// Read by both GetReport and CreateQuery; GetReport rejects a null Filter, or a KasaId of
        /// zero or less, before any SQL is built.
        /// </summary>
        public KasaEkstreRaporuFilter Filter { get; set; }

        public KasaEkstreRaporuProvider(PeriodContext periodContext)
        {
            _periodContext = periodContext;
        }

        public List<KasaEkstreRaporuRM> GetReport()
        {
            // This check runs before CreateQuery, which reads Filter.KasaId without a null check
            // of its own.
            if (Filter == null || Filter.KasaId <= 0)
                throw new InvalidOperationException("Kasa referansı (KasaId) gereklidir.");
            string query = CreateQuery();
            List<KasaEkstreRaporuRM> results = _periodContext.Database.ExecuteList<KasaEkstreRaporuRM>(query);
            // The balance starts at zero, so it only reflects the lines this query returns;
            // nothing carries in from outside that set.
            double devredenBakiye = 0;
            List<KasaEkstreRaporuRM> filteredResults = new List<KasaEkstreRaporuRM>();
            foreach (var row in results)
            {
                row.DevredenBakiye = devredenBakiye;
                // The carried balance plus incoming minus outgoing: for example, carried 100 with
                // GirenTutar 50 and CikanTutar 20 gives Bakiye 130, which becomes the next row's
                // DevredenBakiye.
                row.Bakiye = row.DevredenBakiye + row.GirenTutar - row.CikanTutar;
                devredenBakiye = row.Bakiye;
                // The balance is updated before the date checks, so rows outside the range still
                // move it. Breaking at the first row after TarihSon is valid only because the
                // query sorts by date. Only day parts are compared, so any time in the bound is
                // ignored.
                if (Filter.TarihSon.HasValue)
                {
                    if (row.Tarih.Date > Filter.TarihSon.Value.Date)
                        break;
                }
                // Rows before TarihIlk use continue rather than break, because later rows can
                // still fall in range; their amounts are already folded into devredenBakiye.
                if (Filter.TarihIlk.HasValue)
                {
                    if (row.Tarih.Date < Filter.TarihIlk.Value.Date)
                        continue;
                }
                filteredResults.Add(row);
            }
            return filteredResults;
        }

        /// <summary>
        /// AMOUNT becomes GirenTutar when SIGN is 0 and CikanTutar when SIGN is 1. TRCODE gets a
        /// name through a CASE whose fallback text shows the raw code. CLFLINE is joined only for
        /// TRCODE 11 and 12 with MODULENR 10, so CariKodu is filled only on those lines, while
        /// CariAdi falls back to CUSTTITLE. Sorting last by LOGICALREF keeps rows with the same
        /// date and time in a fixed order, and the running balance depends on that order.
        /// </summary>
        private string CreateQuery()
        {
            // The builder's text goes into WHERE by interpolation; the doubled braces in the
            // template become literal {0} and {1} for the string.Format below.
            SqlConditionBuilder builder = new SqlConditionBuilder();

            // 1. Kasa ID Filtresi
            builder.AddEqual("KSLINES.CARDREF", Filter.KasaId);

            // 2. İptal edilmemiş fişler
            builder.AddEqual("KSLINES.CANCELLED", (short)0);

            // 3. SQL Sorgusu
            string query = $@"
SELECT KSLINES.LOGICALREF AS Id
      ,KSCARD.CODE AS KasaKodu
      ,KSCARD.NAME AS KasaAdi
      ,KSCARD.CCURRENCY AS DovizTuru
      ,KSLINES.DATE_ AS Tarih
      ,KSLINES.HOUR_ AS Saat
      ,KSLINES.MINUTE_ AS Dakika
      ,KSLINES.FICHENO AS FisNo
      ,KSLINES.DOCODE AS BelgeNo
      ,KSLINES.TRCODE AS TurNo
      ,KSLINES.LINEEXP AS Aciklama
      ,CASE WHEN KSLINES.TRCODE = 11 THEN 'Cari Hesap Tahsilat'
            WHEN KSLINES.TRCODE = 12 THEN 'Cari Hesap Ödeme'
            WHEN KSLINES.TRCODE = 21 THEN 'Bankaya Yatırılan'
            WHEN KSLINES.TRCODE = 22 THEN 'Bankadan Çekilen'
            WHEN KSLINES.TRCODE = 31 THEN 'Satınalma Faturası'
            WHEN KSLINES.TRCODE = 32 THEN 'Perakende Satış İade Faturası'
            WHEN KSLINES.TRCODE = 33 THEN 'Toptan Satış İade Faturası'
            WHEN KSLINES.TRCODE = 34 THEN 'Alınan Hizmet Faturası'
            WHEN KSLINES.TRCODE = 35 THEN 'Alınan Proforma Faturası'
            WHEN KSLINES.TRCODE = 36 THEN 'Satınalma İade Faturası'
            WHEN KSLINES.TRCODE = 37 THEN 'Perakende Satış Faturası'
            WHEN KSLINES.TRCODE = 38 THEN 'Toptan Satış Faturası'
            WHEN KSLINES.TRCODE = 39 THEN 'Verilen Hizmet Faturası'
            WHEN KSLINES.TRCODE = 41 THEN 'Muhasebe Tahsil'
            WHEN KSLINES.TRCODE = 42 THEN 'Muhasebe Tediye'
            WHEN KSLINES.TRCODE = 51 THEN 'Personel Borçlanması'
            WHEN KSLINES.TRCODE = 52 THEN 'Personel Geri Ödemesi'
            WHEN KSLINES.TRCODE = 61 THEN 'Çek Tahsili'
            WHEN KSLINES.TRCODE = 62 THEN 'Senet Tahsili'
            WHEN KSLINES.TRCODE = 63 THEN 'Çek Ödemesi'
            WHEN KSLINES.TRCODE = 64 THEN 'Senet Ödemesi'
            WHEN KSLINES.TRCODE = 71 THEN 'Kasa İşlemi - Tahsilat'
            WHEN KSLINES.TRCODE = 72 THEN 'Kasa İşlemi - Tediye'
            WHEN KSLINES.TRCODE = 73 THEN 'Kasa Virman İşlemi'
            WHEN KSLINES.TRCODE = 75 THEN 'Kasa Kur Farkı İşlemi'
            WHEN KSLINES.TRCODE = 76 THEN 'Kasa Açılış Fişi'
            WHEN KSLINES.TRCODE = 77 THEN 'Kasa Açılış Fişi (Borç)'
            WHEN KSLINES.TRCODE = 79 THEN 'Kasa Döviz Alış Fişi'
            WHEN KSLINES.TRCODE = 80 THEN 'Kasa Döviz Satış Belgesi'
            ELSE 'Tanımlanmamış (' + CONVERT(nvarchar, KSLINES.TRCODE) + ')'
       END AS TurAdi
      ,CLCARD.CODE AS CariKodu
      ,ISNULL(CLCARD.DEFINITION_, KSLINES.CUSTTITLE) AS CariAdi
      ,CASE WHEN KSLINES.SIGN = 0 THEN KSLINES.AMOUNT ELSE 0 END AS GirenTutar
      ,CASE WHEN KSLINES.SIGN = 1 THEN KSLINES.AMOUNT ELSE 0 END AS CikanTutar
FROM LG_{{0}}_{{1}}_KSLINES KSLINES

LEFT JOIN LG_{{0}}_KSCARD KSCARD ON KSCARD.LOGICALREF = KSLINES.CARDREF
LEFT JOIN LG_{{0}}_{{1}}_CLFLINE CLFLINE ON CLFLINE.SOURCEFREF = KSLINES.LOGICALREF AND CLFLINE.MODULENR = 10 AND KSLINES.TRCODE IN (11, 12)
LEFT JOIN LG_{{0}}_CLCARD CLCARD ON CLCARD.LOGICALREF = CLFLINE.CLIENTREF

WHERE {builder.GetRawSql()}

ORDER BY KSLINES.DATE_, KSLINES.HOUR_, KSLINES.MINUTE_, KSLINES.LOGICALREF";

            // Pads the firm number to three digits and the period to two; for example, firm 5 and
            // period 1 give LG_005_01_KSLINES and LG_005_KSCARD.
            return string.Format(query,
                _periodContext.FirmNumber.ToString("000"),
                _periodContext.PeriodNumber.ToString("00"));
        }
    }
}
