using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Malzeme sorgusu için filtre nesnesi
    /// </summary>
    public class MalzemeAmbarMiktariFiltre : IQueryFilter
    {
        /// <summary>
        /// Malzeme Id
        /// </summary>
        public int? MalzemeId { get; set; }
        /// <summary>
        /// Malzeme IdLeri
        /// </summary>
        public List<int> MalzemeIdleri { get; set; }
        /// <summary>
        /// Ambar No
        /// </summary>
        public short? AmbarNo { get; set; }
        /// <summary>
        /// Ambar Nolari
        /// </summary>
        public List<short> AmbarNolari { get; set; }
        /// <summary>
        /// Bu Miktardan Büyük Olan Fiili Stok Listesi
        /// </summary>
        public double? FiiliStokMiktariBuyuk { get; set; }
        /// <summary>
        /// Malzeme sorgusu için filtre nesnesi yapıcı metodu
        /// </summary>
        public MalzemeAmbarMiktariFiltre()
        {
            // Lists start empty rather than null so ApplyFilters can hand them to AddIn without a
            // null check.
            MalzemeIdleri = new List<int>();
            AmbarNolari = new List<short>();
        }
        /// <summary>
        /// Tüm filtereleri uygular
        /// </summary>
        /// <param name="context">Ortam bilgileri</param>
        /// <param name="builder">Sorgu parçacığı oluşturucu</param>
        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            // Every column is qualified with GNTOTST, so the query this feeds must use that name
            // for the stock totals table.
            builder.AddId("GNTOTST.STOCKREF", MalzemeId);
            builder.AddIn("GNTOTST.STOCKREF", MalzemeIdleri);
            builder.AddEqual("GNTOTST.INVENNO", AmbarNo);
            builder.AddIn("GNTOTST.INVENNO", AmbarNolari);
            // Uses AddGreater, not AddMin, so a value of 0 keeps only rows with positive on-hand
            // stock and drops zero rows.
            builder.AddGreater("GNTOTST.ONHAND", FiiliStokMiktariBuyuk);
        }
    }
}
