/*
 * Builds and runs two report queries over period-specific invoice and stock-line tables. Both
 * share one WHERE clause built by Kosullar from the current Filter. GetAlimlar includes return
 * invoices and aggregates per customer, material, date, invoice code and currency, while
 * GetSonAlimlar counts sales only and finds the latest date per customer-material pair. Filter
 * must be set with at least one scope carrying customer ids before either call, or an
 * InvalidOperationException is thrown while the SQL is built.
 */
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Reports.TahsisAlimRaporu
{
    public class TahsisAlimRaporuProvider
    {
        private readonly PeriodContext _periodContext;
        public TahsisAlimRaporuFilter Filter { get; set; }
        public TahsisAlimRaporuProvider(PeriodContext periodContext)
        {
            _periodContext = periodContext;
            Filter = new TahsisAlimRaporuFilter();
        }

        /// <summary>
        /// Miktar rescales by UINFO2/UINFO1 when UINFO1 is nonzero: AMOUNT 10, UINFO1 2, UINFO2 1
        /// gives 5. NetTutarDoviz divides LINENET by TRRATE only when the rate is positive, so
        /// LINENET 100 at rate 4 gives 25, and a zero rate contributes 0 instead of dividing by
        /// zero.
        /// </summary>
        public List<TahsisAlimRaporuRM> GetAlimlar()
        {
            var sql = $@"
SELECT INVOICE.CLIENTREF AS CariId
      ,STLINE.STOCKREF AS MalzemeId
      ,INVOICE.DATE_ AS Tarih
      ,INVOICE.TRCODE AS FisTuru
      ,STLINE.TRCURR AS DovizTuru
      ,SUM(CASE WHEN STLINE.UINFO1 <> 0 THEN STLINE.AMOUNT / STLINE.UINFO1 * STLINE.UINFO2 ELSE STLINE.AMOUNT END) AS Miktar
      ,SUM(STLINE.LINENET) AS NetTutar
      ,SUM(CASE WHEN STLINE.TRRATE > 0 THEN STLINE.LINENET / STLINE.TRRATE ELSE 0 END) AS NetTutarDoviz
FROM {Table<LG_FFF_PP_STLINE>()} STLINE
INNER JOIN {Table<LG_FFF_PP_INVOICE>()} INVOICE ON INVOICE.LOGICALREF = STLINE.INVOICEREF
WHERE {Kosullar(true)}
GROUP BY INVOICE.CLIENTREF, STLINE.STOCKREF, INVOICE.DATE_, INVOICE.TRCODE, STLINE.TRCURR";
            return _periodContext.Database.ExecuteList<TahsisAlimRaporuRM>(sql);
        }

        /// <summary>
        /// Passes false to Kosullar, so return invoices cannot move the last purchase date.
        /// </summary>
        public List<TahsisSonAlimRaporuRM> GetSonAlimlar()
        {
            var sql = $@"
SELECT INVOICE.CLIENTREF AS CariId
      ,STLINE.STOCKREF AS MalzemeId
      ,MAX(INVOICE.DATE_) AS SonAlimTarihi
FROM {Table<LG_FFF_PP_STLINE>()} STLINE
INNER JOIN {Table<LG_FFF_PP_INVOICE>()} INVOICE ON INVOICE.LOGICALREF = STLINE.INVOICEREF
WHERE {Kosullar(false)}
GROUP BY INVOICE.CLIENTREF, STLINE.STOCKREF";
            return _periodContext.Database.ExecuteList<TahsisSonAlimRaporuRM>(sql);
        }

        /// <summary>
        /// Combines the cancellation, line type, invoice code, date range and scope conditions into
        /// raw SQL for both queries.
        /// </summary>
        private string Kosullar(bool iadelerDahil)
        {
            if (Filter == null)
            {
                throw new InvalidOperationException("Filtre gereklidir");
            }

            // The flag only widens the invoice code list with the two return codes; all other
            // conditions are identical for both queries.
            var faturaTipleri =
                iadelerDahil ?
                new[] { INVOICE_TRCODE.PerakendeSatisFaturasi, INVOICE_TRCODE.ToptanSatisFaturasi, INVOICE_TRCODE.PerakendeSatisIadeFaturasi, INVOICE_TRCODE.ToptanSatisIadeFaturasi } :
                new[] { INVOICE_TRCODE.PerakendeSatisFaturasi, INVOICE_TRCODE.ToptanSatisFaturasi };

            var satirTipleri = new[]
            {
                    (short)STLINE_LINETYPE.Malzeme,
                    (short)STLINE_LINETYPE.Promosyon
                };

            var conditions = new SqlConditionBuilder();
            conditions.AddEqual("INVOICE.CANCELLED", false);
            conditions.AddEqual("STLINE.CANCELLED", false);
            conditions.AddIn("STLINE.LINETYPE", satirTipleri.Select(x => (short)x));
            conditions.AddIn("INVOICE.TRCODE", faturaTipleri.Select(x => (short)x));
            // Truncating to Date makes the range compare whole days regardless of the time stored
            // in the filter.
            conditions.AddMin("INVOICE.DATE_", Filter.TarihIlk.Date);
            conditions.AddMax("INVOICE.DATE_", Filter.TarihSon.Date);
            conditions.Add(KapsamKosulu());
            return conditions.GetRawSql();
        }

        /// <summary>
        /// Turns each scope into a parenthesized group that matches its customer ids together with
        /// its material ids, then ORs the groups. Two scopes give "((A) OR (B))".
        /// </summary>
        private string KapsamKosulu()
        {
            var kapsamlar = new List<string>();

            // A null scope list is treated as empty, which leads to the exception below rather
            // than a NullReferenceException.
            foreach (var kapsam in Filter.Kapsamlar ?? new List<TahsisAlimKapsami>())
            {
                var cariIdler = (kapsam.CariIdler ?? new List<int>()).Distinct().ToList();
                // Scopes without customer ids are skipped, so a scope never matches on materials
                // alone.
                if (cariIdler.Count == 0)
                {
                    continue;
                }
                
                var conditions = new SqlConditionBuilder();
                conditions.AddIn("INVOICE.CLIENTREF", cariIdler);
                conditions.AddIn("STLINE.STOCKREF", (kapsam.MalzemeIdler ?? new List<int>()).Distinct());
                kapsamlar.Add($"({conditions.GetRawSql()})");
            }

            // Throwing here means neither query can run without a customer restriction.
            if (kapsamlar.Count == 0)
            {
                throw new InvalidOperationException("Cari referansı gereklidir");
            }

            return "(" + string.Join(" OR ", kapsamlar) + ")";
        }

        /// <summary>
        /// Table names come from the period context, so both queries read the tables of the period
        /// that context points at.
        /// </summary>
        private string Table<T>()
        {
            return _periodContext.TableName<T>();
        }
    }

    /// <summary>
    /// Property names match the column aliases in GetAlimlar; renaming either side breaks the
    /// mapping.
    /// </summary>
    public class TahsisAlimRaporuRM
    {
        public int CariId { get; set; }
        public int MalzemeId { get; set; }
        public DateTime Tarih { get; set; }
        public INVOICE_TRCODE FisTuru { get; set; }
        public CURTYPE DovizTuru { get; set; }
        public double Miktar { get; set; }
        public double NetTutar { get; set; }
        public double NetTutarDoviz { get; set; }
    }

    public class TahsisSonAlimRaporuRM
    {
        public int CariId { get; set; }
        public int MalzemeId { get; set; }
        public DateTime SonAlimTarihi { get; set; }
    }
}
