using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Kullanıcı sorgusu için filtre nesnesi
    /// </summary>
    public class KullaniciFiltre : IQueryFilter
    {
        /// <summary>
        /// Firma Numarası
        /// </summary>
        public short? FirmaNo { get; set; }
        /// <summary>
        /// Kullanıcı Idleri
        /// </summary>
        public List<int> Idler { get; set; }
        /// <summary>
        /// Kullanıcı Numaraları
        /// </summary>
        public List<short> Numaralar { get; set; }
        /// <summary>
        /// Kullanıcı sorgusu için filtre nesnesi yapıcı metodu
        /// </summary>
        public KullaniciFiltre()
        {
            // Lists start empty rather than null so ApplyFilters can hand them to AddIn without a
            // null check.
            Idler = new List<int>();
            Numaralar = new List<short>();
        }
        /// <summary>
        /// Tüm filtereleri uygular
        /// </summary>
        /// <param name="context">Ortam bilgileri</param>
        /// <param name="builder">Sorgu parçacığı oluşturucu</param>
        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            // The column names are unqualified, so the outer query must not join another table
            // that also exposes FIRMNR, LOGICALREF or NR.
            builder.AddEqual("FIRMNR", FirmaNo);
            builder.AddIn("LOGICALREF", Idler);
            builder.AddIn("NR", Numaralar);
        }
    }
}
