/*
 * Builds the search condition for cash box lists from an optional code, and carries page number
 * and row limit through IPaginationInfo so one object serves as both filter and paging input.
 */
using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Kasa arama filtreleri
    /// </summary>
    public class KasaFiltre : IQueryFilter, IPaginationInfo
    {
        /// <summary>
        /// Kasa kodu
        /// </summary>
        public string Kod { get; set; }

        /// <inheritdoc />
        public int SayfaNo { get; set; }
        /// <inheritdoc />
        public int SatirLimiti { get; set; }

        /// <inheritdoc />
        public void ApplyFilters(QueryContext context, Core.Sql.SqlConditionBuilder builder)
        {
            // Like the other code filters here, the code is matched with wrapWithPerc false, while
            // the title fields in CariFiltre pass true.
            builder.AddLike("CODE", Kod, wrapWithPerc: false);
        }
    }
}
