/*
 * Builds a dated ledger statement for one CLIENTREF and returns it with running balances.
 * CreateQuery joins six module-specific subqueries with UNION ALL: CLFLINE modules 4, 5, 6, 7, 10
 * and 61/62, each joined to its own source table. Each subquery produces the same column list, and
 * the outer query renames those columns and orders them by date and time. GetReport runs that SQL
 * through the period context's database and walks the rows in order, carrying a balance from row
 * to row. It then trims the list to the filter's date range without resetting that balance. Filter
 * must be assigned, with a positive CariId, before GetReport is called.
 */
using SOLRETOR.Logo.Core.Sql;
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Reports.CariEkstreRaporu
{
    public class CariEkstreRaporuProvider
    {
        /// <summary>
        /// Supplies Database, which runs the query, and FirmNumber/PeriodNumber, which every
        /// subquery zero-pads into its table names (firm 1, period 2 gives LG_001_02_CLFLINE).
        /// </summary>
        private readonly PeriodContext _periodContext;
        /// <summary>
        /// Read by CreateQuery and by every subquery for CariId, and by GetReport for the optional
        /// date bounds; a null Filter makes GetReport throw InvalidOperationException.
        /// </summary>
        public CariEkstreRaporuFilter Filter { get; set; }

        public CariEkstreRaporuProvider(PeriodContext periodContext)
        {
            _periodContext = periodContext;
        }

        /// <summary>
        /// Returns the statement rows in date/time order, each carrying the balance before it
        /// (DevredenBakiye) and after it (Bakiye). The balance is accumulated over every row the
        /// query returns, and only then is the list cut to the filter's range.
        /// </summary>
        public List<CariEkstreRaporuRM> GetReport()
        {
            // Built first so a null Filter or a non-positive CariId throws here, before the loop
            // reads Filter's date bounds.
            var query = CreateQuery();

            // The SQL orders rows by DATE_ then TIME_; the break on TarihSon and the carried
            // balance both depend on that ascending order.
            var tumList = _periodContext.Database.ExecuteList<CariEkstreRaporuRM>(query);

            // Starts at zero, so the balance covers only rows from this firm/period's tables for
            // this account, not any earlier period.
            double devredenBakiye = 0;

            var list = new List<CariEkstreRaporuRM>();

            foreach (var row in tumList)
            {
                // The previous row's closing balance becomes this row's opening one. For example,
                // opening 100 with Borc 40 and Alacak 0 gives Bakiye 140.
                row.DevredenBakiye = devredenBakiye;
                row.Bakiye = row.DevredenBakiye + row.Borc - row.Alacak;

                // Updated before the date checks, so rows skipped for being before TarihIlk still
                // count toward the opening balance of the first row that is kept.
                devredenBakiye = row.Bakiye;

                // Because rows are sorted ascending, once one row is past TarihSon every later row
                // is too, so the loop stops instead of scanning the rest.
                if (Filter.TarihSon != null && row.Tarih > Filter.TarihSon)
                    break;

                // Rows before TarihIlk are left out of the result but have already moved the
                // balance. For example, a skipped row with Borc 100 followed by a kept row with
                // Alacak 30 gives the kept row DevredenBakiye 100 and Bakiye 70.
                if (Filter.TarihIlk != null && row.Tarih < Filter.TarihIlk)
                    continue;

                list.Add(row);
            }

            return list;
        }

        /// <summary>
        /// Assembles the full statement SQL from the six subqueries. UNION ALL matches columns by
        /// position, so every subquery must keep the same column count and order: LOGICALREF,
        /// MODULENR, TRCODE, TRNAME, DATE_, TIME_, FICHENO, DOCODE, TRCURR, CURR_DEBIT,
        /// CURR_CREDIT, CURR_NET, DEBIT, CREDIT, NET, LINEEXP. The outer SELECT's aliases match the
        /// CariEkstreRaporuRM property names, and ModulAdi falls back to a label containing the raw
        /// MODULENR for numbers it does not list.
        /// </summary>
        private string CreateQuery()
        {
            // This check guards every subquery, since each one interpolates Filter.CariId straight
            // into its WHERE text.
            if (Filter == null || Filter.CariId <= 0)
                throw new InvalidOperationException("Cari referans gereklidir");

            // Each helper reads Filter.CariId, so all six must run after the check above.
            var faturaList = Faturalar();
            var cariHesapFisleriList = CariHesapFisleri();
            var cekSenetList = CekSenetBordrolari();
            var bankaList = BankaFisleri();
            var kasaList = KasaIslemleri();
            var cekSenetCariHesabaIadeList = CekSenetCariHesabaIadeler();

            return $@"
SELECT T.LOGICALREF AS Id
      ,T.MODULENR AS ModulNo
      ,CASE WHEN T.MODULENR = 4 THEN 'Faturalar'
          WHEN T.MODULENR = 5 THEN 'Cari Hesap Fişleri'
          WHEN T.MODULENR = 6 THEN 'Çek/Senet Bordroları'
          WHEN T.MODULENR = 7 THEN 'Banka Fişleri'
          WHEN T.MODULENR = 10 THEN 'Kasa İşlemleri'
          WHEN T.MODULENR IN (61, 62) THEN 'Çek/Senet Cari Hesap İade'
          ELSE 'Tanımlanmamış (' + CONVERT(NVARCHAR, T.MODULENR) + ')'
       END AS ModulAdi
      ,T.TRCODE AS TurNo
      ,T.TRNAME AS TurAdi
      ,T.DATE_ AS Tarih
      ,T.TIME_ AS Zaman
      ,T.FICHENO AS FisNo
      ,T.DOCODE AS BelgeNo
      ,T.TRCURR AS DovizTuru
      ,T.CURR_DEBIT AS BorcDoviz
      ,T.CURR_CREDIT AS AlacakDoviz
      ,T.CURR_NET AS NetTutarDoviz
      ,T.DEBIT AS Borc
      ,T.CREDIT AS Alacak
      ,T.NET AS NetTutar
      ,T.LINEEXP AS SatirAciklamasi
FROM (
    {faturaList}
    UNION ALL
    {cariHesapFisleriList}
    UNION ALL
    {cekSenetList}
    UNION ALL
    {bankaList}
    UNION ALL
    {kasaList}
    UNION ALL
    {cekSenetCariHesabaIadeList}
) AS T
ORDER BY T.DATE_, T.TIME_";
        }

        /// <summary>
        /// Invoice rows (CLFLINE module 4) for the account. The nested query groups STLINE lines
        /// per invoice and takes MIN of TRCODE, TRCURR and GENEXP1 to carry those per-invoice
        /// values through the GROUP BY. Currency totals divide each line's net plus VAT by TRRATE,
        /// or take the amount undivided when TRRATE is 0. TRCODEs 6, 7, 8, 9, 11 and 14 sum into
        /// CURR_DEBIT, and 1, 2, 3, 4, 12, 13 and 26 into CURR_CREDIT; any other code, such as 5 or
        /// 10, adds 0. Local DEBIT/CREDIT/NET come from CLFLINE.AMOUNT, not from these sums.
        /// </summary>
        private string Faturalar()
        {
            // This condition applies only inside the STLINE aggregate and excludes lines of
            // LINETYPE 1 and 2 from the totals; the module, cancellation and CLIENTREF filters are
            // written inline at the end of the SQL.
            var whereClause = new SqlConditionBuilder();
            whereClause.Add("STLINE.LINETYPE NOT IN (1, 2)");

            // The aggregate is LEFT JOINed, so a CLFLINE row with no matching invoice total still
            // appears with NULL invoice columns. The INNER JOIN to UNITSETL drops any STLINE whose
            // UOMREF matches no unit row. With PAIDINCASH 1, CURR_DEBIT and CURR_CREDIT both equal
            // CURR_DEBIT + CURR_CREDIT and CURR_NET is 0.
            return $@"
    SELECT INVOICE.LOGICALREF
          ,CLFLINE.MODULENR
          ,CLFLINE.TRCODE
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
                WHEN INVOICE.TRCODE = 11 THEN 'Verilen Vade Farkı Fatura'
                WHEN INVOICE.TRCODE = 12 THEN 'Alınan Vade Farkı Fatura'
                WHEN INVOICE.TRCODE = 13 THEN 'Satınalma Fiyat Farkı Faturası'
                WHEN INVOICE.TRCODE = 14 THEN 'Satış Fiyat Farkı Faturası'
                WHEN INVOICE.TRCODE = 26 THEN 'Müsthsil Makbuzu'

                ELSE 'Tanımlanmamış [' + CONVERT(nvarchar, INVOICE.TRCODE) + ']'
           END AS TRNAME
          ,CLFLINE.DATE_
          ,CLFLINE.FTIME AS TIME_
          ,CLFLINE.TRANNO AS FICHENO
          ,CLFLINE.DOCODE

          ,INVOICE.TRCURR
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN INVOICE.CURR_DEBIT + INVOICE.CURR_CREDIT ELSE INVOICE.CURR_DEBIT END AS CURR_DEBIT
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN INVOICE.CURR_DEBIT + INVOICE.CURR_CREDIT ELSE INVOICE.CURR_CREDIT END AS CURR_CREDIT
          ,(INVOICE.CURR_DEBIT - INVOICE.CURR_CREDIT) * (1 - CLFLINE.PAIDINCASH) AS CURR_NET
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.AMOUNT ELSE CLFLINE.AMOUNT * (1 - CLFLINE.SIGN) END AS DEBIT
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.AMOUNT ELSE CLFLINE.AMOUNT * CLFLINE.SIGN END AS CREDIT
          ,CLFLINE.AMOUNT * POWER(-1, CLFLINE.SIGN) * (1 - CLFLINE.PAIDINCASH) AS NET

          ,INVOICE.GENEXP1 AS LINEEXP
    FROM LG_{_periodContext.FirmNumber:000}_{_periodContext.PeriodNumber:00}_CLFLINE CLFLINE

    LEFT JOIN (
        SELECT INVOICE.LOGICALREF
              ,MIN(INVOICE.TRCODE) AS TRCODE
              ,MIN(INVOICE.TRCURR) AS TRCURR
              ,MIN(INVOICE.GENEXP1) AS GENEXP1
              ,SUM(CASE WHEN INVOICE.TRCODE IN (6,7,8,9,11,14) THEN CASE WHEN STLINE.TRRATE = 0 THEN (STLINE.LINENET + STLINE.VATAMNT) ELSE (STLINE.LINENET + STLINE.VATAMNT) / STLINE.TRRATE END ELSE 0 END) AS CURR_DEBIT
              ,SUM(CASE WHEN INVOICE.TRCODE IN (1,2,3,4,12,13,26) THEN CASE WHEN STLINE.TRRATE = 0 THEN (STLINE.LINENET + STLINE.VATAMNT) ELSE (STLINE.LINENET + STLINE.VATAMNT) / STLINE.TRRATE END ELSE 0 END) AS CURR_CREDIT
              ,SUM(CASE WHEN INVOICE.TRCODE IN (6,7,8,9,11,14) THEN (STLINE.LINENET + STLINE.VATAMNT) ELSE 0 END) AS DEBIT
              ,SUM(CASE WHEN INVOICE.TRCODE IN (1,2,3,4,12,13,26) THEN (STLINE.LINENET + STLINE.VATAMNT) ELSE 0 END) AS CREDIT
        FROM LG_{_periodContext.FirmNumber:000}_{_periodContext.PeriodNumber:00}_INVOICE INVOICE

        INNER JOIN LG_{_periodContext.FirmNumber:000}_{_periodContext.PeriodNumber:00}_STLINE STLINE ON STLINE.INVOICEREF = INVOICE.LOGICALREF
        INNER JOIN LG_{_periodContext.FirmNumber:000}_UNITSETL UNITSETL ON UNITSETL.LOGICALREF = STLINE.UOMREF
        LEFT JOIN LG_{_periodContext.FirmNumber:000}_ITEMS ITEMS ON ITEMS.LOGICALREF = STLINE.STOCKREF
        LEFT JOIN LG_{_periodContext.FirmNumber:000}_SRVCARD SRVCARD ON SRVCARD.LOGICALREF = STLINE.STOCKREF

        WHERE {whereClause.GetRawSql()}

        GROUP BY INVOICE.LOGICALREF
    ) INVOICE ON INVOICE.LOGICALREF = CLFLINE.SOURCEFREF

    WHERE CLFLINE.MODULENR = 4 AND
          CLFLINE.CANCELLED = 0 AND
          CLFLINE.CLIENTREF = {Filter.CariId}";
        }

        /// <summary>
        /// Ledger lines of module 5 joined to their CLFICHE header through SOURCEFREF, taking date,
        /// time, number and explanation from the header and amounts from the line.
        /// </summary>
        private string CariHesapFisleri()
        {
            // The three conditions added here are rendered into the subquery's WHERE by GetRawSql.
            var whereClause = new SqlConditionBuilder();
            whereClause.Add("CLFLINE.MODULENR = 5");
            whereClause.Add("CLFLINE.CANCELLED = 0");
            whereClause.Add($"CLFLINE.CLIENTREF = {Filter.CariId}");

            // The sign arithmetic shared by every subquery works like this. With AMOUNT 500, SIGN
            // 1 and PAIDINCASH 0, DEBIT is 0, CREDIT is 500 and NET is -500. With SIGN 0, DEBIT is
            // 500 and NET is +500. With PAIDINCASH 1, DEBIT and CREDIT are both 500 and NET is 0,
            // so the running balance in GetReport does not move. The CURR_ columns apply the same
            // formulas to TRNET.
            return $@"
    SELECT CLFICHE.LOGICALREF
          ,CLFLINE.MODULENR
          ,CLFICHE.TRCODE
          ,CASE WHEN CLFICHE.TRCODE = 1 THEN 'Nakit Tahsilat'
                WHEN CLFICHE.TRCODE = 2 THEN 'Nakit Ödeme'
                WHEN CLFICHE.TRCODE = 3 THEN 'Borç Dekontu'
                WHEN CLFICHE.TRCODE = 4 THEN 'Alacak Dekontu'
                WHEN CLFICHE.TRCODE = 5 THEN 'Virman İşlemi'
                WHEN CLFICHE.TRCODE = 6 THEN 'Kur Farkı İşlemi'
                WHEN CLFICHE.TRCODE = 12 THEN 'Özel İşlem'
                WHEN CLFICHE.TRCODE = 14 THEN 'Açılış İşlemi'
                WHEN CLFICHE.TRCODE = 41 THEN 'Verilen Vade Farkı Faturası'
                WHEN CLFICHE.TRCODE = 42 THEN 'Alınan Vade Farkı Faturası'
                WHEN CLFICHE.TRCODE = 45 THEN 'Verilen Serbest Meslek Makbuzu'
                WHEN CLFICHE.TRCODE = 46 THEN 'Alınan Serbest Meslek Makbuzu'
                WHEN CLFICHE.TRCODE = 70 THEN 'Kredi Kartı Fişi'
                WHEN CLFICHE.TRCODE = 71 THEN 'Kredi Kartı İade Fişi'
                WHEN CLFICHE.TRCODE = 72 THEN 'Firma Kredi Kartı Fişi'
                WHEN CLFICHE.TRCODE = 73 THEN 'Firma Kredi Kartı İade Fişi'

                ELSE 'Tanımlanmamış [' + CONVERT(nvarchar, CLFICHE.TRCODE) + ']'
           END AS TRNAME
          ,CLFICHE.DATE_
          ,CLFICHE.TIME AS TIME_
          ,CLFICHE.FICHENO 
          ,CLFICHE.DOCODE
          ,CLFLINE.TRCURR
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.TRNET ELSE CLFLINE.TRNET * (1 - CLFLINE.SIGN) END AS CURR_DEBIT
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.TRNET ELSE CLFLINE.TRNET * CLFLINE.SIGN END AS CURR_CREDIT
          ,CLFLINE.TRNET * POWER(-1, CLFLINE.SIGN) * (1 - CLFLINE.PAIDINCASH) AS CURR_NET
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.AMOUNT ELSE CLFLINE.AMOUNT * (1 - CLFLINE.SIGN) END AS DEBIT
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.AMOUNT ELSE CLFLINE.AMOUNT * CLFLINE.SIGN END AS CREDIT
          ,CLFLINE.AMOUNT * POWER(-1, CLFLINE.SIGN) * (1 - CLFLINE.PAIDINCASH) AS NET
          ,CLFICHE.GENEXP1 AS LINEEXP
    FROM LG_{_periodContext.FirmNumber:000}_{_periodContext.PeriodNumber:00}_CLFLINE CLFLINE

    INNER JOIN LG_{_periodContext.FirmNumber:000}_{_periodContext.PeriodNumber:00}_CLFICHE CLFICHE ON CLFICHE.LOGICALREF = CLFLINE.SOURCEFREF

    WHERE {whereClause.GetRawSql()}";
        }

        /// <summary>
        /// Module 6 ledger lines joined to their CSROLL roll, using ROLLNO as the fiche number.
        /// </summary>
        private string CekSenetBordrolari()
        {
            var whereClause = new SqlConditionBuilder();
            whereClause.Add("CLFLINE.MODULENR = 6");
            whereClause.Add("CLFLINE.CANCELLED = 0");
            whereClause.Add($"CLFLINE.CLIENTREF = {Filter.CariId}");

            // TIME_ is fixed at 0 here and in the bank, cash and return subqueries. On a given
            // date, these rows therefore sort ahead of any invoice or CLFICHE row with a non-zero
            // time.
            return $@"
    SELECT CSROLL.LOGICALREF
          ,CLFLINE.MODULENR
          ,CSROLL.TRCODE
          ,CASE WHEN CSROLL.TRCODE = 1 THEN 'Çek Girişi'
                WHEN CSROLL.TRCODE = 2 THEN 'Senet Girişi'
                WHEN CSROLL.TRCODE = 3 THEN 'Çek Çıkış (Cari Hesaba)'
                WHEN CSROLL.TRCODE = 4 THEN 'Senet Çıkış (Cari Hesaba)'
                WHEN CSROLL.TRCODE = 5 THEN 'Çek Çıkış (Banka Tahsil)'
                WHEN CSROLL.TRCODE = 6 THEN 'Senet Çıkış (Banka Tahsil)'
                WHEN CSROLL.TRCODE = 7 THEN 'Çek Çıkış (Banka Teminat)'
                WHEN CSROLL.TRCODE = 8 THEN 'Senet Çıkış (Banka Teminat)'
                WHEN CSROLL.TRCODE = 9 THEN 'İşlem Bordrosu (Müşteri Çeki)'
                WHEN CSROLL.TRCODE = 10 THEN 'İşlem Bordrosu (Müşteri Senedi)'
                WHEN CSROLL.TRCODE = 11 THEN 'İşlem Bordrosu (Kendi Çekimiz)'
                WHEN CSROLL.TRCODE = 12 THEN 'İşlem Bordrosu (Borç Senedimiz)'
                WHEN CSROLL.TRCODE = 13 THEN 'İşyerleri Arası İşlem Bordrosu (Müşteri Çeki)'
                WHEN CSROLL.TRCODE = 14 THEN 'İşyerleri Arası İşlem Bordrosu (Müşteri Senedi)'

                ELSE 'Tanımlanmamış [' + CONVERT(nvarchar, CSROLL.TRCODE) + ']'
           END AS TRNAME
          ,CSROLL.DATE_
          ,0 AS TIME_
          ,CSROLL.ROLLNO AS FICHENO
          ,CSROLL.DOCODE
          ,CLFLINE.TRCURR
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.TRNET ELSE CLFLINE.TRNET * (1 - CLFLINE.SIGN) END AS CURR_DEBIT
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.TRNET ELSE CLFLINE.TRNET * CLFLINE.SIGN END AS CURR_CREDIT
          ,CLFLINE.TRNET * POWER(-1, CLFLINE.SIGN) * (1 - CLFLINE.PAIDINCASH) AS CURR_NET
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.AMOUNT ELSE CLFLINE.AMOUNT * (1 - CLFLINE.SIGN) END AS DEBIT
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.AMOUNT ELSE CLFLINE.AMOUNT * CLFLINE.SIGN END AS CREDIT
          ,CLFLINE.AMOUNT * POWER(-1, CLFLINE.SIGN) * (1 - CLFLINE.PAIDINCASH) AS NET
          ,CSROLL.GENEXP1 AS LINEEXP
    FROM LG_{_periodContext.FirmNumber:000}_{_periodContext.PeriodNumber:00}_CLFLINE CLFLINE

    INNER JOIN LG_{_periodContext.FirmNumber:000}_{_periodContext.PeriodNumber:00}_CSROLL CSROLL ON CSROLL.LOGICALREF = CLFLINE.SOURCEFREF

    WHERE {whereClause.GetRawSql()}";
        }

        /// <summary>
        /// Bank rows are built from BNFICHE downward. BNFLINE lines of module 7 are joined to their
        /// fiche, and CLFLINE is then matched on SOURCEFREF = BNFLINE.LOGICALREF, pointing at the
        /// bank line rather than at a header. Currency amounts and the explanation come from
        /// BNFLINE, local amounts and the SIGN/PAIDINCASH flags from CLFLINE, and DOCODE is always
        /// NULL.
        /// </summary>
        private string BankaFisleri()
        {
            var whereClause = new SqlConditionBuilder();
            whereClause.Add("CLFLINE.MODULENR = 7");
            whereClause.Add("CLFLINE.CANCELLED = 0");
            whereClause.Add($"CLFLINE.CLIENTREF = {Filter.CariId}");

            // A bank fiche yields one row per BNFLINE that has a matching CLFLINE; the MODULENR =
            // 7 condition in the BNFLINE join restricts which bank lines are considered.
            return $@"
    SELECT BNFICHE.LOGICALREF
          ,CLFLINE.MODULENR
          ,BNFICHE.TRCODE
          ,CASE WHEN BNFICHE.TRCODE = 1 THEN 'Banka İşlem Fişi'
                WHEN BNFICHE.TRCODE = 2 THEN 'Virman İşlemi Fişi'
                WHEN BNFICHE.TRCODE = 3 THEN 'Gelen Havale/EFT'
                WHEN BNFICHE.TRCODE = 4 THEN 'Gönderilen Havale/EFT'
                WHEN BNFICHE.TRCODE = 5 THEN 'Banka Açılış Fişi'
                WHEN BNFICHE.TRCODE = 6 THEN 'Banka Kur Farkı Fişi'
                WHEN BNFICHE.TRCODE = 7 THEN 'Döviz Alış Fişi'
                WHEN BNFICHE.TRCODE = 8 THEN 'Döviz Satış Belgesi'
                WHEN BNFICHE.TRCODE = 14 THEN 'Personel Borçlanması'
                WHEN BNFICHE.TRCODE = 15 THEN 'Personel Geri Ödemesi'
                WHEN BNFICHE.TRCODE = 16 THEN 'Banka Alınan Hizmet Farutası'
                WHEN BNFICHE.TRCODE = 17 THEN 'Banka Verilen Hizmet Faturası'
                WHEN BNFICHE.TRCODE = 18 THEN 'Bankadan Çek Ödemesi'
                WHEN BNFICHE.TRCODE = 19 THEN 'Bankadan Senet Ödemesi'
                WHEN BNFICHE.TRCODE = 20 THEN 'Bankadan Gider Pusulası'
                WHEN BNFICHE.TRCODE = 21 THEN 'Bankadan Müstahsil Makbuzu'

                ELSE 'Tanımlanmamış [' + CONVERT(nvarchar, BNFICHE.TRCODE) + ']'
           END AS TRNAME
          ,BNFICHE.DATE_
          ,0 AS TIME_
          ,BNFICHE.FICHENO
          ,NULL AS DOCODE
          ,BNFLINE.TRCURR
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN BNFLINE.TRNET ELSE BNFLINE.TRNET * (1 - CLFLINE.SIGN) END AS CURR_DEBIT
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN BNFLINE.TRNET ELSE BNFLINE.TRNET * CLFLINE.SIGN END AS CURR_CREDIT
          ,BNFLINE.TRNET * POWER(-1, CLFLINE.SIGN) * (1 - CLFLINE.PAIDINCASH) AS CURR_NET
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.AMOUNT ELSE CLFLINE.AMOUNT * (1 - CLFLINE.SIGN) END AS DEBIT
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.AMOUNT ELSE CLFLINE.AMOUNT * CLFLINE.SIGN END AS CREDIT
          ,CLFLINE.AMOUNT * POWER(-1, CLFLINE.SIGN) * (1 - CLFLINE.PAIDINCASH) AS NET
          ,BNFLINE.LINEEXP
    FROM LG_{_periodContext.FirmNumber:000}_{_periodContext.PeriodNumber:00}_BNFICHE BNFICHE

    INNER JOIN LG_{_periodContext.FirmNumber:000}_{_periodContext.PeriodNumber:00}_BNFLINE BNFLINE ON BNFLINE.SOURCEFREF = BNFICHE.LOGICALREF AND BNFLINE.MODULENR = 7
    INNER JOIN LG_{_periodContext.FirmNumber:000}_{_periodContext.PeriodNumber:00}_CLFLINE CLFLINE ON CLFLINE.SOURCEFREF = BNFLINE.LOGICALREF

    WHERE {whereClause.GetRawSql()}";
        }

        /// <summary>
        /// Module 10 ledger lines joined to the KSLINES line they point to.
        /// </summary>
        private string KasaIslemleri()
        {
            var whereClause = new SqlConditionBuilder();
            whereClause.Add("CLFLINE.MODULENR = 10");
            whereClause.Add("CLFLINE.CANCELLED = 0");
            // Only KSLINES codes 11 and 12 pass, so every row gets one of the two named labels.
            whereClause.Add("KSLINES.TRCODE IN (11,12)");
            whereClause.Add($"CLFLINE.CLIENTREF = {Filter.CariId}");

            return $@"
    SELECT KSLINES.LOGICALREF
          ,CLFLINE.MODULENR
          ,KSLINES.TRCODE
          ,CASE WHEN KSLINES.TRCODE = 11 THEN 'Cari Hesap Tahsilat'
                WHEN KSLINES.TRCODE = 12 THEN 'Cari Hesap Ödeme'

                ELSE 'Tanımlanmamış [' + CONVERT(nvarchar, KSLINES.TRCODE) + ']'
           END AS TRNAME
          ,KSLINES.DATE_
          ,0 AS TIME_
          ,KSLINES.FICHENO
          ,KSLINES.DOCODE
          ,CLFLINE.TRCURR
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.TRNET ELSE CLFLINE.TRNET * (1 - CLFLINE.SIGN) END AS CURR_DEBIT
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.TRNET ELSE CLFLINE.TRNET * CLFLINE.SIGN END AS CURR_CREDIT
          ,CLFLINE.TRNET * POWER(-1, CLFLINE.SIGN) * (1 - CLFLINE.PAIDINCASH) AS CURR_NET
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.AMOUNT ELSE CLFLINE.AMOUNT * (1 - CLFLINE.SIGN) END AS DEBIT
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.AMOUNT ELSE CLFLINE.AMOUNT * CLFLINE.SIGN END AS CREDIT
          ,CLFLINE.AMOUNT * POWER(-1, CLFLINE.SIGN) * (1 - CLFLINE.PAIDINCASH) AS NET
          ,CLFLINE.LINEEXP
    FROM LG_{_periodContext.FirmNumber:000}_{_periodContext.PeriodNumber:00}_CLFLINE CLFLINE

    INNER JOIN LG_{_periodContext.FirmNumber:000}_{_periodContext.PeriodNumber:00}_KSLINES KSLINES ON KSLINES.LOGICALREF = CLFLINE.SOURCEFREF

    WHERE {whereClause.GetRawSql()}";
        }

        /// <summary>
        /// Ledger lines of modules 61 and 62 joined to their CSROLL roll.
        /// </summary>
        private string CekSenetCariHesabaIadeler()
        {
            var whereClause = new SqlConditionBuilder();
            whereClause.Add("CLFLINE.MODULENR IN (61, 62)");
            whereClause.Add("CLFLINE.CANCELLED = 0");
            whereClause.Add($"CLFLINE.CLIENTREF = {Filter.CariId}");

            // TurAdi is chosen from CLFLINE.TRCODE (61 or 62), while TurNo is taken from
            // CSROLL.TRCODE.
            return $@"
    SELECT CSROLL.LOGICALREF
          ,CLFLINE.MODULENR
          ,CSROLL.TRCODE
          ,CASE WHEN CLFLINE.TRCODE = 61 THEN 'Cari Hesaba Çek İadesi'
                WHEN CLFLINE.TRCODE = 62 THEN 'Cari Hesaba Senet İadesi'

                ELSE 'Tanımlanmamış [' + CONVERT(nvarchar, CLFLINE.TRCODE) + ']'
           END AS TRNAME
          ,CSROLL.DATE_
          ,0 AS TIME_
          ,CSROLL.ROLLNO AS FICHENO
          ,CSROLL.DOCODE
          ,CLFLINE.TRCURR
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.TRNET ELSE CLFLINE.TRNET * (1 - CLFLINE.SIGN) END AS CURR_DEBIT
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.TRNET ELSE CLFLINE.TRNET * CLFLINE.SIGN END AS CURR_CREDIT
          ,CLFLINE.TRNET * POWER(-1, CLFLINE.SIGN) * (1 - CLFLINE.PAIDINCASH) AS CURR_NET
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.AMOUNT ELSE CLFLINE.AMOUNT * (1 - CLFLINE.SIGN) END AS DEBIT
          ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.AMOUNT ELSE CLFLINE.AMOUNT * CLFLINE.SIGN END AS CREDIT
          ,CLFLINE.AMOUNT * POWER(-1, CLFLINE.SIGN) * (1 - CLFLINE.PAIDINCASH) AS NET
          ,CLFLINE.LINEEXP
    FROM LG_{_periodContext.FirmNumber:000}_{_periodContext.PeriodNumber:00}_CLFLINE CLFLINE

    INNER JOIN LG_{_periodContext.FirmNumber:000}_{_periodContext.PeriodNumber:00}_CSROLL CSROLL ON CSROLL.LOGICALREF = CLFLINE.SOURCEFREF

    WHERE {whereClause.GetRawSql()}";
        }
    }
}
