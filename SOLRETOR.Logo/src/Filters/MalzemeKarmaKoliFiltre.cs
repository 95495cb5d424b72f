using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Malzeme sorgusu için filtre nesnesi
    /// </summary>
    public class MalzemeKarmaKoliFiltre : IQueryFilter
    {
        /// <summary>
        /// Ana Malzeme ID 
        /// </summary>
        public int? AnaMalzemeId { get; set; }
        /// <summary>
        /// Bileşen Malzeme ID 
        /// </summary>
        public int? BilesenMalzemeId { get; set; }
        /// <summary>
        /// Both ids are optional; set both to find one component of one mixed pack, or neither to
        /// match every row.
        /// </summary>
        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            builder.AddId("MAINCREF", AnaMalzemeId);
            builder.AddId("STCREF", BilesenMalzemeId);
        }
    }
}
