/*
 * Where takes a condition string, a SqlConditionBuilder callback or an IQueryFilter, and returns
 * IWhereable for chaining.
 */
using System;

namespace SOLRETOR.Logo.Core.Sql.QueryBuilder
{
    public interface IWhereable : IExecutable, IOrderable, IPaginatable, ILimitable
    {
        IWhereable Where(string conditions);
        IWhereable Where(Action<SqlConditionBuilder> filter);
        IWhereable Where(IQueryFilter filter);
    }
}
