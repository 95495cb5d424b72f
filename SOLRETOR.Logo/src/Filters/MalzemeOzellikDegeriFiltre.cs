using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Malzeme sorgusu için filtre nesnesi
    /// </summary>
    public class MalzemeOzellikDegeriFiltre : IQueryFilter
    {
        /// <summary>
        /// Malzeme IdLeri
        /// </summary>
        public List<int> MalzemeIdleri { get; set; }
        /// <summary>
        /// Malzeme sorgusu için filtre nesnesi yapıcı metodu
        /// </summary>
        public MalzemeOzellikDegeriFiltre()
        {
            // MalzemeIdleri starts empty rather than null so it can go straight to AddIn.
            MalzemeIdleri = new List<int>();
        }
        /// <summary>
        /// Tüm filtereleri uygular
        /// </summary>
        /// <param name="context">Ortam bilgileri</param>
        /// <param name="builder">Sorgu parçacığı oluşturucu</param>
        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            // This is the only criterion, so whatever AddIn does with an empty list decides
            // whether the whole table is returned.
            builder.AddIn("ITEMREF", MalzemeIdleri);
        }
    }
}
