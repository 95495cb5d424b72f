/*
 * A filter writes its conditions into the given SqlConditionBuilder, with QueryContext available.
 */
namespace SOLRETOR.Logo.Core.Sql.QueryBuilder
{
    public interface IQueryFilter
    {
        void ApplyFilters(QueryContext context, SqlConditionBuilder conditionBuilder);
    }
}
