using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Banka listeleme filtreleri
    /// </summary>
    public class BankaHesabiFiltre : IQueryFilter
    {
        /// <summary>
        /// Banka Id'si
        /// </summary>
        public int? BankaId { get; set; }
        /// <summary>
        /// IBAN bilgisi
        /// </summary>
        public string IBAN { get; set; }
        /// <summary>
        /// Kod bilgisi
        /// </summary>
        public string Kod { get; set; }

        /// <inheritdoc />
        public void ApplyFilters(QueryContext context, Core.Sql.SqlConditionBuilder builder)
        {
            // BankaId goes through AddId rather than AddEqual, so it is matched against BANKREF as
            // a record reference.
            builder.AddId("BANKREF", BankaId);
            // IBAN and Kod are exact matches, not LIKE searches, so partial values will not find a
            // record.
            builder.AddEqual("IBAN", IBAN);
            builder.AddEqual("CODE", Kod);
        }
    }
}
