/*
 * Builds WHERE conditions for rows whose LOGICALREF is referenced by the ACCFICHEREF column of
 * LG_FFF_PP_EMFLINE. Most list filters become subqueries on that table, so a row matches when any
 * of its referencing lines does. Simple columns go through SqlConditionBuilder helpers, while the
 * project-code, account and cost-center conditions are written as SQL text and passed to
 * builder.Add. MuhasebeHesabiKosul builds the per-code subquery used by the three code lists. The
 * constructor fills every list, so the Any() checks never meet null unless a caller assigns one.
 */
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace SOLRETOR.Logo.Filters
{
    public class MuhasebeFisiFiltre : IQueryFilter
    {
        #region Properties

        /// <summary>
        /// Keys: Hareket ID
        /// </summary>
        public List<int> Idler { get; set; }

        /// <summary>
        /// Keys: Tarih
        /// </summary>
        public DateTime? TarihIlk { get; set; }

        /// <summary>
        /// Keys: Tarih
        /// </summary>
        public DateTime? TarihSon { get; set; }

        /// <summary>
        /// Keys: Muhasebe fişi türü
        /// </summary>
        public List<EMFICHE_TRCODE> Turler { get; set; }

        /// <summary>
        /// Keys: PROJECTREF
        /// </summary>
        public int? ProjeId { get; set; }

        /// <summary>
        /// Keys: PROJECTREF
        /// </summary>
        public string ProjeKodu { get; set; }

        /// <summary>
        /// Keys: CANCELLED
        /// </summary>
        public bool? IptalEdildi { get; set; }

        /// <summary>
        /// Keys: LG_FFF_PP_EMFLINE.ACCOUNTREF /> LG_FFF_ACC.LOGICALREF /> LG_FFF_ACC.CODE
        /// </summary>
        public List<int> MuhasebeHesapIdleri { get; set; }

        /// <summary>
        /// Keys: LG_FFF_PP_EMFLINE.ACCOUNTREF /> LG_FFF_ACC.LOGICALREF /> LG_FFF_ACC.CODE
        /// </summary>
        public List<int> BorcMuhasebeHesapIdleri { get; set; }

        /// <summary>
        /// Keys: LG_FFF_PP_EMFLINE.ACCOUNTREF /> LG_FFF_ACC.LOGICALREF /> LG_FFF_ACC.CODE
        /// </summary>
        public List<int> AlacakMuhasebeHesapIdleri { get; set; }

        /// <summary>
        /// Keys: LG_FFF_PP_EMFLINE.ACCOUNTREF /> LG_FFF_ACC.LOGICALREF /> LG_FFF_ACC.CODE
        /// </summary>
        public List<string> MuhasebeHesaplari { get; set; }

        /// <summary>
        /// Keys: LG_FFF_PP_EMFLINE.ACCOUNTREF /> LG_FFF_ACC.LOGICALREF /> LG_FFF_ACC.CODE
        /// </summary>
        public List<string> BorcMuhasebeHesaplari { get; set; }

        /// <summary>
        /// Keys: LG_FFF_PP_EMFLINE.ACCOUNTREF /> LG_FFF_ACC.LOGICALREF /> LG_FFF_ACC.CODE
        /// </summary>
        public List<string> AlacakMuhasebeHesaplari { get; set; }

        /// <summary>
        /// Keys: LG_FFF_PP_EMFLINE.CENTERREF /> LG_FFF_EMCENTER.LOGICALREF /> LG_FFF_EMCENTER.CODE
        /// </summary>
        public List<int> MasrafMerkeziIdleri { get; set; }

        #endregion

        #region Methods

        public MuhasebeFisiFiltre()
        {
            Idler = new List<int>();
            Turler = new List<EMFICHE_TRCODE>();
            MuhasebeHesapIdleri = new List<int>();
            BorcMuhasebeHesapIdleri = new List<int>();
            AlacakMuhasebeHesapIdleri = new List<int>();
            MuhasebeHesaplari = new List<string>();
            BorcMuhasebeHesaplari = new List<string>();
            AlacakMuhasebeHesaplari = new List<string>();
            MasrafMerkeziIdleri = new List<int>();
        }

        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            // Called first, before any context.Table call below builds a table name from the
            // context.
            context.EnsurePeriodNumberSet();

            ParameterHelper helper = new ParameterHelper();

            builder.AddIn("LOGICALREF", Idler);

            // Cast<short> unboxes each enum value, which works only when EMFICHE_TRCODE's
            // underlying type is short; otherwise enumerating throws InvalidCastException.
            builder.AddIn("TRCODE", Turler.Cast<short>());

            builder.AddMin("DATE_", TarihIlk);

            builder.AddMax("DATE_", TarihSon);

            builder.AddId("PROJECTREF", ProjeId);

            builder.AddEqual("CANCELLED", IptalEdildi);

            // IsNullOrWhiteSpace skips blank codes. A set code is escaped and matched exactly
            // against the project table's CODE, so ProjeId and ProjeKodu can both narrow
            // PROJECTREF.
            if (!string.IsNullOrWhiteSpace(ProjeKodu))
            {
                builder.Add("PROJECTREF IN (SELECT LOGICALREF FROM " + context.Table<LG_FFF_PROJECT>() +
                            " WHERE CODE = '" + helper.EscapeString(ProjeKodu) + "')");
            }

            // Each ID list is checked with Any() because an empty IN () is invalid SQL. The IDs
            // are ints, so joining them needs no escaping; for example, {5,7} gives ACCOUNTREF IN
            // (5,7).
            if (MuhasebeHesapIdleri.Any())
            {
                builder.Add("LOGICALREF IN (SELECT ACCFICHEREF FROM " + context.Table<LG_FFF_PP_EMFLINE>() +
                            " WHERE ACCOUNTREF IN (" + string.Join(",", MuhasebeHesapIdleri) + "))");
            }

            // This is the same subquery as above with SIGN = 0 added; the Alacak list below uses
            // SIGN = 1.
            if (BorcMuhasebeHesapIdleri.Any())
            {
                builder.Add("LOGICALREF IN (SELECT ACCFICHEREF FROM " + context.Table<LG_FFF_PP_EMFLINE>() +
                    " WHERE ACCOUNTREF IN (" + string.Join(",", BorcMuhasebeHesapIdleri) + ") AND SIGN = 0)");
            }

            if (AlacakMuhasebeHesapIdleri.Any())
            {
                builder.Add("LOGICALREF IN (SELECT ACCFICHEREF FROM " + context.Table<LG_FFF_PP_EMFLINE>() +
                    " WHERE ACCOUNTREF IN (" + string.Join(",", AlacakMuhasebeHesapIdleri) + ") AND SIGN = 1)");
            }

            // Matches on the lines' CENTERREF instead of ACCOUNTREF.
            if (MasrafMerkeziIdleri.Any())
            {
                builder.Add("LOGICALREF IN (SELECT ACCFICHEREF FROM " + context.Table<LG_FFF_PP_EMFLINE>() +
                    " WHERE CENTERREF IN (" + string.Join(",", MasrafMerkeziIdleri) + "))");
            }

            // Codes are OR-ed inside parentheses so the group stays one condition beside the
            // builder's others. For example, {"120","320"} gives (LOGICALREF IN (... LIKE '120%')
            // OR LOGICALREF IN (... LIKE '320%')).
            if (MuhasebeHesaplari.Any())
            {
                builder.Add("(" + string.Join(" OR ", MuhasebeHesaplari.Select(x => MuhasebeHesabiKosul(context, x))) + ")");
            }

            if (BorcMuhasebeHesaplari.Any())
            {
                builder.Add("(" + string.Join(" OR ", BorcMuhasebeHesaplari.Select(x => 
                    MuhasebeHesabiKosul(context, x, 0))) + ")");
            }

            if (AlacakMuhasebeHesaplari.Any())
            {
                builder.Add("(" + string.Join(" OR ", AlacakMuhasebeHesaplari.Select(x => 
                    MuhasebeHesabiKosul(context, x, 1))) + ")");
            }
        }

        /// <summary>
        /// Returns one subquery matching lines whose ACCOUNTCODE starts with the escaped code, so a
        /// code matches itself and every longer code with that prefix. A sign of 0 or 1 appends AND
        /// SIGN = 0 or AND SIGN = 1, and null appends nothing.
        /// </summary>
        private string MuhasebeHesabiKosul(QueryContext context, string muhasebeKodu, short? sign = null)
        {
            ParameterHelper helper = new ParameterHelper();

            string paramKod = helper.EscapeString(muhasebeKodu);

            string signKosul = sign.HasValue ? $"AND SIGN = {sign}" : string.Empty;

            return "LOGICALREF IN (SELECT ACCFICHEREF FROM " + context.Table<LG_FFF_PP_EMFLINE>() +
                   " WHERE ACCOUNTCODE LIKE '" + paramKod + "%'" + signKosul + ")";
        }

        #endregion
    }
}
