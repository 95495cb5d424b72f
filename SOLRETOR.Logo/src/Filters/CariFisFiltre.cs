using System;
using System.Collections.Generic;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Cari fişleri arama filtreleri
    /// </summary>
    public class CariFisFiltre : IQueryFilter
    {
        /// <summary>
        /// Cari fişi Id'leri
        /// </summary>
        public List<int> Idler { get; set; }

        /// <summary>
        /// Tarih aralığının ilk değeri
        /// </summary>
        public DateTime? TarihIlk { get; set; }
        /// <summary>
        /// Tarih aralığının son değeri
        /// </summary>
        public DateTime? TarihSon { get; set; }

        /// <summary>
        /// filtreli sınıfın yeni bir örneğini başlatır
        /// </summary>
        public CariFisFiltre()
        {
            // Starts empty so AddIn never gets null; an empty list adds no condition.
            Idler = new List<int>();
        }

        /// <inheritdoc />
        public void ApplyFilters(QueryContext context, Core.Sql.SqlConditionBuilder builder)
        {
            builder.AddIn("LOGICALREF", Idler);
            // TarihIlk and TarihSon set the two ends of a range on DATE_, and either end may be
            // left out.
            builder.AddMin("DATE_", TarihIlk);
            builder.AddMax("DATE_", TarihSon);
        }
    }
}
