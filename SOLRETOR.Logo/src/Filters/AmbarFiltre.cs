using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Ambar listeleme filtreleri
    /// </summary>
    public class AmbarFiltre : IQueryFilter
    {
        /// <summary>
        /// Şirket
        /// </summary>
        public short? FirmaNo { get; set; }
        /// <summary>
        /// Çalışma yeri
        /// </summary>
        public short? IsyeriNo { get; set; }
        /// <summary>
        /// Fabrika
        /// </summary>
        public short? FabrikaNo { get; set; }

        /// <inheritdoc />
        public void ApplyFilters(QueryContext context, Core.Sql.SqlConditionBuilder builder)
        {
            // Each criterion is passed even when null; a null value is expected to add no
            // condition, so an empty filter lists every warehouse of every firm, division and
            // factory.
            builder.AddEqual("FIRMNR", FirmaNo);
            builder.AddEqual("DIVISNR", IsyeriNo);
            builder.AddEqual("FACTNR", FabrikaNo);
        }
    }
}
