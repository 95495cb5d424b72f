/*
 * Builds a single WHERE condition, passing Kod to the builder's AddLike for the CODE column; it
 * has no constructor, lists or sorting.
 */
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Core.Sql;

namespace SOLRETOR.Logo.Filters
{
    public class OdemePlaniFiltre : IQueryFilter
    {
        #region Properties

        /// <summary>
        /// Keys: CODE
        /// </summary>
        public string Kod { get; set; }

        #endregion

        #region Methods

        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            builder.AddLike("CODE", Kod);
        }

        #endregion
    }
}
