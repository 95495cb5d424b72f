using System.Collections.Generic;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// İndirimler arama filtreleri
    /// </summary>
    public class IndirimFiltre : IQueryFilter
    {
        /// <summary>
        /// İndirim Id'leri
        /// </summary>
        public List<int> Idler { get; set; }

        /// <summary>
        /// filtreli sınıfın yeni bir örneğini başlatır
        /// </summary>
        public IndirimFiltre()
        {
            // Starts empty; an empty list adds no condition, so every discount is listed.
            Idler = new List<int>();
        }

        /// <inheritdoc />
        public void ApplyFilters(QueryContext context, Core.Sql.SqlConditionBuilder builder)
        {
            builder.AddIn("LOGICALREF", Idler);
        }
    }
}
