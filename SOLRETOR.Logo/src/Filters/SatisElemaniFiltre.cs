/*
 * Builds WHERE conditions on FIRMNR, LOGICALREF and ACTIVE, mostly through SqlConditionBuilder
 * helpers, with one hand-written firm condition.
 */
using System.ComponentModel.DataAnnotations;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Core.Sql;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Filters
{
    public class SatisElemaniFiltre : IQueryFilter
    {
        #region Properties

        /// <summary>
        /// Keys: FIRMNR
        /// </summary>
        public short? FirmaNo { get; set; }

        /// <summary>
        /// Keys: LOGICALREF
        /// </summary>
        public List<int> Idler { get; set; }

        /// <summary>
        /// Keys: ACTIVE
        /// </summary>
        public bool? Aktif { get; set; }

        /// <summary>
        /// Keys: FIRMNR
        /// </summary>
        public short? TumFirmalardaGecerliOlanlarVeyaFirmaNo { get; set; }

        #endregion

        #region Methods

        public SatisElemaniFiltre()
        {
            Idler = new List<int>();
        }

        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            builder.AddEqual("FIRMNR", FirmaNo);

            // Accepts rows of the given firm, or rows with FIRMNR = -1 and TYP = 1. For example, 5
            // gives (FIRMNR = 5 OR (FIRMNR = -1 AND TYP = 1)). The outer parentheses keep the OR
            // grouped, and the value is a short, so it is concatenated without quoting.
            if (TumFirmalardaGecerliOlanlarVeyaFirmaNo.HasValue)
            {
                builder.Add("(FIRMNR = " + TumFirmalardaGecerliOlanlarVeyaFirmaNo + " OR (FIRMNR = -1 AND TYP = 1))");
            }

            builder.AddIn("LOGICALREF", Idler);

            builder.AddEqualInvert("ACTIVE", Aktif);
        }

        #endregion
    }
}
