/*
 * Holds the ORDER BY columns and an optional paging clause, and renders both in the syntax of the
 * target engine. SelectQueryBuilder appends the result directly after WHERE, which is why the text
 * starts with a line break.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Core.Sql.QueryBuilder
{
    public class SqlOrderBy
    {
        public List<SqlOrderByColumn> Columns { get; set; }

        public SqlOrderByOffsetFetch OffsetFetch { get; set; }

        public SqlOrderBy()
        {
            Columns = new List<SqlOrderByColumn>();
        }

        public string ToSqlString(DatabaseEngine databaseEngine)
        {
            // With no columns, OffsetFetch is dropped too, because the paging syntax can only
            // follow ORDER BY.
            if (Columns.Count == 0)
            {
                return string.Empty;
            }

            var expression = Columns.Select(x => x.ToSqlString());

            var sql = Environment.NewLine + "ORDER BY " + string.Join(", ", expression);

            if (OffsetFetch != null)
            {
                sql = sql + " " + OffsetFetch.ToSqlString(databaseEngine);
            }

            return sql;
        }
    }

    public class SqlOrderByColumn
    {
        public string Expression { get; set; }

        public string Direction { get; set; }

        public string ToSqlString()
        {
            var sql = Expression;

            if (string.IsNullOrWhiteSpace(Direction) == false)
            {
                sql = sql + " " + Direction;
            }

            return sql;
        }
    }

    public class SqlOrderByOffsetFetch
    {
        public int Offset { get; set; }

        public int Fetch { get; set; }

        /// <summary>
        /// With Offset 40 and Fetch 20, SqlServer gets OFFSET 40 ROWS FETCH NEXT 20 ROWS ONLY, and
        /// SQLite gets LIMIT 20 OFFSET 40. The SQLite format therefore places argument {1} before
        /// {0}.
        /// </summary>
        public string ToSqlString(DatabaseEngine databaseEngine)
        {
            switch (databaseEngine)
            {
                case DatabaseEngine.SqlServer:
                    {
                        return string.Format("OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Offset, Fetch);
                    }

                case DatabaseEngine.SQLite:
                    {
                        return string.Format("LIMIT {1} OFFSET {0}", Offset, Fetch);
                    }

                default:
                    // Any engine other than SqlServer or SQLite throws NotSupportedException.
                    throw new NotSupportedException(string.Format("Database engine ({0}) is not supported", databaseEngine));
            }
        }
    }
}
