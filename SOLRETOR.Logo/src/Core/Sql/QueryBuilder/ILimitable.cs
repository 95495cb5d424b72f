/*
 * Limit returns only IExecutable, so no further shaping can follow.
 */
namespace SOLRETOR.Logo.Core.Sql.QueryBuilder
{
    public interface ILimitable
    {
        IExecutable Limit(int limit);
    }
}
