/*
 * Renders one join clause as JoinType JOIN table [alias] ON condition, e.g. LEFT JOIN CARI C ON
 * C.ID = H.CARI_ID. Unlike the FROM table in SelectQueryBuilder, the join table name is not
 * bracketed.
 */
namespace SOLRETOR.Logo.Core.Sql.QueryBuilder
{
    public class SqlJoin
    {
        public string JoinType { get; set; }
        public string JoinTableName { get; set; }
        public string JoinTableAlias { get; set; }
        public string JoinCondition { get; set; }

        public string ToSqlString()
        {
            var tableExpression = JoinTableName;

            if (string.IsNullOrWhiteSpace(JoinTableAlias) == false)
            {
                tableExpression = tableExpression + " " + JoinTableAlias;
            }

            return JoinType + " JOIN " + tableExpression + " ON " + JoinCondition;
        }
    }
}
