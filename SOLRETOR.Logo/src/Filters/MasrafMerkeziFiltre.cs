/*
 * Turns the properties of a filter object into WHERE conditions and one ORDER BY column for rows
 * under the EMCENTER alias. ApplyFilters hands each property, paired with its column, to a
 * SqlConditionBuilder helper: the ID list to AddIn, the text fields to AddLike and the Aktif flag
 * to AddEqualInvert. ApplySorting takes its column from GetSortExpression and its direction from
 * SiralamaYonu. Neither method changes the properties, so the two can be called in either order.
 */
using System.ComponentModel.DataAnnotations;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Core.Sql;
using System.Collections.Generic;
using SOLRETOR.Logo.Models;
using System.Linq;

namespace SOLRETOR.Logo.Filters
{
    public class MasrafMerkeziFiltre : IQueryFilter, ISortableFilter
    {
        #region Properties

        /// <summary>
        /// Keys: LOGICALREF
        /// </summary>
        public List<int> Idler { get; set; }

        /// <summary>
        /// Keys: KOD
        /// </summary>
        public string Kod { get; set; }

        /// <summary>
        /// Keys: ACIKLAMA
        /// </summary>
        public string Aciklama { get; set; }

        /// <summary>
        /// Keys: YETKI_KODU
        /// </summary>
        public string YetkiKodu { get; set; }

        /// <summary>
        /// Keys: OZELKOD1
        /// </summary>
        public string OzelKod { get; set; }

        /// <summary>
        /// Keys: OZELKOD2
        /// </summary>
        public string OzelKod2 { get; set; }

        /// <summary>
        /// Keys: OZELKOD3
        /// </summary>
        public string OzelKod3 { get; set; }

        /// <summary>
        /// Keys: OZELKOD4
        /// </summary>
        public string OzelKod4 { get; set; }

        /// <summary>
        /// Keys: OZELKOD5
        /// </summary>
        public string OzelKod5 { get; set; }

        /// <summary>
        /// Keys: ACTIVE
        /// </summary>
        public bool? Aktif { get; set; }

        /// <summary>
        /// Keys: Yok
        /// </summary>
        public MasrafMerkeziSiralamaAlani? Sirala { get; set; }

        /// <summary>
        /// Keys: Yok
        /// </summary>
        public SiralamaYonu? SiralamaYonu { get; set; }

        #endregion

        #region Methods

        public MasrafMerkeziFiltre()
        {
            // Idler starts as an empty list, so ApplyFilters never hands AddIn a null unless a
            // caller assigns one.
            Idler = new List<int>();
        }

        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            builder.AddIn("LOGICALREF", Idler);

            builder.AddLike("CODE", Kod);

            // DEFINITION_ is the only column here passed with allowCommas: true; the code and
            // SPECODE columns use the builder's default.
            builder.AddLike("DEFINITION_", Aciklama, allowCommas: true);

            builder.AddLike("CYPHCODE", YetkiKodu);

            builder.AddLike("SPECODE", OzelKod);

            builder.AddLike("SPECODE2", OzelKod2);

            builder.AddLike("SPECODE3", OzelKod3);

            builder.AddLike("SPECODE4", OzelKod4);

            builder.AddLike("SPECODE5", OzelKod5);

            builder.AddEqualInvert("ACTIVE", Aktif);
        }

        public void ApplySorting(IOrderable query)
        {
            string column = GetSortExpression();

            // A null SiralamaYonu becomes the enum's default value; only a value equal to Azalan
            // sorts descending, and any other value sorts ascending.
            if (SiralamaYonu.GetValueOrDefault() == Filters.SiralamaYonu.Azalan)
            {
                query.OrderByDescending(column);
            }
            else
            {
                query.OrderBy(column);
            }
        }

        private string GetSortExpression()
        {
            // EMCENTER.CODE is kept when Sirala is null or holds a value the switch does not list.
            // The sort columns carry the EMCENTER alias, while the filter columns in ApplyFilters
            // are unqualified.
            string column = "EMCENTER.CODE"; //Default

            if (Sirala.HasValue)
            {
                switch (Sirala.Value)
                {
                    case MasrafMerkeziSiralamaAlani.Id:
                        column = "EMCENTER.LOGICALREF";
                        break;
                    case MasrafMerkeziSiralamaAlani.Kod:
                        column = "EMCENTER.CODE";
                        break;
                    case MasrafMerkeziSiralamaAlani.Aciklama:
                        column = "EMCENTER.DEFINITION_";
                        break;
                    default:
                        break;
                }
            }

            return column;
        }

        #endregion
    }
}
