using System.Collections.Generic;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Kart muhasebe hesapları filtre sınıfı
    /// </summary>
    public class KartMuhasebeHesabiFiltre : IQueryFilter
    {
        /// <summary>
        /// Kart türü
        /// </summary>
        public CRDACREF_TRCODE? KartTuru { get; set; }

        /// <summary>
        /// Kart Id'leri
        /// </summary>
        public List<int> KartIdleri { get; set; }

        /// <summary>
        /// filtreli sınıfın yeni bir örneğini başlatır
        /// </summary>
        public KartMuhasebeHesabiFiltre()
        {
            // Starts empty so AddIn never gets null.
            KartIdleri = new List<int>();
        }

        /// <inheritdoc />
        public void ApplyFilters(QueryContext context, Core.Sql.SqlConditionBuilder builder)
        {
            // TRCODE names which kind of card CARDREF points at, so card ids are only meaningful
            // together with a card type.
            builder.AddEqual("TRCODE", KartTuru);
            builder.AddIn("CARDREF", KartIdleri);
        }
    }
}
