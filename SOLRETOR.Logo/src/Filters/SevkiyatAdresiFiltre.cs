/*
 * Builds WHERE conditions for rows with ADDR1 and ADDR2 columns, keyed by LOGICALREF and
 * CLIENTREF. The ID lists and the code and place text fields go through SqlConditionBuilder
 * helpers. The free address text and the two activity dates are written as SQL and passed to
 * builder.Add. A row's activity is its CAPIBLOCK_MODIFIEDDATE, or its CAPIBLOCK_CREADEDDATE when
 * that is null.
 */
using SOLRETOR.Logo.Core.Sql;
using System;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Filters
{
    public class SevkiyatAdresiFiltre : IQueryFilter
    {
        #region Properties

        /// <summary>
        /// Keys: LOGICALREF
        /// </summary>
        public List<int> Idler { get; set; }

        /// <summary>
        /// Keys: CLIENTREF
        /// </summary>
        public List<int> CariIdler { get; set; }

        /// <summary>
        /// Keys: CODE
        /// </summary>
        public string Kod { get; set; }

        /// <summary>
        /// Keys: CITYCODE
        /// </summary>
        public string IlKodu { get; set; }

        /// <summary>
        /// Keys: CITY
        /// </summary>
        public string IlAciklama { get; set; }

        /// <summary>
        /// Keys: TOWNCODE
        /// </summary>
        public string IlceKodu { get; set; }

        /// <summary>
        /// Keys: TOWN
        /// </summary>
        public string IlceAciklama { get; set; }

        /// <summary>
        /// Keys: ADDR1, ADDR2
        /// </summary>
        public string AraAdres { get; set; }

        /// <summary>
        /// Keys: CAPIBLOCK_CREADEDDATE, CAPIBLOCK_MODIFIEDDATE
        /// </summary>
        public DateTime? SonIslemTarihiOnce { get; set; }

        /// <summary>
        /// Keys: CAPIBLOCK_CREADEDDATE, CAPIBLOCK_MODIFIEDDATE
        /// </summary>
        public DateTime? SonIslemTarihiSonra { get; set; }
        #endregion

        #region Methods

        public SevkiyatAdresiFiltre()
        {
            Idler = new List<int>();
            CariIdler = new List<int>();
        }

        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            builder.AddIn("LOGICALREF", Idler);

            builder.AddIn("CLIENTREF", CariIdler);

            builder.AddLike("CODE", Kod);

            builder.AddLike("CITYCODE", IlKodu);

            builder.AddLike("CITY", IlAciklama);

            builder.AddLike("TOWNCODE", IlceKodu);

            builder.AddLike("TOWN", IlceAciklama);

            // IsNullOrEmpty lets a whitespace-only string through. The one escaped pattern is
            // tested against ADDR1 or ADDR2 with no wildcards added here, and the OR is
            // parenthesized so it stays one condition.
            if (!string.IsNullOrEmpty(AraAdres))
            {
                string paramAdres = builder.EscapeLikeString(AraAdres);
                builder.Add("(ADDR1 LIKE '" + paramAdres + "' OR ADDR2 LIKE '" + paramAdres + "')");
            }

            // Keeps rows last touched on or before the date: an unmodified row is tested on its
            // created date, and a modified one on its modified date. The outer parentheses keep
            // the OR together.
            if (SonIslemTarihiOnce.HasValue)
            {
                string paramTarih = builder.DateTimeToString(SonIslemTarihiOnce.Value);
                builder.Add("((CAPIBLOCK_MODIFIEDDATE IS NULL AND CAPIBLOCK_CREADEDDATE <= '" + paramTarih +
                            "') OR (CAPIBLOCK_MODIFIEDDATE <= '" + paramTarih + "'))");
            }

            // This is the same test with >=, for rows touched on or after the date.
            if (SonIslemTarihiSonra.HasValue)
            {
                string paramTarih = builder.DateTimeToString(SonIslemTarihiSonra.Value);
                builder.Add("((CAPIBLOCK_MODIFIEDDATE IS NULL AND CAPIBLOCK_CREADEDDATE >= '" + paramTarih +
                            "') OR (CAPIBLOCK_MODIFIEDDATE >= '" + paramTarih + "'))");
            }
        }

        #endregion
    }
}
