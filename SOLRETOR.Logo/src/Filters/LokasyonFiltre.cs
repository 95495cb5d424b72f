using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Lokasyon sorgusu için filtre nesnesi
    /// </summary>
    public class LokasyonFiltre : IQueryFilter, ISortableFilter
    {
        /// <summary>
        /// Lokasyon Idleri
        /// </summary>
        public List<int> Idler { get; set; }
        /// <summary>
        /// Ambar No
        /// </summary>
        public short? AmbarNo { get; set; }
        /// <summary>
        /// Ambar Nolari
        /// </summary>
        public List<short> AmbarNolari { get; set; }
        /// <summary>
        /// Kod
        /// </summary>
        public string Kod { get; set; }
        /// <summary>
        /// Acıklama
        /// </summary>
        public string Aciklama { get; set; }
        /// <summary>
        /// Sıralama İçin
        /// </summary>
        public LokasyonSiralamaAlani? Sirala { get; set; }
        /// <summary>
        /// Sıralama Yönü
        /// </summary>
        public SiralamaYonu? SiralamaYonu { get; set; }
        /// <summary>
        /// Lokasyon sorgusu için filtre nesnesi yapıcı metodu
        /// </summary>
        public LokasyonFiltre()
        {
            // Lists start empty rather than null so ApplyFilters can hand them to AddIn without a
            // null check.
            Idler = new List<int>();
            AmbarNolari = new List<short>();
        }
        /// <summary>
        /// Tüm filtereleri uygular
        /// </summary>
        /// <param name="context">Ortam bilgileri</param>
        /// <param name="builder">Sorgu parçacığı oluşturucu</param>
        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            builder.AddIn("LOGICALREF", Idler);
            // AmbarNo and AmbarNolari both target INVENNR, and when both are set both conditions
            // are added, so a row must meet each.
            builder.AddEqual("INVENNR", AmbarNo);
            builder.AddIn("INVENNR", AmbarNolari);
            // Code passes false and name passes true as the third AddLike argument, so the two
            // columns are matched differently.
            builder.AddLike("CODE", Kod, false);
            builder.AddLike("NAME", Aciklama, true);
        }
        /// <summary>
        /// Sıralamanı Uygular
        /// </summary>
        /// <param name="query">Sıralamayı uygulanacak sorgu nesnesi</param>
        public void ApplySorting(IOrderable query)
        {
            // GetSortExpressions always returns at least one expression, so index 0 is always
            // present; any further expressions become secondary sort keys.
            var siralamalar = GetSortExpressions();
            var digerleri = siralamalar.Skip(1).ToArray();
            // A null SiralamaYonu falls to the else branch and sorts ascending.
            if (SiralamaYonu == Filters.SiralamaYonu.Azalan)
                query.OrderByDescending(siralamalar[0], digerleri);
            else
                query.OrderBy(siralamalar[0], digerleri);
        }
        /// <summary>
        /// Sıralama alanından, sıralama ifadelerini döndürür
        /// </summary>
        /// <returns>Sıralama ifadeleri</returns>
        private string[] GetSortExpressions()
        {
            // Every expression is qualified with LOCATION, so the sorted query must expose the
            // table under that name.
            switch (Sirala)
            {
                case LokasyonSiralamaAlani.Id:
                    return new string[] { "LOCATION.LOGICALREF" };
                case LokasyonSiralamaAlani.Kod:
                    return new string[] { "LOCATION.CODE" };
                case LokasyonSiralamaAlani.Aciklama:
                    return new string[] { "LOCATION.NAME" };
                case LokasyonSiralamaAlani.AmbarNo:
                    return new string[] { "LOCATION.INVENNR" };
                // A null Sirala or an unlisted value lands here and sorts by warehouse, then by
                // code within each warehouse, e.g. all of warehouse 1 in code order before
                // warehouse 2.
                case LokasyonSiralamaAlani.AmbarNoVeKod:
                default:
                    return new string[] { "LOCATION.INVENNR", "LOCATION.CODE" };
            }
        }
    }
}
