using System.Collections.Generic;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Birim listeleme filtreleri
    /// </summary>
    public class BirimFiltre : IQueryFilter
    {
        /// <summary>
        /// Birim Id'leri
        /// </summary>
        public List<int> Idler { get; set; }

        /// <summary>
        /// Birim kodu
        /// </summary>
        public string Kod { get; set; }
        /// <summary>
        /// Birim seti id'si
        /// </summary>
        public int? BirimSetiId { get; set; }

        /// <summary>
        /// filtreli sınıfın yeni bir örneğini başlatır
        /// </summary>
        public BirimFiltre()
        {
            // Starts empty so AddIn gets a list; an empty list adds no condition.
            Idler = new List<int>();
        }

        /// <inheritdoc />
        public void ApplyFilters(QueryContext context, Core.Sql.SqlConditionBuilder builder)
        {
            builder.AddIn("LOGICALREF", Idler);
            // The code is matched without added wildcards, so the caller's own pattern decides
            // whether the search is partial.
            builder.AddLike("CODE", Kod, wrapWithPerc: false);
            builder.AddId("UNITSETREF", BirimSetiId);
        }
    }
}
