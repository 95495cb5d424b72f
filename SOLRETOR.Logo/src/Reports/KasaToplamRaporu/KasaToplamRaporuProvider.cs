/*
 * Lists totals per cash card for the period. CreateQuery puts the line conditions (not cancelled,
 * plus dates from Filter) inside a common table expression that sums incoming, outgoing and net
 * amounts per card. The outer query left-joins those sums onto the cards whose ACTIVE is 0, so
 * such a card with no matching lines still appears, with zeros. GetReport only runs this SQL.
 * Filter must be assigned first, because CreateQuery reads its dates directly.
 */
using SOLRETOR.Logo.Core.Sql;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Reports.KasaToplamRaporu
{
    public class KasaToplamRaporuProvider
    {
        private readonly PeriodContext _periodContext;
        public KasaToplamRaporuFilter Filter { get; set; }

        public KasaToplamRaporuProvider(PeriodContext periodContext)
        {
            _periodContext = periodContext;
        }

        public List<KasaToplamRaporuRM> GetReport()
        {
            string query = CreateQuery();
            return _periodContext.Database.ExecuteList<KasaToplamRaporuRM>(query);
        }
        string CreateQuery()
        {
            SqlConditionBuilder builder = new SqlConditionBuilder();
            builder.AddEqual("KSLINES.CANCELLED", (short)0);
            builder.AddMin("KSLINES.DATE_", Filter.TarihIlk);
            builder.AddMax("KSLINES.DATE_", Filter.TarihSon);

            // Bakiye adds AMOUNT when SIGN is 0 and subtracts it otherwise: lines of +300 and -120
            // give GirenTutar 300, CikanTutar 120 and Bakiye 180. Placeholder {2} sits inside the
            // CTE, so the conditions narrow the sums but never drop a card from the list.
            string query = $@"
WITH
KasaToplamlar AS (
    SELECT KSLINES.CARDREF AS KasaId
          ,SUM(CASE WHEN KSLINES.SIGN = 0 THEN KSLINES.AMOUNT ELSE 0 END) AS GirenTutar
          ,SUM(CASE WHEN KSLINES.SIGN = 1 THEN KSLINES.AMOUNT ELSE 0 END) AS CikanTutar
          ,SUM(CASE WHEN KSLINES.SIGN = 0 THEN KSLINES.AMOUNT ELSE -KSLINES.AMOUNT END) AS Bakiye
    FROM LG_{{0}}_{{1}}_KSLINES KSLINES
    {{2}}
    GROUP BY KSLINES.CARDREF
)
SELECT KSCARD.LOGICALREF AS KasaId
      ,KSCARD.CODE AS KasaKodu
      ,KSCARD.NAME AS KasaAdi
      ,KSCARD.CCURRENCY AS DovizTuru
      ,ISNULL(KasaToplamlar.GirenTutar, 0) AS GirenTutar
      ,ISNULL(KasaToplamlar.CikanTutar, 0) AS CikanTutar
      ,ISNULL(KasaToplamlar.Bakiye, 0) AS Bakiye
FROM LG_{{0}}_KSCARD KSCARD
LEFT JOIN KasaToplamlar ON KasaToplamlar.KasaId = KSCARD.LOGICALREF
WHERE KSCARD.ACTIVE = 0
ORDER BY KSCARD.CODE";
            string cariFilter = builder.GetRawSql();
            // WHERE is added only when the builder produced text, so an empty condition set leaves
            // the CTE without a WHERE clause.
            if (!string.IsNullOrWhiteSpace(cariFilter))
                cariFilter = "WHERE " + cariFilter;
            // {0} takes the firm number padded to three digits, {1} the period padded to two, and
            // {2} the condition text built above.
            return string.Format(query, _periodContext.FirmNumber.ToString("000"), _periodContext.PeriodNumber.ToString("00"), cariFilter);
        }
    }
}
