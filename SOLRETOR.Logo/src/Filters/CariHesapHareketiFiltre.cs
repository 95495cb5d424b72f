using System;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Cari hesap hareketleri arama filtreleri
    /// </summary>
    public class CariHesapHareketiFiltre : IQueryFilter
    {
        /// <summary>
        /// Cari Id'si
        /// </summary>
        public int? CariId { get; set; }

        /// <summary>
        /// İptal edildi mi?
        /// </summary>
        public bool? IptalEdildi { get; set; }

        /// <summary>
        /// Borç hareketleri filtrelensin mi (Burası veya alacaklar filtresinden sadece biri doğru olmalı)
        /// </summary>
        public bool Borclar { get; set; }
        /// <summary>
        /// Alacak hareketleri filtrelensin mi (Burası veya borçlar filtresinden sadece biri doğru olmalı)
        /// </summary>
        public bool Alacaklar { get; set; }

        /// <summary>
        /// Tarih aralığının ilk değeri
        /// </summary>
        public DateTime? TarihIlk { get; set; }
        /// <summary>
        /// Tarih aralığının son değeri
        /// </summary>
        public DateTime? TarihSon { get; set; }

        /// <inheritdoc />
        public void ApplyFilters(QueryContext context, Core.Sql.SqlConditionBuilder builder)
        {
            // CariId goes through AddId, so it is treated as a record reference on CLIENTREF.
            builder.AddId("CLIENTREF", CariId);
            builder.AddEqual("CANCELLED", IptalEdildi);

            builder.AddMin("DATE_", TarihIlk);
            builder.AddMax("DATE_", TarihSon);

            // SIGN 0 means debit and 1 means credit. If both flags are set, both conditions are
            // added and no row can match, which is why only one of them should be true.
            if (Borclar)
            {
                //borçlar
                builder.AddEqual("SIGN", (short?)0);
            }
            if (Alacaklar)
            {
                //alacaklar
                builder.AddEqual("SIGN", (short?)1);
            }
        }
    }
}
