using System.Collections.Generic;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Cari ek alanları filtreleri
    /// </summary>
    public class CariEkAlanFiltre : IQueryFilter
    {
        /// <summary>
        /// Cari ek alan Id'leri
        /// </summary>
        public List<int> Idler { get; set; }

        /// <summary>
        /// Cari Id'leri
        /// </summary>
        public List<int> CariIdler { get; set; }

        /// <summary>
        /// filtreli sınıfın yeni bir örneğini başlatır
        /// </summary>
        public CariEkAlanFiltre()
        {
            // Both lists start empty; when both are filled a row must match both lists.
            Idler = new List<int>();
            CariIdler = new List<int>();
        }

        /// <inheritdoc />
        public void ApplyFilters(QueryContext context, Core.Sql.SqlConditionBuilder builder)
        {
            // This table's keys are LOGREF and PARLOGREF, not LOGICALREF; PARLOGREF points at the
            // parent customer card.
            builder.AddIn("LOGREF", Idler);
            builder.AddIn("PARLOGREF", CariIdler);
        }
    }
}
