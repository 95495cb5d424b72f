using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters
{
    /// <summary>
    /// StokYeri filtreleme için filtre sınıfı
    /// </summary>
    public class StokYeriFiltre
    {
        /// <summary>
        /// Filtrenin uygulanacağı StokYeri Id'leri (opsiyonel)
        /// </summary>
        public List<int> Idler { get; set; }

        /// <summary>
        /// Filtrenin uygulanacağı Ambar No'ları (opsiyonel)
        /// </summary>
        public short? AmbarNo { get; set; }

        /// <summary>
        /// Yalnızca aktif kayıtlar (opsiyonel)
        /// </summary>
        public bool? Aktif { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public StokYeriFiltre()
        {
            // Starting with an empty list means Uygula can call Idler.Any() without a null check,
            // and an empty list is read as "no Id filter", not "match nothing".
            Idler = [];
        }

        /// <summary>
        /// Each filter that is set narrows the query with AND; a filter left null or empty adds no
        /// condition, so a default instance returns the query unchanged.
        /// </summary>
        public IQueryable<StokYeri> Uygula(IQueryable<StokYeri> query)
        {
            // If Idler is set to null after construction, this throws; an empty list skips the Id
            // condition.
            if (Idler.Any())
            {
                query = query.Where(x => Idler.Contains(x.Id));
            }

            if (AmbarNo.HasValue)
            {
                // AmbarNo.Value is read inside the expression, so a query provider sees the
                // filter's current value when the query is translated.
                query = query.Where(x => x.AmbarNo == AmbarNo.Value);
            }

            if (Aktif.HasValue)
            {
                query = query.Where(x => x.Aktif == Aktif.Value);
            }

            return query;
        }
    }
}
