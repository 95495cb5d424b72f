/*
 * From overloads accept a table name or type T, optionally aliased, returning IJoinable.
 */
namespace SOLRETOR.Logo.Core.Sql.QueryBuilder
{
    public interface IFromable
    {
        IJoinable From(string tableName);
        IJoinable From(string tableName, string tableAlias);
        IJoinable From<T>();
        IJoinable From<T>(string tableAlias);                

    }
}
