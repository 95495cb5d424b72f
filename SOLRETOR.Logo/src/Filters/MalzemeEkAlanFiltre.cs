using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Malzeme Ek Alanları sorgusu için filtre nesnesi
    /// </summary>
    public class MalzemeEkAlanFiltre : IQueryFilter
    {
        /// <summary>
        /// Malzeme Ek Alanı Idleri
        /// </summary>
        public List<int> Idler { get; set; }
        /// <summary>
        /// Malzeme Idleri
        /// </summary>
        public List<int> MalzemeIdler { get; set; }
        /// <summary>
        /// Malzeme Ek Alanları sorgusu için filtre nesnesi yapıcı metodu
        /// </summary>
        public MalzemeEkAlanFiltre()
        {
            // Lists start empty rather than null so ApplyFilters can hand them to AddIn without a
            // null check.
            Idler = new List<int>();
            MalzemeIdler = new List<int>();
        }
        /// <summary>
        /// Tüm filtereleri uygular
        /// </summary>
        /// <param name="context">Ortam bilgileri</param>
        /// <param name="builder">Sorgu parçacığı oluşturucu</param>
        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            // LOGREF selects extra-field rows directly and PARLOGREF selects them by owning
            // material; when both lists are set both conditions apply.
            builder.AddIn("LOGREF", Idler);
            builder.AddIn("PARLOGREF", MalzemeIdler);
        }
    }
}
