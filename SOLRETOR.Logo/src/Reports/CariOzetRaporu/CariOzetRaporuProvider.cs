/*
 * Builds a one-row financial summary for one client reference by running five aggregate or lookup
 * SQL queries and copying their scalar results into a single CariOzetRaporuRM. GetReport validates
 * Filter and then, for each query, hands a composite format pattern to ExecuteQuery. ExecuteQuery
 * fills the firm number, period number and Filter.CariId into the pattern and runs it through the
 * period context's database. GetFirstRowDouble reads one named column from the first returned row,
 * turning an empty table or DBNull into 0. Filter must be assigned before GetReport is called, and
 * the summary is returned wrapped in a one-element list.
 */
using SOLRETOR.Logo.Models;
using System;
using System.Data;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Reports.CariOzetRaporu
{
    public class CariOzetRaporuProvider
    {
        /// <summary>
        /// Supplies the firm and period numbers used in table names, and the database the queries
        /// run against.
        /// </summary>
        private readonly PeriodContext _periodContext;

        /// <summary>
        /// Must be set before GetReport; ExecuteQuery reads CariId from it again on every query.
        /// </summary>
        public CariOzetRaporuFilter Filter { get; set; }

        public CariOzetRaporuProvider(PeriodContext periodContext)
        {
            _periodContext = periodContext;
        }

        public List<CariOzetRaporuRM> GetReport()
        {
            // Rejects a missing filter or a non-positive id before any SQL runs, so ExecuteQuery
            // can safely dereference Filter.
            if (Filter == null || Filter.CariId <= 0)
            {
                throw new InvalidOperationException("Cari id gereklidir");
            }

            CariOzetRaporuRM result = new CariOzetRaporuRM();

            // Braces are format placeholders, so any literal brace added to this SQL must be
            // doubled. POWER(-1, SIGN) adds SIGN 0 lines and subtracts SIGN 1 lines; PAIDINCASH =
            // 1 lines count in both debit and credit but are left out of net. For example, a 100
            // line with SIGN 0 and a 40 line with SIGN 1 give Borc 100, Alacak 40, NetTutar 60.
            // The TL columns take TRCURR 0 or 160, USD takes 1, and EUR takes 20, all summing
            // TRNET. The last three columns sum AMOUNT over every currency. ISNULL turns an empty
            // sum into 0.
            string query = @"
SELECT ISNULL(SUM(CASE WHEN (CLFLINE.SIGN = 0 OR CLFLINE.PAIDINCASH = 1) AND CLFLINE.TRCURR IN (0, 160) THEN CLFLINE.TRNET ELSE 0 END), 0) AS BorcTL
      ,ISNULL(SUM(CASE WHEN (CLFLINE.SIGN = 1 OR CLFLINE.PAIDINCASH = 1) AND CLFLINE.TRCURR IN (0, 160) THEN CLFLINE.TRNET ELSE 0 END), 0) AS AlacakTL
      ,ISNULL(SUM(CASE WHEN (CLFLINE.PAIDINCASH IS NULL OR CLFLINE.PAIDINCASH <> 1) AND CLFLINE.TRCURR IN (0, 160) THEN CLFLINE.TRNET * POWER(-1, CLFLINE.SIGN) ELSE 0 END), 0) AS NetTutarTL

      ,ISNULL(SUM(CASE WHEN (CLFLINE.SIGN = 0 OR CLFLINE.PAIDINCASH = 1) AND CLFLINE.TRCURR = 1 THEN CLFLINE.TRNET ELSE 0 END), 0) AS BorcUSD
      ,ISNULL(SUM(CASE WHEN (CLFLINE.SIGN = 1 OR CLFLINE.PAIDINCASH = 1) AND CLFLINE.TRCURR = 1 THEN CLFLINE.TRNET ELSE 0 END), 0) AS AlacakUSD
      ,ISNULL(SUM(CASE WHEN (CLFLINE.PAIDINCASH IS NULL OR CLFLINE.PAIDINCASH <> 1) AND CLFLINE.TRCURR = 1 THEN CLFLINE.TRNET * POWER(-1, CLFLINE.SIGN) ELSE 0 END), 0) AS NetTutarUSD

      ,ISNULL(SUM(CASE WHEN (CLFLINE.SIGN = 0 OR CLFLINE.PAIDINCASH = 1) AND CLFLINE.TRCURR = 20 THEN CLFLINE.TRNET ELSE 0 END), 0) AS BorcEUR
      ,ISNULL(SUM(CASE WHEN (CLFLINE.SIGN = 1 OR CLFLINE.PAIDINCASH = 1) AND CLFLINE.TRCURR = 20 THEN CLFLINE.TRNET ELSE 0 END), 0) AS AlacakEUR
      ,ISNULL(SUM(CASE WHEN (CLFLINE.PAIDINCASH IS NULL OR CLFLINE.PAIDINCASH <> 1) AND CLFLINE.TRCURR = 20 THEN CLFLINE.TRNET * POWER(-1, CLFLINE.SIGN) ELSE 0 END), 0) AS NetTutarEUR

      ,ISNULL(SUM(CASE WHEN CLFLINE.SIGN = 0 OR CLFLINE.PAIDINCASH = 1 THEN CLFLINE.AMOUNT ELSE 0 END), 0) AS Borc
      ,ISNULL(SUM(CASE WHEN CLFLINE.SIGN = 1 OR CLFLINE.PAIDINCASH = 1 THEN CLFLINE.AMOUNT ELSE 0 END), 0) AS Alacak
      ,ISNULL(SUM(CASE WHEN CLFLINE.PAIDINCASH IS NULL OR CLFLINE.PAIDINCASH <> 1 THEN CLFLINE.AMOUNT * POWER(-1, CLFLINE.SIGN) ELSE 0 END), 0) AS NetTutar
FROM LG_{0}_{1}_CLFLINE CLFLINE

WHERE CLFLINE.CANCELLED = 0 AND
      CLFLINE.STATUS = 0 AND
      CLFLINE.CLIENTREF = {2}";

            DataTable ozet = ExecuteQuery(query);
            // An aggregate without GROUP BY returns exactly one row even when nothing matches, so
            // the first-row reads always find data here.
            result.BorcTL = GetFirstRowDouble(ozet, "BorcTL");
            result.AlacakTL = GetFirstRowDouble(ozet, "AlacakTL");
            result.NetTutarTL = GetFirstRowDouble(ozet, "NetTutarTL");

            result.BorcUSD = GetFirstRowDouble(ozet, "BorcUSD");
            result.AlacakUSD = GetFirstRowDouble(ozet, "AlacakUSD");
            result.NetTutarUSD = GetFirstRowDouble(ozet, "NetTutarUSD");

            result.BorcEUR = GetFirstRowDouble(ozet, "BorcEUR");
            result.AlacakEUR = GetFirstRowDouble(ozet, "AlacakEUR");
            result.NetTutarEUR = GetFirstRowDouble(ozet, "NetTutarEUR");

            result.Borc = GetFirstRowDouble(ozet, "Borc");
            result.Alacak = GetFirstRowDouble(ozet, "Alacak");
            result.NetTutar = GetFirstRowDouble(ozet, "NetTutar");

            // Sums NETTOTAL separately for ORFICHE.STATUS 1, 2 and 4, counting only non-cancelled
            // fiches with TRCODE 1 for this client.
            query = @"
SELECT ISNULL(SUM(CASE WHEN ORFICHE.STATUS = 1 THEN ORFICHE.NETTOTAL ELSE 0 END), 0) AS AlinanSiparislerOneri
      ,ISNULL(SUM(CASE WHEN ORFICHE.STATUS = 2 THEN ORFICHE.NETTOTAL ELSE 0 END), 0) AS AlinanSiparislerSevkedilemez
      ,ISNULL(SUM(CASE WHEN ORFICHE.STATUS = 4 THEN ORFICHE.NETTOTAL ELSE 0 END), 0) AS AlinanSiparislerSevkedilebilir
FROM LG_{0}_{1}_ORFICHE ORFICHE
WHERE ORFICHE.TRCODE = 1 AND
      ORFICHE.CANCELLED = 0 AND
      ORFICHE.CLIENTREF = {2}";

            ozet = ExecuteQuery(query);
            result.AlinanSiparislerOneri = GetFirstRowDouble(ozet, "AlinanSiparislerOneri");
            result.AlinanSiparislerSevkedilemez = GetFirstRowDouble(ozet, "AlinanSiparislerSevkedilemez");
            result.AlinanSiparislerSevkedilebilir = GetFirstRowDouble(ozet, "AlinanSiparislerSevkedilebilir");

            // Reads stored limit and total columns directly, not sums. If no CLRNUMS row exists
            // for the client, every one of these sixteen values becomes 0. If several rows exist,
            // only the first is used.
            query = @"
SELECT ACCRISKLIMIT AS AcikHesapRiskLimiti
      ,ACCRISKTOTAL AS AcikHesapToplamTutar
      ,MYCSRISKLIMIT AS KendiCekSenetlerimizRiskLimiti
      ,MYCSRISKTOTAL AS KendiCekSenetlerimizToplamTutar
      ,CSTCSRISKLIMIT AS MusteriCekSenetleriRiskLimiti
      ,CSTCSOWNRISKTOTAL AS MusteriCekSenetleriToplamTutar
      ,CSTCSCIRORISKLIMIT AS CiroCekSenetleriRiskLimiti
      ,CSTCSCIRORISKTOTAL AS CiroCekSenetleriToplamTutar
      ,DESPRISKLIMIT AS IrsaliyeRiskLimiti
      ,DESPRISKTOTAL AS IrsaliyeToplamTutar
      ,DESPRISKLIMITSUG AS IrsaliyeOneriRiskLimiti
      ,DESPRISKTOTALSUG AS IrsaliyeOneriToplamTutar
      ,ORDRISKLIMIT AS SiparisSevkedilebilirRiskLimiti
      ,ORDRISKTOTAL AS SiparisSevkedilebilirToplamTutar
      ,ORDRISKLIMITSUGG AS SiparisOneriRiskLimiti
      ,ORDRISKTOTALSUGG AS SiparisOneriToplamTutar
FROM LG_{0}_{1}_CLRNUMS
WHERE CLCARDREF = {2}";

            ozet = ExecuteQuery(query);
            result.AcikHesapRiskLimiti = GetFirstRowDouble(ozet, "AcikHesapRiskLimiti");
            result.AcikHesapToplamTutar = GetFirstRowDouble(ozet, "AcikHesapToplamTutar");
            result.KendiCekSenetlerimizRiskLimiti = GetFirstRowDouble(ozet, "KendiCekSenetlerimizRiskLimiti");
            result.KendiCekSenetlerimizToplamTutar = GetFirstRowDouble(ozet, "KendiCekSenetlerimizToplamTutar");
            result.MusteriCekSenetleriRiskLimiti = GetFirstRowDouble(ozet, "MusteriCekSenetleriRiskLimiti");
            result.MusteriCekSenetleriToplamTutar = GetFirstRowDouble(ozet, "MusteriCekSenetleriToplamTutar");
            result.CiroCekSenetleriRiskLimiti = GetFirstRowDouble(ozet, "CiroCekSenetleriRiskLimiti");
            result.CiroCekSenetleriToplamTutar = GetFirstRowDouble(ozet, "CiroCekSenetleriToplamTutar");
            result.IrsaliyeRiskLimiti = GetFirstRowDouble(ozet, "IrsaliyeRiskLimiti");
            result.IrsaliyeToplamTutar = GetFirstRowDouble(ozet, "IrsaliyeToplamTutar");
            result.IrsaliyeOneriRiskLimiti = GetFirstRowDouble(ozet, "IrsaliyeOneriRiskLimiti");
            result.IrsaliyeOneriToplamTutar = GetFirstRowDouble(ozet, "IrsaliyeOneriToplamTutar");
            result.SiparisSevkedilebilirRiskLimiti = GetFirstRowDouble(ozet, "SiparisSevkedilebilirRiskLimiti");
            result.SiparisSevkedilebilirToplamTutar = GetFirstRowDouble(ozet, "SiparisSevkedilebilirToplamTutar");
            result.SiparisOneriRiskLimiti = GetFirstRowDouble(ozet, "SiparisOneriRiskLimiti");
            result.SiparisOneriToplamTutar = GetFirstRowDouble(ozet, "SiparisOneriToplamTutar");

            // Sums LINENET of non-cancelled order lines whose fiche reference never appears in
            // STLINE. The WHERE test on ORFICHE.CLIENTREF drops lines with no joined fiche. SUM
            // has no ISNULL here, so no match yields NULL, which GetFirstRowDouble maps to 0.
            query = @"
SELECT SUM(ORFLINE.LINENET) AS FaturalanmamisSiparisTutari
FROM LG_{0}_{1}_ORFLINE ORFLINE
LEFT JOIN LG_{0}_{1}_ORFICHE ORFICHE ON ORFICHE.LOGICALREF = ORFLINE.ORDFICHEREF
WHERE ORFLINE.CANCELLED = 0 AND
      ORFLINE.ORDFICHEREF NOT IN (SELECT ORDFICHEREF FROM LG_{0}_{1}_STLINE) AND
      ORFICHE.CLIENTREF = {2}";

            ozet = ExecuteQuery(query);
            result.FaturalanmamisSiparisTutari = GetFirstRowDouble(ozet, "FaturalanmamisSiparisTutari");

            // Counts payment rows dated before the server's current time. It excludes rows paid in
            // cash, rows where PAID equals TOTAL, and rows with MODULENR 10. POWER(0, SIGN) is 1
            // for SIGN 0 and 0 for SIGN 1, so the first column keeps SIGN 0 rows, while
            // multiplying by SIGN keeps only SIGN 1 rows in the second. Currencies other than 0 or
            // 160 are multiplied by TRRATE. For example, TOTAL 50 with TRRATE 30 and SIGN 0 adds
            // 1500 to the debit column.
            query = @"
SELECT SUM(TOTAL * POWER(0, SIGN) * (CASE WHEN TRCURR IN (0, 160) THEN 1 ELSE TRRATE END)) AS VadesiGecmisBorcToplamTutar
      ,SUM(TOTAL * SIGN * (CASE WHEN TRCURR IN (0, 160) THEN 1 ELSE TRRATE END)) AS VadesiGecmisAlacakToplamTutar
FROM LG_{0}_{1}_PAYTRANS
WHERE CARDREF = {2} AND
      DATE_ < GETDATE() AND
      NOT (PAIDINCASH = 1 OR PAID = TOTAL OR MODULENR = 10)";

            ozet = ExecuteQuery(query);
            result.VadesiGecmisBorcToplamTutar = GetFirstRowDouble(ozet, "VadesiGecmisBorcToplamTutar");
            result.VadesiGecmisAlacakToplamTutar = GetFirstRowDouble(ozet, "VadesiGecmisAlacakToplamTutar");

            // Callers receive a list, but it always holds exactly this one summary.
            return new List<CariOzetRaporuRM>() { result };
        }

        /// <summary>
        /// Fills {0} with a three-digit firm number and {1} with a two-digit period number, so firm
        /// 5 and period 1 give LG_005_01_CLFLINE. It fills {2} with the integer CariId, which
        /// GetReport has already checked is positive.
        /// </summary>
        private DataTable ExecuteQuery(string queryPattern)
        {
            string fnrStr = _periodContext.FirmNumber.ToString("000");
            string pnrStr = _periodContext.PeriodNumber.ToString("00");
            int cariId = Filter.CariId;

            string query = string.Format(queryPattern, fnrStr, pnrStr, cariId);

            return _periodContext.Database.ExecuteDataTable(query);
        }

        /// <summary>
        /// Returns 0 for an empty table or a NULL cell, and otherwise converts the value (for
        /// example a SQL decimal) to double. A column name that is absent from the table makes the
        /// row indexer throw.
        /// </summary>
        private double GetFirstRowDouble(DataTable data, string column)
        {
            if (data.Rows.Count == 0)
            {
                return 0;
            }

            if (data.Rows[0][column] is DBNull)
            {
                return 0;
            }

            return Convert.ToDouble(data.Rows[0][column]);
        }
    }
}
