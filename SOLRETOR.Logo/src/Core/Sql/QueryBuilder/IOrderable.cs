/*
 * Ordering takes one or more expressions, or an ISortableFilter, and returns IOrderable so sorts
 * chain.
 */
namespace SOLRETOR.Logo.Core.Sql.QueryBuilder
{
    public interface IOrderable : IPaginatable, IExecutable, ILimitable
    {
        IOrderable OrderBy(string expression, params string[] otherExpressions);
        IOrderable OrderByDescending(string expression, params string[] otherExpressions);
        IOrderable OrderBy(ISortableFilter filter);
    }
}
