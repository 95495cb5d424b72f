/*
 * Builds the WHERE conditions for a query over order headers, where each row is one ORFICHE
 * record. Header columns are filtered directly, while line, salesman, customer and project
 * criteria become IN or EXISTS subqueries against the tables returned by QueryContext.Table. As a
 * result, these conditions need only the ORFICHE alias in the outer query. The internal static
 * helper for shipping address and region conditions is also called by the order-line filter. The
 * small classes at the end carry pagination and the pair lists that the helper turns into OR
 * groups.
 */
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Filters
{
    public class SiparisFisiFiltre : IQueryFilter
    {
        public DateTime? BaslangicTarihi { get; set; }
        public DateTime? BitisTarihi { get; set; }
        public DateTime? TerminTarihiIlk { get; set; }
        public DateTime? TerminTarihiSon { get; set; }
        public string BelgeNo { get; set; }
        public List<ORFICHE_TRCODE> Turler { get; set; }
        public int? CariId { get; set; }
        public string CariKod { get; set; }
        public string CariUnvan { get; set; }
        public string CariOzelKod { get; set; }
        public string CariOzelKod2 { get; set; }
        public string CariOzelKod3 { get; set; }
        public string CariOzelKod4 { get; set; }
        public string CariOzelKod5 { get; set; }
        public int? SevkiyatAdresiId { get; set; }
        public string SevkiyatAdresiKod { get; set; }
        public string SevkiyatAdresiAciklama { get; set; }
        public string Il { get; set; }
        public string Ilce { get; set; }
        public List<SiparisIlIlceFiltre> IlIlceler { get; set; }
        public List<SiparisCariSevkiyatAdresi> CariSevkiyatAdresleri { get; set; }
        public string FisNo { get; set; }
        public short? AmbarNo { get; set; }
        public string MusteriSiparisNo { get; set; }
        public string OzelKod { get; set; }
        public int? ProjeId { get; set; }
        public string ProjeKodu { get; set; }
        public ORFICHE_STATUS? OnayBilgisi { get; set; }
        public int? SatisElemaniId { get; set; }
        public List<int> SatisElemaniIdleri { get; set; }
        public string SatisElemaniKodu { get; set; }
        public string SatisElemaniAciklamasi { get; set; }
        public bool? Kapandi { get; set; }
        public StokKarsilamaDurumu? StokKarsilamaDurumu { get; set; }
        public SiparisSevkDurumu? SevkDurumu { get; set; }

        /// <summary>
        /// Initialises the lists that ApplyFilters and the helper read with Cast and Any, both of
        /// which throw on a null list.
        /// </summary>
        public SiparisFisiFiltre()
        {
            Turler = new List<ORFICHE_TRCODE>();
            CariSevkiyatAdresleri = new List<SiparisCariSevkiyatAdresi>();
            IlIlceler = new List<SiparisIlIlceFiltre>();
            SatisElemaniIdleri = new List<int>();
        }

        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            // Both the date and the time column are passed here, whereas the line filter passes
            // only the date column.
            builder.AddMin("ORFICHE.DATE_", "ORFICHE.TIME_", BaslangicTarihi);
            builder.AddMax("ORFICHE.DATE_", "ORFICHE.TIME_", BitisTarihi);

            // Each due-date bound is its own subquery, so the two bounds may be met by different
            // lines of one order. Lines due on day 5 and day 20 satisfy a range of days 10 to 15,
            // because day 20 passes the lower bound and day 5 passes the upper bound.
            if (TerminTarihiIlk.HasValue)
            {
                builder.Add(
"ORFICHE.LOGICALREF IN (SELECT ORDFICHEREF FROM " + context.Table<LG_FFF_PP_ORFLINE>() +
" WHERE DUEDATE >= '" + builder.DateToString(TerminTarihiIlk.Value) + "')");
            }

            if (TerminTarihiSon.HasValue)
            {
                builder.Add(
"ORFICHE.LOGICALREF IN (SELECT ORDFICHEREF FROM " + context.Table<LG_FFF_PP_ORFLINE>() +
" WHERE DUEDATE <= '" + builder.DateToString(TerminTarihiSon.Value) + "')");
            }

            builder.AddIn("ORFICHE.TRCODE", Turler.Cast<short>());
            builder.AddLike("ORFICHE.FICHENO", FisNo, false);
            builder.AddLike("ORFICHE.DOCODE", BelgeNo, false);
            builder.AddId("ORFICHE.CLIENTREF", CariId);
            builder.AddId("ORFICHE.SHIPINFOREF", SevkiyatAdresiId);
            builder.AddEqual("ORFICHE.SOURCEINDEX", AmbarNo);
            builder.AddEqual("ORFICHE.PROJECTREF", ProjeId);
            builder.AddLike("ORFICHE.CUSTORDNO", MusteriSiparisNo, false);
            builder.AddLike("ORFICHE.SPECODE", OzelKod, false);
            builder.AddEqual("ORFICHE.STATUS", OnayBilgisi);
            builder.AddId("ORFICHE.SALESMANREF", SatisElemaniId);
            builder.AddIn("ORFICHE.SALESMANREF", SatisElemaniIdleri);

            // Salesman text criteria go through a subquery on the salesman table. The value is
            // passed through EscapeLikeString before being placed between quotes, and a blank or
            // whitespace-only value adds nothing.
            if (!string.IsNullOrWhiteSpace(SatisElemaniKodu))
            {
                var value = builder.EscapeLikeString(SatisElemaniKodu);

                builder.Add("ORFICHE.SALESMANREF IN (SELECT LOGICALREF FROM " + context.Table<LG_SLSMAN>() +
                    " WHERE CODE LIKE '" + value + "')");
            }

            if (!string.IsNullOrWhiteSpace(SatisElemaniAciklamasi))
            {
                var value = builder.EscapeLikeString(SatisElemaniAciklamasi);

                builder.Add("ORFICHE.SALESMANREF IN (SELECT LOGICALREF FROM " + context.Table<LG_SLSMAN>() +
                    " WHERE DEFINITION_ LIKE '" + value + "')");
            }

            // EXISTS is true when any single line meets the state, so an order with one closed
            // line and one open line matches both Kapandi = true and Kapandi = false.
            if (Kapandi.HasValue)
            {
                builder.Add(
@"
EXISTS (
    SELECT *
    FROM " + context.Table<LG_FFF_PP_ORFLINE>() + @"
    WHERE ORDFICHEREF = ORFICHE.LOGICALREF AND
          " + (Kapandi.Value ? "(AMOUNT = SHIPPEDAMOUNT OR  CLOSED = 1)" : "(AMOUNT > SHIPPEDAMOUNT AND CLOSED = 0)") + @"
)");
            }

            // SevkEdilmedi selects orders that have no line with a shipped quantity or a closed
            // flag. Every other enum value selects orders with at least one such line.
            if (SevkDurumu.HasValue)
            {
                builder.Add(
@"
" + (SevkDurumu.Value == SiparisSevkDurumu.SevkEdilmedi ? "NOT " : "") + @"EXISTS (
    SELECT *
    FROM " + context.Table<LG_FFF_PP_ORFLINE>() + @"
    WHERE ORDFICHEREF = ORFICHE.LOGICALREF AND
          (SHIPPEDAMOUNT > 0 OR CLOSED = 1)
)");
            }

            if (StokKarsilamaDurumu.HasValue)
            {
                // The local variables hold resolved table names, which the FROM clause aliases
                // back to ORFLINE and GNTOTST so that the same condition text used by the line
                // filter resolves.
                var ORFLINE = context.Table<LG_FFF_PP_ORFLINE>();
                var GNTOTST = context.Table<LV_FFF_PP_GNTOTST>();

                var tamKarsiliyorKosulu = "(ORFLINE.RESERVEAMOUNT = ORFLINE.AMOUNT OR GNTOTST.ONHAND >= ORFLINE.AMOUNT)";
                var karsilamiyorKosulu = "(ORFLINE.RESERVEAMOUNT = 0 AND GNTOTST.ONHAND <= 0)";
                string kosul = null;

                if (StokKarsilamaDurumu.Value == SOLRETOR.Logo.Filters.StokKarsilamaDurumu.TamKarsiliyor)
                {
                    kosul = tamKarsiliyorKosulu;
                }
                else if (StokKarsilamaDurumu.Value == SOLRETOR.Logo.Filters.StokKarsilamaDurumu.KismiKarsiliyor)
                {
                    kosul = "NOT " + tamKarsiliyorKosulu + " AND NOT " + karsilamiyorKosulu;
                }
                else if (StokKarsilamaDurumu.Value == SOLRETOR.Logo.Filters.StokKarsilamaDurumu.Karsilamiyor)
                {
                    kosul = karsilamiyorKosulu;
                }

                // kosul stays null for an unhandled enum value, and then no condition is added.
                if (kosul != null)
                {
                    // The LEFT JOIN matches stock totals by item and warehouse. When no totals row
                    // exists, ONHAND is NULL, and under SQL three-valued logic such a line meets
                    // the full condition only if RESERVEAMOUNT equals AMOUNT; it never meets the
                    // partial or the uncovered condition.
                    builder.Add(
 @"
EXISTS (
    SELECT *
    FROM " + ORFLINE + @" ORFLINE
    LEFT JOIN " + GNTOTST + @" GNTOTST ON GNTOTST.STOCKREF = ORFLINE.STOCKREF AND GNTOTST.INVENNO = ORFLINE.SOURCEINDEX
    WHERE ORDFICHEREF = ORFICHE.LOGICALREF AND
          ORFLINE.LINETYPE IN (0, 1, 5) AND
          " + kosul + @"
)");
                }
            }

            // Customer criteria match through subqueries on the customer card table, one subquery
            // per non-blank field, with each value escaped for LIKE.
            if (!string.IsNullOrWhiteSpace(CariKod))
            {
                var value = builder.EscapeLikeString(CariKod);

                builder.Add("ORFICHE.CLIENTREF IN (SELECT LOGICALREF FROM " + context.Table<LG_FFF_CLCARD>() +
                    " WHERE CODE LIKE '" + value + "')");
            }

            if (!string.IsNullOrWhiteSpace(CariUnvan))
            {
                var value = builder.EscapeLikeString(CariUnvan);

                builder.Add("ORFICHE.CLIENTREF IN (SELECT LOGICALREF FROM " + context.Table<LG_FFF_CLCARD>() +
                    " WHERE DEFINITION_ LIKE '" + value + "')");
            }

            if (!string.IsNullOrWhiteSpace(CariOzelKod))
            {
                var value = builder.EscapeLikeString(CariOzelKod);

                builder.Add("ORFICHE.CLIENTREF IN (SELECT LOGICALREF FROM " + context.Table<LG_FFF_CLCARD>() +
                    " WHERE SPECODE LIKE '" + value + "')");
            }

            if (!string.IsNullOrWhiteSpace(CariOzelKod2))
            {
                var value = builder.EscapeLikeString(CariOzelKod2);

                builder.Add("ORFICHE.CLIENTREF IN (SELECT LOGICALREF FROM " + context.Table<LG_FFF_CLCARD>() +
                    " WHERE SPECODE2 LIKE '" + value + "')");
            }

            if (!string.IsNullOrWhiteSpace(CariOzelKod3))
            {
                var value = builder.EscapeLikeString(CariOzelKod3);

                builder.Add("ORFICHE.CLIENTREF IN (SELECT LOGICALREF FROM " + context.Table<LG_FFF_CLCARD>() +
                    " WHERE SPECODE3 LIKE '" + value + "')");
            }

            if (!string.IsNullOrWhiteSpace(CariOzelKod4))
            {
                var value = builder.EscapeLikeString(CariOzelKod4);

                builder.Add("ORFICHE.CLIENTREF IN (SELECT LOGICALREF FROM " + context.Table<LG_FFF_CLCARD>() +
                    " WHERE SPECODE4 LIKE '" + value + "')");
            }

            if (!string.IsNullOrWhiteSpace(CariOzelKod5))
            {
                var value = builder.EscapeLikeString(CariOzelKod5);

                builder.Add("ORFICHE.CLIENTREF IN (SELECT LOGICALREF FROM " + context.Table<LG_FFF_CLCARD>() +
                    " WHERE SPECODE5 LIKE '" + value + "')");
            }

            SevkiyatVeBolgeKosullariniEkle(context, builder, SevkiyatAdresiKod, SevkiyatAdresiAciklama, Il, Ilce, IlIlceler, CariSevkiyatAdresleri);

            if (!string.IsNullOrWhiteSpace(ProjeKodu))
            {
                var value = builder.EscapeLikeString(ProjeKodu);

                builder.Add("ORFICHE.PROJECTREF IN (SELECT LOGICALREF FROM " + context.Table<LG_FFF_PROJECT>() +
                    " WHERE CODE LIKE '" + value + "')");
            }
        }

        /// <summary>
        /// Shared by both order filters, this helper writes only conditions on ORFICHE columns or
        /// subqueries, so it works whether or not the caller's query joins the customer or shipping
        /// tables. The two list parameters must not be null, because Any is called on them
        /// directly.
        /// </summary>
        internal static void SevkiyatVeBolgeKosullariniEkle(QueryContext context, SqlConditionBuilder builder, string sevkiyatAdresiKod, string sevkiyatAdresiAciklama, string il, string ilce, List<SiparisIlIlceFiltre> ilIlceler, List<SiparisCariSevkiyatAdresi> cariSevkiyatAdresleri)
        {
            if (!string.IsNullOrWhiteSpace(sevkiyatAdresiKod))
            {
                var value = builder.EscapeLikeString(sevkiyatAdresiKod);

                builder.Add("ORFICHE.SHIPINFOREF IN (SELECT LOGICALREF FROM " + context.Table<LG_FFF_SHIPINFO>() +
                    " WHERE CODE LIKE '" + value + "')");
            }

            if (!string.IsNullOrWhiteSpace(sevkiyatAdresiAciklama))
            {
                var value = builder.EscapeLikeString(sevkiyatAdresiAciklama);

                builder.Add("ORFICHE.SHIPINFOREF IN (SELECT LOGICALREF FROM " + context.Table<LG_FFF_SHIPINFO>() +
                    " WHERE NAME LIKE '" + value + "')");
            }

            // City and district are matched with a case- and accent-insensitive collation. The
            // match is against the ship-to address, or against the customer card when the order
            // has no ship-to address.
            if (!string.IsNullOrWhiteSpace(il))
            {
                builder.Add(SevkiyatAdresiVeyaCariKosulu(context, "CITY COLLATE Latin1_General_CI_AI LIKE '" + builder.EscapeLikeString(il) + "'"));
            }

            if (!string.IsNullOrWhiteSpace(ilce))
            {
                builder.Add(SevkiyatAdresiVeyaCariKosulu(context, "TOWN COLLATE Latin1_General_CI_AI LIKE '" + builder.EscapeLikeString(ilce) + "'"));
            }

            // Each pair becomes an exact match. A null Ilce matches the city alone, and a null Il
            // is compared as an empty string, which through COALESCE matches a NULL or empty CITY.
            // Distinct drops pairs that produce identical text, and the rest are ORed, so an order
            // matches if it falls in any one pair.
            if (ilIlceler.Any())
            {
                var kosullar = ilIlceler
                    .Select(x => x.Ilce != null
                        ? "(COALESCE(CITY, '') = '" + builder.EscapeString(x.Il ?? string.Empty) + "' AND COALESCE(TOWN, '') = '" + builder.EscapeString(x.Ilce) + "')"
                        : "COALESCE(CITY, '') = '" + builder.EscapeString(x.Il ?? string.Empty) + "'")
                    .Distinct();

                builder.Add(SevkiyatAdresiVeyaCariKosulu(context, "(" + string.Join(" OR ", kosullar) + ")"));
            }

            // Pairs are ORed. {CariId 7} and {CariId 7, SevkiyatAdresiId 3} give
            // (ORFICHE.CLIENTREF = 7 OR (ORFICHE.CLIENTREF = 7 AND ORFICHE.SHIPINFOREF = 3)),
            // where the first term already admits every order of customer 7.
            if (cariSevkiyatAdresleri.Any())
            {
                var kosullar = cariSevkiyatAdresleri
                    .Select(x => !x.SevkiyatAdresiId.HasValue
                        ? $"ORFICHE.CLIENTREF = {x.CariId}"
                        : $"(ORFICHE.CLIENTREF = {x.CariId} AND ORFICHE.SHIPINFOREF = {x.SevkiyatAdresiId.Value})")
                    .Distinct();

                builder.Add("(" + string.Join(" OR ", kosullar) + ")");
            }
        }

        /// <summary>
        /// Wraps a CITY/TOWN condition so it is tested against the ship-to address record, or
        /// against the customer card when SHIPINFOREF is 0. The condition text is inserted into
        /// both subqueries, so it may use only columns present in both tables.
        /// </summary>
        private static string SevkiyatAdresiVeyaCariKosulu(QueryContext context, string kosul)
        {
            var shipInfo = context.Table<LG_FFF_SHIPINFO>();

            return @"(
    ORFICHE.SHIPINFOREF IN (SELECT LOGICALREF FROM " + shipInfo + " WHERE " + kosul + @")
    OR
    (ORFICHE.SHIPINFOREF = 0 AND ORFICHE.CLIENTREF IN (SELECT LOGICALREF FROM " + context.Table<LG_FFF_CLCARD>() + " WHERE " + kosul + @"))
)";
        }
    }

    public class SiparisFisiSayfaFiltre : SiparisFisiFiltre, IPaginationInfo
    {
        public int SayfaNo { get; set; }
        public int SatirLimiti { get; set; }
    }

    /// <summary>
    /// A customer id with an optional ship-to address id; without the address id, every order of
    /// the customer matches.
    /// </summary>
    public class SiparisCariSevkiyatAdresi
    {
        public int CariId { get; set; }
        public int? SevkiyatAdresiId { get; set; }
    }

    /// <summary>
    /// A city with an optional district for the region list; a null district matches the whole
    /// city.
    /// </summary>
    public class SiparisIlIlceFiltre
    {
        public string Il { get; set; }
        public string Ilce { get; set; }
    }
}
