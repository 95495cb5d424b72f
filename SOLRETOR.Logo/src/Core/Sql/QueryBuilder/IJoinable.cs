/*
 * Join step of the fluent query chain: LeftJoin, InnerJoin and RightJoin each take a table name or
 * type T2, with or without an alias, plus a condition. Each returns IJoinable, so joins chain
 * before filtering, ordering, paging, limiting or execution.
 */
namespace SOLRETOR.Logo.Core.Sql.QueryBuilder
{
    public interface IJoinable : IExecutable, IWhereable, IOrderable, IPaginatable, ILimitable
    {
        IJoinable LeftJoin(string tableName, string condition);        
        IJoinable LeftJoin(string tableName, string tableAlias, string condition);
        IJoinable LeftJoin<T2>(string condition);
        IJoinable LeftJoin<T2>(string tableAlias, string condition);

        IJoinable InnerJoin(string tableName, string condition);
        IJoinable InnerJoin(string tableName, string tableAlias, string condition);
        IJoinable InnerJoin<T2>(string condition);
        IJoinable InnerJoin<T2>(string tableAlias, string condition);

        IJoinable RightJoin(string tableName, string condition);
        IJoinable RightJoin(string tableName, string tableAlias, string condition);
        IJoinable RightJoin<T2>(string condition);
        IJoinable RightJoin<T2>(string tableAlias, string condition);
    }
}
