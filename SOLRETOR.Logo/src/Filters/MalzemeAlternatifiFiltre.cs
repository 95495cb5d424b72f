using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Malzeme sorgusu için filtre nesnesi
    /// </summary>
    public class MalzemeAlternatifiFiltre : IQueryFilter
    {
        /// <summary>
        /// Ana Malzeme IdLeri
        /// </summary>
        public List<int> AnaMalzemeIdleri { get; set; } = new List<int>();
        /// <summary>
        /// Alternatif Malzeme IdLeri
        /// </summary>
        public List<int> AlternatifMalzemeIdleri { get; set; } = new List<int>();
        /// <summary>
        /// Ana Malzeme ID
        /// </summary>
        public int? AnaMalzemeId { get; set; }
        /// <summary>
        /// Alternatif Malzeme ID
        /// </summary>
        public int? AlternatifMalzemeId { get; set; }
        /// <summary>
        /// Tüm filtereleri uygular
        /// </summary>
        /// <param name="context">Ortam bilgileri</param>
        /// <param name="builder">Sorgu parçacığı oluşturucu</param>
        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            // The single id and the id list on the same column are both added when both are set,
            // so a row must satisfy each; single ids go through AddId, lists through AddIn.
            builder.AddId("MAINITEMREF", AnaMalzemeId);
            builder.AddId("SUBITEMREF", AlternatifMalzemeId);
            builder.AddIn("MAINITEMREF", AnaMalzemeIdleri);
            builder.AddIn("SUBITEMREF", AlternatifMalzemeIdleri);
        }
    }
}
