/*
 * Lets a filter object apply its own ordering to a query.
 */
namespace SOLRETOR.Logo.Core.Sql.QueryBuilder
{
    public interface ISortableFilter
    {
        void ApplySorting(IOrderable query);
    }
}
