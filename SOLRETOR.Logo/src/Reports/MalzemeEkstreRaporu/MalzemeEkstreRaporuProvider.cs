/*
 * Produces a stock movement statement for one material with a running quantity in main units.
 * CreateQuery joins invoice lines (FaturaHareketleri) and stock-slip lines that carry no invoice
 * (StokFisiHareketleri) with UNION ALL and sorts the result by date and time. Both parts leave
 * {0}, {1} and {2} unfilled, and CreateQuery fills them once with the firm, the period and
 * MalzemeId. An optional CariId narrows both parts in SQL, while the date bounds are applied in
 * memory by GetReport after the balance is carried. Filter must be assigned before GetReport.
 */
using SOLRETOR.Logo.Core.Sql;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace SOLRETOR.Logo.Reports.MalzemeEkstreRaporu
{
    public class MalzemeEkstreRaporuProvider
    {
        /// <summary>
        /// Supplies the database and the firm and period numbers used in the table names.
        /// </summary>
        private readonly PeriodContext _periodContext;
        public MalzemeEkstreRaporuFilter Filter { get; set; }

        public MalzemeEkstreRaporuProvider(PeriodContext periodContext)
        {
            _periodContext = periodContext;
        }

        public List<MalzemeEkstreRaporuRM> GetReport()
        {
            // CreateQuery throws InvalidOperationException when Filter is null or MalzemeId is
            // zero or less, so that check runs before any row is read.
            string query = CreateQuery();
            List<MalzemeEkstreRaporuRM> results = _periodContext.Database.ExecuteList<MalzemeEkstreRaporuRM>(query);
            // The running quantity starts at zero and covers only the period's lines returned by
            // the query.
            double devredenBakiye = 0;
            List<MalzemeEkstreRaporuRM> filteredResults = new List<MalzemeEkstreRaporuRM>();
            foreach (var row in results)
            {
                row.DevredenBakiye = devredenBakiye;
                // Main-unit in minus main-unit out: for example, carried 10, incoming 4 and
                // outgoing 0 give Bakiye 14, which is carried into the next row.
                row.Bakiye = row.DevredenBakiye + row.GirenMiktarAnaBirim - row.CikanMiktarAnaBirim;
                devredenBakiye = row.Bakiye;
                // Full DateTime values are compared, not .Date as the cash statement does, so any
                // time part in Tarih or in the bounds takes part. Breaking here depends on the
                // ORDER BY T.Tarih in CreateQuery.
                if (Filter.TarihSon.HasValue)
                {
                    if (row.Tarih > Filter.TarihSon.Value)
                        break;
                }
                // Earlier rows are skipped with continue, but their quantities are already inside
                // devredenBakiye, so the first row shown opens with everything before TarihIlk.
                if (Filter.TarihIlk.HasValue)
                {
                    if (row.Tarih < Filter.TarihIlk.Value)
                        continue;
                }
                filteredResults.Add(row);
            }
            return filteredResults;
        }

        /// <summary>
        /// The outer SELECT lists the columns by name, so both parts must give the same aliases in
        /// the same order for UNION ALL to line them up.
        /// </summary>
        string CreateQuery()
        {
            if ((Filter is null) || (Filter.MalzemeId <= 0))
                throw new InvalidOperationException("Malzeme referans gereklidir");
            // Each part is a template: the {{0}} and {{1}} in its interpolated text become literal
            // {0} and {1}, and "{2}" comes from a plain string, so none is filled yet.
            string faturaHareketleri = FaturaHareketleri();
            string stokFisiHareketleri = StokFisiHareketleri();
            string query = $@"
SELECT T.Id
      ,T.KaynakTuru
      ,T.TurNo
      ,T.TurAdi
      ,T.Tarih
      ,T.Zaman
      ,T.FisNo
      ,T.BelgeNo
      ,T.CariId
      ,T.CariKodu
      ,T.CariAdi
      ,T.AmbarNo
      ,T.AmbarAdi
      ,T.GirisCikis
      ,T.Miktar
      ,T.BirimAdi
      ,T.BirimCarpan1
      ,T.BirimCarpan2
      ,T.GirenMiktarAnaBirim
      ,T.CikanMiktarAnaBirim
      ,T.BirimFiyat
      ,T.BirimFiyatKdvDahil
      ,T.NetTutar
      ,T.KdvOrani
      ,T.SatirAciklamasi
FROM (
    {faturaHareketleri}
    UNION ALL
    {stokFisiHareketleri}
) AS T
ORDER BY T.Tarih, T.Zaman";
            // Interpolating the parts copies their text verbatim, so this single string.Format
            // fills every placeholder: firm 12, period 3 and MalzemeId 845 give LG_012_03_STLINE,
            // STOCKREF = 845 and WH.FIRMNR = 012.
            return string.Format(query, _periodContext.FirmNumber.ToString("000"), _periodContext.PeriodNumber.ToString("00"), Filter.MalzemeId);
        }

        /// <summary>
        /// Returns a SELECT over the stock lines that belong to an invoice; the text still holds
        /// the placeholders that CreateQuery fills.
        /// </summary>
        string FaturaHareketleri()
        {
            SqlConditionBuilder builder = new SqlConditionBuilder();
            // Keeps only line types 0 and 1, the same filter the stock-slip part uses.
            builder.Add("STLINE.LINETYPE IN (0, 1)");
            // Added as raw text, so {2} stays a format placeholder and is replaced by MalzemeId in
            // CreateQuery.
            builder.Add("STLINE.STOCKREF = {2}");
            // An invoice reference other than zero puts a line in this part only;
            // StokFisiHareketleri requires INVOICEREF = 0, so no line is counted twice under UNION
            // ALL.
            builder.Add("STLINE.INVOICEREF <> 0");
            builder.Add("STLINE.CANCELLED = 0");
            builder.Add("STLINE.DETLINE = 0");
            // The account condition is tested on the invoice header's CLIENTREF, while the CariId,
            // CariKodu and CariAdi columns come from the line's own CLIENTREF through the CLCARD
            // join.
            builder.AddId("INVOICE.CLIENTREF", Filter.CariId);
            // IOCODE 1 and 2 count as incoming and 3 and 4 as outgoing. The quantity becomes main
            // units as AMOUNT / UINFO1 * UINFO2, with UINFO1 = 0 keeping AMOUNT; for example,
            // AMOUNT 3 with UINFO1 1 and UINFO2 12 gives 36. With VATINC 1, PRICE is taken as
            // VAT-inclusive and divided by 1 + VAT/100; otherwise it is multiplied by that factor.
            // TurAdi comes from INVOICE.TRCODE, while TurNo comes from STLINE.TRCODE.
            string query = $@"SELECT STLINE.LOGICALREF AS Id
                           ,'Fatura' AS KaynakTuru
                           ,STLINE.TRCODE AS TurNo
                           ,CASE WHEN INVOICE.TRCODE = 1 THEN 'Satınalma Faturası'
                                 WHEN INVOICE.TRCODE = 2 THEN 'Perakende Satış İade Faturası'
                                 WHEN INVOICE.TRCODE = 3 THEN 'Toptan Satış İade Faturası'
                                 WHEN INVOICE.TRCODE = 4 THEN 'Alınan Hizmet Faturası'
                                 WHEN INVOICE.TRCODE = 5 THEN 'Alınan Proforma Fatura'
                                 WHEN INVOICE.TRCODE = 6 THEN 'Satınalma İade Faturası'
                                 WHEN INVOICE.TRCODE = 7 THEN 'Perakende Satış Faturası'
                                 WHEN INVOICE.TRCODE = 8 THEN 'Toptan Satış Faturası'
                                 WHEN INVOICE.TRCODE = 9 THEN 'Verilen Hizmet Faturası'
                                 WHEN INVOICE.TRCODE = 10 THEN 'Verilen Proforma Fatura'
                                 WHEN INVOICE.TRCODE = 13 THEN 'Satınalma Fiyat Farkı Faturası'
                                 WHEN INVOICE.TRCODE = 14 THEN 'Satış Fiyat Farkı Faturası'
                                 WHEN INVOICE.TRCODE = 26 THEN 'Müstahsil Makbuzu'
                                 ELSE 'Tanımlanmamış [' + CONVERT(NVARCHAR, INVOICE.TRCODE) + ']'
                            END AS TurAdi
                           ,STLINE.DATE_ AS Tarih
                           ,STLINE.FTIME AS Zaman
                           ,INVOICE.FICHENO AS FisNo
                           ,INVOICE.DOCODE AS BelgeNo
                           ,CLCARD.LOGICALREF AS CariId
                           ,CLCARD.CODE AS CariKodu
                           ,CLCARD.DEFINITION_ AS CariAdi
                           ,STLINE.SOURCEINDEX AS AmbarNo
                           ,WH.NAME AS AmbarAdi
                           ,STLINE.IOCODE AS GirisCikis
                           ,STLINE.AMOUNT AS Miktar
                           ,UNITSETL.NAME AS BirimAdi
                           ,STLINE.UINFO1 AS BirimCarpan1
                           ,STLINE.UINFO2 AS BirimCarpan2
                           ,CASE WHEN STLINE.IOCODE IN (1, 2) THEN
                                CASE WHEN STLINE.UINFO1 = 0 THEN STLINE.AMOUNT
                                     ELSE STLINE.AMOUNT / STLINE.UINFO1 * STLINE.UINFO2
                                END
                                ELSE 0
                            END AS GirenMiktarAnaBirim
                           ,CASE WHEN STLINE.IOCODE IN (3, 4) THEN
                                CASE WHEN STLINE.UINFO1 = 0 THEN STLINE.AMOUNT
                                     ELSE STLINE.AMOUNT / STLINE.UINFO1 * STLINE.UINFO2
                                END
                                ELSE 0
                            END AS CikanMiktarAnaBirim
                           ,CASE WHEN STLINE.VATINC = 1 THEN STLINE.PRICE / (1 + STLINE.VAT / 100) ELSE STLINE.PRICE END AS BirimFiyat
                           ,CASE WHEN STLINE.VATINC = 1 THEN STLINE.PRICE ELSE STLINE.PRICE * (1 + STLINE.VAT / 100) END AS BirimFiyatKdvDahil
                           ,STLINE.LINENET AS NetTutar
                           ,STLINE.VAT AS KdvOrani
                           ,STLINE.LINEEXP AS SatirAciklamasi
                      FROM LG_{{0}}_{{1}}_STLINE STLINE
                      LEFT JOIN LG_{{0}}_{{1}}_INVOICE INVOICE ON INVOICE.LOGICALREF = STLINE.INVOICEREF
                      LEFT JOIN LG_{{0}}_CLCARD CLCARD ON CLCARD.LOGICALREF = STLINE.CLIENTREF
                      LEFT JOIN LG_{{0}}_UNITSETL UNITSETL ON UNITSETL.LOGICALREF = STLINE.UOMREF
                      LEFT JOIN L_CAPIWHOUSE WH ON WH.FIRMNR = {{0}} AND WH.NR = STLINE.SOURCEINDEX
                      WHERE {builder.GetRawSql()}";
            // The returned SQL has no ORDER BY; sorting happens once, in the outer query.
            return query;
        }
        /// <summary>
        /// Returns a SELECT over stock lines tied to a stock slip and to no invoice, with the same
        /// columns and conversions as FaturaHareketleri.
        /// </summary>
        string StokFisiHareketleri()
        {
            SqlConditionBuilder builder = new SqlConditionBuilder();
            builder.Add("STLINE.LINETYPE IN (0, 1)");
            builder.Add("STLINE.STOCKREF = {2}");
            // The pair INVOICEREF = 0 and STFICHEREF other than zero keeps this part apart from
            // the invoice part.
            builder.Add("STLINE.INVOICEREF = 0");
            builder.Add("STLINE.STFICHEREF <> 0");
            builder.Add("STLINE.CANCELLED = 0");
            builder.Add("STLINE.DETLINE = 0");
            // Here the account condition uses the slip header's CLIENTREF; the shown account
            // columns still come from the line's CLIENTREF.
            builder.AddId("STFICHE.CLIENTREF", Filter.CariId);
            // TurAdi is named from STFICHE.TRCODE, with a fallback text holding the raw code; the
            // quantity and price expressions are the same as in the invoice part.
            string query = $@"SELECT STLINE.LOGICALREF AS Id
                           ,'Stok Fişi' AS KaynakTuru
                           ,STLINE.TRCODE AS TurNo
                           ,CASE WHEN STFICHE.TRCODE = 1 THEN 'Satınalma İrsaliyesi'
                                 WHEN STFICHE.TRCODE = 2 THEN 'Perakende Satış İade İrsaliyesi'
                                 WHEN STFICHE.TRCODE = 3 THEN 'Toptan Satış İade İrsaliyesi'
                                 WHEN STFICHE.TRCODE = 6 THEN 'Satınalma İade İrsaliyesi'
                                 WHEN STFICHE.TRCODE = 7 THEN 'Perakende Satış İrsaliyesi'
                                 WHEN STFICHE.TRCODE = 8 THEN 'Toptan Satış İrsaliyesi'
                                 WHEN STFICHE.TRCODE = 11 THEN 'Fire Fişi'
                                 WHEN STFICHE.TRCODE = 12 THEN 'Sarf Fişi'
                                 WHEN STFICHE.TRCODE = 13 THEN 'Üretimden Giriş Fişi'
                                 WHEN STFICHE.TRCODE = 14 THEN 'Devir Fişi'
                                 WHEN STFICHE.TRCODE = 25 THEN 'Ambar Fişi'
                                 WHEN STFICHE.TRCODE = 26 THEN 'Mustahsil İrsaliyesi'
                                 WHEN STFICHE.TRCODE = 50 THEN 'Sayım Fazlası Fişi'
                                 WHEN STFICHE.TRCODE = 51 THEN 'Sayım Eksiği Fişi'
                                 ELSE 'Tanımlanmamış [' + CONVERT(NVARCHAR, STFICHE.TRCODE) + ']'
                            END AS TurAdi
                           ,STLINE.DATE_ AS Tarih
                           ,STLINE.FTIME AS Zaman
                           ,STFICHE.FICHENO AS FisNo
                           ,STFICHE.DOCODE AS BelgeNo
                           ,CLCARD.LOGICALREF AS CariId
                           ,CLCARD.CODE AS CariKodu
                           ,CLCARD.DEFINITION_ AS CariAdi
                           ,STLINE.SOURCEINDEX AS AmbarNo
                           ,WH.NAME AS AmbarAdi
                           ,STLINE.IOCODE AS GirisCikis
                           ,STLINE.AMOUNT AS Miktar
                           ,UNITSETL.NAME AS BirimAdi
                           ,STLINE.UINFO1 AS BirimCarpan1
                           ,STLINE.UINFO2 AS BirimCarpan2
                           ,CASE WHEN STLINE.IOCODE IN (1, 2) THEN
                                CASE WHEN STLINE.UINFO1 = 0 THEN STLINE.AMOUNT
                                     ELSE STLINE.AMOUNT / STLINE.UINFO1 * STLINE.UINFO2
                                END
                                ELSE 0
                            END AS GirenMiktarAnaBirim
                           ,CASE WHEN STLINE.IOCODE IN (3, 4) THEN
                                CASE WHEN STLINE.UINFO1 = 0 THEN STLINE.AMOUNT
                                     ELSE STLINE.AMOUNT / STLINE.UINFO1 * STLINE.UINFO2
                                END
                                ELSE 0
                            END AS CikanMiktarAnaBirim
                           ,CASE WHEN STLINE.VATINC = 1 THEN STLINE.PRICE / (1 + STLINE.VAT / 100) ELSE STLINE.PRICE END AS BirimFiyat
                           ,CASE WHEN STLINE.VATINC = 1 THEN STLINE.PRICE ELSE STLINE.PRICE * (1 + STLINE.VAT / 100) END AS BirimFiyatKdvDahil
                           ,STLINE.LINENET AS NetTutar
                           ,STLINE.VAT AS KdvOrani
                           ,STLINE.LINEEXP AS SatirAciklamasi
                      FROM LG_{{0}}_{{1}}_STLINE STLINE
                      LEFT JOIN LG_{{0}}_{{1}}_STFICHE STFICHE ON STFICHE.LOGICALREF = STLINE.STFICHEREF
                      LEFT JOIN LG_{{0}}_CLCARD CLCARD ON CLCARD.LOGICALREF = STLINE.CLIENTREF
                      LEFT JOIN LG_{{0}}_UNITSETL UNITSETL ON UNITSETL.LOGICALREF = STLINE.UOMREF
                      LEFT JOIN L_CAPIWHOUSE WH ON WH.FIRMNR = {{0}} AND WH.NR = STLINE.SOURCEINDEX
                      WHERE {builder.GetRawSql()}";
            // Placeholders {0}, {1} and {2} are still unfilled here.
            return query;
        }
    }
}
