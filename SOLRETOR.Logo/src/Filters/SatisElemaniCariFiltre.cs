/*
 * Builds WHERE conditions for rows linking SALESMANREF to CLIENTREF. The two ID lists go through
 * AddIn, and the two optional dates become subqueries on LG_FFF_CLCARD. A client's last activity
 * is its CAPIBLOCK_MODIFIEDDATE, or its CAPIBLOCK_CREADEDDATE when that is null.
 */
using System.ComponentModel.DataAnnotations;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Core.Sql;
using System;
using System.Collections.Generic;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Filters
{
    public class SatisElemaniCariFiltre : IQueryFilter
    {
        #region Properties

        /// <summary>
        /// Keys: SALESMANREF
        /// </summary>
        public List<int> SatisElemaniIdler { get; set; }

        /// <summary>
        /// Keys: CLIENTREF
        /// </summary>
        public List<int> CariIdler { get; set; }

        /// <summary>
        /// Keys: CAPIBLOCK_CREADEDDATE, CAPIBLOCK_MODIFIEDDATE
        /// </summary>
        public DateTime? CariSonIslemTarihiOnce { get; set; }

        /// <summary>
        /// Keys: CAPIBLOCK_CREADEDDATE, CAPIBLOCK_MODIFIEDDATE
        /// </summary>
        public DateTime? CariSonIslemTarihiSonra { get; set; }

        #endregion

        #region Methods

        public SatisElemaniCariFiltre()
        {
            SatisElemaniIdler = new List<int>();
            CariIdler = new List<int>();
        }

        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            builder.AddIn("SALESMANREF", SatisElemaniIdler);

            builder.AddIn("CLIENTREF", CariIdler);

            #region Cari Son İşlem Tarihi

            // Keeps rows whose client's last activity is on or before the date: never-modified
            // clients are tested on their created date, and others on their modified date. The OR
            // sits inside the subquery, so it cannot mix with the builder's other conditions.
            if (CariSonIslemTarihiOnce.HasValue)
            {
                string paramTarih = builder.DateTimeToString(CariSonIslemTarihiOnce.Value);
                builder.Add("CLIENTREF IN (SELECT LOGICALREF FROM " + context.Table<LG_FFF_CLCARD>() + 
                            " WHERE (CAPIBLOCK_MODIFIEDDATE IS NULL AND CAPIBLOCK_CREADEDDATE <= '" + paramTarih + 
                            "') OR CAPIBLOCK_MODIFIEDDATE <= '" + paramTarih + "')");
            }

            // Mirrors the condition above using >=, for clients active on or after the date.
            if (CariSonIslemTarihiSonra.HasValue)
            {
                string paramTarih = builder.DateTimeToString(CariSonIslemTarihiSonra.Value);
                builder.Add("CLIENTREF IN (SELECT LOGICALREF FROM " + context.Table<LG_FFF_CLCARD>() + 
                            " WHERE (CAPIBLOCK_MODIFIEDDATE IS NULL AND CAPIBLOCK_CREADEDDATE >= '" + paramTarih + 
                            "') OR CAPIBLOCK_MODIFIEDDATE >= '" + paramTarih + "')");
            }

            #endregion
        }

        #endregion
    }
}
