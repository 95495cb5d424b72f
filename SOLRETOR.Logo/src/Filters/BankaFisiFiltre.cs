using System;
using System.Collections.Generic;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Banka fişleri arama filtreleri
    /// </summary>
    public class BankaFisiFiltre : IQueryFilter
    {
        /// <summary>
        /// Banka fişi Id'leri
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
        public BankaFisiFiltre()
        {
            // The list starts empty so AddIn never gets null; an empty list is expected to add no
            // condition rather than match nothing.
            Idler = new List<int>();
        }

        /// <inheritdoc />
        public void ApplyFilters(QueryContext context, Core.Sql.SqlConditionBuilder builder)
        {
            builder.AddIn("LOGICALREF", Idler);
            // Both bounds go on DATE_ and each is optional, so either end of the range may be left
            // open.
            builder.AddMin("DATE_", TarihIlk);
            builder.AddMax("DATE_", TarihSon);
        }
    }
}
