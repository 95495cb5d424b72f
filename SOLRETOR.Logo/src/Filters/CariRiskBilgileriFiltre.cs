using System.Collections.Generic;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Cari risk bilgileri aramalı filtreler
    /// </summary>
    public class CariRiskBilgileriFiltre : IQueryFilter
    {
        /// <summary>
        /// Cari Id'leri
        /// </summary>
        public List<int> CariIdler { get; set; }

        /// <summary>
        /// filtreli sınıfın yeni bir örneğini başlatır
        /// </summary>
        public CariRiskBilgileriFiltre()
        {
            // Starts empty; an empty list adds no condition, so every customer's risk row is
            // listed.
            CariIdler = new List<int>();
        }

        /// <inheritdoc />
        public void ApplyFilters(QueryContext context, Core.Sql.SqlConditionBuilder builder)
        {
            // The risk table keys the customer by CLCARDREF, not CLIENTREF.
            builder.AddIn("CLCARDREF", CariIdler);
        }
    }
}
