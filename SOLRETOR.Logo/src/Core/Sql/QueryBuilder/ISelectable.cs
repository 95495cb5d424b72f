/*
 * Select adds a column, optionally table-qualified and aliased, with an optional valueIfNull, and
 * chains until From is called.
 */
namespace SOLRETOR.Logo.Core.Sql.QueryBuilder
{
    public interface ISelectable : IExecutable, IFromable
    {
        ISelectable Select(string columnName, object valueIfNull = null);
        ISelectable Select(string tableName, string columnName, object valueIfNull = null);
        ISelectable Select(string tableName, string columnName, string columnAlias, object valueIfNull = null);
    }
}
