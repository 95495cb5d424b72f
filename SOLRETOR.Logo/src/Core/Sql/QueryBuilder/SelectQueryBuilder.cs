/*
 * Builds a single SELECT statement from parts added through fluent calls: selected columns, one
 * FROM table, joins, WHERE conditions and ORDER BY. It then runs the statement through the
 * IDbHelper supplied by UseDbHelper. ToSql assembles the text in a fixed clause order and chooses
 * TOP for SqlServer or a trailing LIMIT for SQLite. Count, RowNumber and the paging methods wrap
 * the generated SQL in an outer query. Around that step they swap out _orderBy or add a column,
 * and put them back afterwards. Generic From and Join overloads get table names from
 * Context.Table<T>().
 */
using SOLRETOR.Logo.Core;
using SOLRETOR.Logo.Core.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SOLRETOR.Logo.Core.Sql.QueryBuilder
{
    public class SelectQueryBuilder :
        IExecutable,
        IFromable,
        IJoinable,
        IWhereable,
        IOrderable,
        IPaginatable,
        ILimitable,
        ISelectable
    {
        /// <summary>
        /// A value of 0 or less means no row limit. Limit sets it, and ToSql renders it as TOP or
        /// LIMIT depending on the engine.
        /// </summary>
        private int _take = 0;

        // SELECT
        private readonly List<SqlSelectColumn> _selectColumns;
        // FROM
        private string _fromTableName = null;
        /// <summary>
        /// The alias is written unbracketed after the bracketed table name.
        /// </summary>
        private string _fromTableAlias = null;
        // JOIN
        private readonly List<SqlJoin> _joins;
        // WHERE
        private SqlConditionBuilder _where;
        // ORDER BY
        private SqlOrderBy _orderBy;

        /// <summary>
        /// Decides TOP versus LIMIT here, selects the OFFSET syntax in SqlOrderBy, and is passed on
        /// to the condition builder.
        /// </summary>
        private readonly DatabaseEngine _databaseEngine;
        /// <summary>
        /// Stays null until UseDbHelper is called, and every executing member uses it, so
        /// UseDbHelper must come before Count, ToList and the other executing members.
        /// </summary>
        private IDbHelper _dbHelper = null;

        public SelectQueryBuilder(DatabaseEngine databaseEngine)
        {
            _databaseEngine = databaseEngine;
            Context = new QueryContext();
            _selectColumns = new List<SqlSelectColumn>();
            _joins = new List<SqlJoin>();
            _where = new SqlConditionBuilder(databaseEngine);
            _orderBy = new SqlOrderBy();
        }

        public QueryContext Context { get; }

        public SelectQueryBuilder UseFirmNumber(short firmNumber)
        {
            // Context is what generic From and Join overloads pass to Table<T>(), and what
            // Where(IQueryFilter) hands to filters.
            Context.FirmNumber = firmNumber;
            return this;
        }

        public SelectQueryBuilder UsePeriodNumber(short periodNumber)
        {
            // EnsureFirmNumberSet runs first, so UseFirmNumber is expected to be called before
            // UsePeriodNumber.
            Context.EnsureFirmNumberSet();
            Context.PeriodNumber = periodNumber;
            return this;
        }

        public SelectQueryBuilder UseDbHelper(IDbHelper dbHelper)
        {
            _dbHelper = dbHelper;
            return this;
        }

        #region IExecutable

        /// <summary>
        /// The count is taken over the builder's own query as a derived table, e.g. SELECT COUNT(*)
        /// FROM (SELECT * FROM [X]) T. ORDER BY is left out of the inner query, which also leaves
        /// out any paging OFFSET stored in it, so the total covers every matching row rather than
        /// one page. The saved ordering is put back before the query is run.
        /// </summary>
        public int Count()
        {
            var oldOrderBy = _orderBy;
            _orderBy = new SqlOrderBy();
            var sql = ToSql();

            var newSql = "SELECT COUNT(*) FROM (" + sql + ") T";
            _orderBy = oldOrderBy;
            return Convert.ToInt32(_dbHelper.ExecuteScalar(newSql, null));
        }

        /// <summary>
        /// Sıra numarası bulmak 
        /// </summary>
        /// <param name="rowCondition">Sıra numarası için where koşulu, ör: ("kod_hareket_grubu='411'"), Boş geçilemez.</param>
        public int RowNumber(string rowCondition)
        {
            // Finds a row's 1-based position under the current ordering. ROW_NUMBER() is added as
            // the column SOLRETOR_SIRA_NO, the inner query is built without ORDER BY, and the
            // outer query keeps only rows matching rowCondition. For example, with rows ordered by
            // code A, B, C, a condition matching B returns 2. When no row matches, the result is
            // 0.
            if (string.IsNullOrWhiteSpace(rowCondition))
            {
                throw new ArgumentNullException("rowCondition");
            }

            if (_orderBy == null || _orderBy.Columns.Count == 0)
            {
                throw new InvalidOperationException("Sıra numarası bulmak için OrderBy kullanımı zorunludur");
            }

            // The numbering reuses the current ORDER BY columns with their ASC or DESC directions,
            // so positions follow the same order the list would be shown in.
            var orderExpression = string.Join(", ", _orderBy.Columns.Select(x => x.ToSqlString()));

            var newRowNumberColumn = new SqlSelectColumn
            {
                ColumnName = "ROW_NUMBER() OVER (ORDER BY " + orderExpression + ")",
                ColumnAlias = "SOLRETOR_SIRA_NO",
            };

            var oldOrderBy = _orderBy;
            // The derived table must not carry its own ORDER BY or OFFSET, because the ordering
            // now lives inside ROW_NUMBER() OVER (...).
            _orderBy = new SqlOrderBy();

            // The row-number column exists only while this one statement is built, and is removed
            // right after so the builder's select list is unchanged.
            _selectColumns.Add(newRowNumberColumn);
            var sql = ToSql();
            _selectColumns.Remove(newRowNumberColumn);

            _orderBy = oldOrderBy;

            var newSql = "SELECT SOLRETOR_SIRA_NO FROM (" + sql + ") T WHERE " + rowCondition;

            var result = _dbHelper.ExecuteScalar(newSql, null);

            // A null result means no row matched, and DBNull means the value was NULL. Both lead
            // to 0.
            if (result != null && (result is DBNull) == false)
            {
                return Convert.ToInt32(result);
            }

            return 0;
        }

        public object ExecuteScalar()
        {
            var sql = ToSql();
            return _dbHelper.ExecuteScalar(sql, null);
        }

        public DataTable ToDataTable()
        {
            var sql = ToSql();
            return _dbHelper.ExecuteDataTable(sql, null);
        }

        public List<T> ToList<T>()
            where T : class, new()
        {
            var sql = ToSql();
            // Turning rows into T objects is left entirely to IDbHelper.ExecuteList.
            return _dbHelper.ExecuteList<T>(sql, null);
        }

        public T FirstOrDefault<T>()
            where T : class, new()
        {
            // Limit(1) remains on the builder after this call, so later executions of the same
            // instance also return at most one row.
            Limit(1);
            return ToList<T>().FirstOrDefault();
        }

        #endregion

        #region ISql

        /// <summary>
        /// Clauses are emitted in a fixed order: SELECT [TOP], FROM, joins, WHERE, ORDER BY, then
        /// LIMIT. For SqlServer with Limit(10), From("CARI","C"), Where("C.X=1") and
        /// OrderBy("C.KOD"), the result is SELECT TOP 10 * FROM [CARI] C, then WHERE C.X=1, then
        /// ORDER BY C.KOD ASC, each on its own line.
        /// </summary>
        public string ToSql()
        {
            // At most one of these is non-empty: TOP is used only for SqlServer and LIMIT only for
            // SQLite, and both only when _take is positive.
            var top = (_databaseEngine == DatabaseEngine.SqlServer && _take > 0) ? string.Format("TOP {0} ", _take) : string.Empty;
            var limit = (_databaseEngine == DatabaseEngine.SQLite && _take > 0) ? string.Format("LIMIT {0} ", _take) : string.Empty;

            var columnExpression = _selectColumns.Select(x => x.ToSqlString());
            var columns = "SELECT " + top + string.Join(", ", columnExpression);

            var sql = columns;

            // FROM
            if (string.IsNullOrWhiteSpace(_fromTableName) == false)
            {
                // Only the table name is bracketed. When no table has been set, the FROM clause is
                // left out entirely.
                var fromTableExpression = "[" + _fromTableName + "]";
                if (string.IsNullOrWhiteSpace(_fromTableAlias) == false)
                {
                    fromTableExpression = fromTableExpression + " " + _fromTableAlias;
                }

                sql = sql + " FROM " + fromTableExpression;
            }

            // JOINS
            foreach (var join in _joins)
            {
                // Joins are rendered in the order they were added, one per line.
                sql = sql + Environment.NewLine + join.ToSqlString();
            }

            // WHERE
            var where = _where.GetRawSql();
            // An empty or whitespace-only condition text produces no WHERE keyword.
            if (string.IsNullOrWhiteSpace(where) == false)
            {
                sql = sql + Environment.NewLine + "WHERE " + where;
            }

            // ORDER BY
            sql = sql + _orderBy.ToSqlString(_databaseEngine);


            // For SQLite the LIMIT goes at the very end, after any ORDER BY.
            if (string.IsNullOrWhiteSpace(limit) == false)
            {
                sql = sql + Environment.NewLine + limit;
            }

            return sql;
        }

        #endregion

        #region IFromable

        public IJoinable From(string tableName)
        {
            return From(tableName, null);
        }

        /// <summary>
        /// When no columns have been chosen yet, * is added. Columns selected later are appended
        /// after it rather than replacing it.
        /// </summary>
        public IJoinable From(string tableName, string tableAlias)
        {
            _fromTableName = tableName;
            _fromTableAlias = tableAlias;

            if (_selectColumns.Count == 0)
            {
                var newAllColumns = new SqlSelectColumn
                {
                    ColumnName = "*",
                };
                _selectColumns.Add(newAllColumns);
            }

            return this;
        }

        public IJoinable From<T>()
        {
            return From<T>(null);
        }

        public IJoinable From<T>(string tableAlias)
        {
            // The table name is resolved through Context, so any firm or period settings should be
            // made before this call.
            string tableName = Context.Table<T>();
            return From(tableName, tableAlias);
        }

        #endregion

        #region IJoinable

        /// <summary>
        /// The join type text is placed before " JOIN", and the condition is inserted exactly as
        /// given.
        /// </summary>
        private IJoinable Join(string joinType, string tableName, string tableAlias, string condition)
        {
            var newJoin = new SqlJoin
            {
                JoinType = joinType,
                JoinTableName = tableName,
                JoinTableAlias = tableAlias,
                JoinCondition = condition,
            };

            _joins.Add(newJoin);
            return this;
        }

        public IJoinable LeftJoin(string tableName, string condition)
        {
            return LeftJoin(tableName, null, condition);
        }

        public IJoinable LeftJoin(string tableName, string tableAlias, string condition)
        {
            return Join("LEFT", tableName, tableAlias, condition);
        }

        public IJoinable LeftJoin<T2>(string condition)
        {
            string tableName = Context.Table<T2>();
            return LeftJoin(tableName, condition);
        }

        public IJoinable LeftJoin<T2>(string tableAlias, string condition)
        {
            string tableName = Context.Table<T2>();
            return LeftJoin(tableName, tableAlias, condition);
        }

        public IJoinable InnerJoin(string tableName, string condition)
        {
            return InnerJoin(tableName, null, condition);
        }

        public IJoinable InnerJoin(string tableName, string tableAlias, string condition)
        {
            return Join("INNER", tableName, tableAlias, condition);
        }

        public IJoinable InnerJoin<T2>(string condition)
        {
            string tableName = Context.Table<T2>();
            return InnerJoin(tableName, condition);
        }

        public IJoinable InnerJoin<T2>(string tableAlias, string condition)
        {
            string tableName = Context.Table<T2>();
            return InnerJoin(tableName, tableAlias, condition);
        }

        public IJoinable RightJoin(string tableName, string condition)
        {
            return RightJoin(tableName, null, condition);
        }

        public IJoinable RightJoin(string tableName, string tableAlias, string condition)
        {
            return Join("RIGHT", tableName, tableAlias, condition);
        }

        public IJoinable RightJoin<T2>(string condition)
        {
            string tableName = Context.Table<T2>();
            return RightJoin(tableName, condition);
        }

        public IJoinable RightJoin<T2>(string tableAlias, string condition)
        {
            string tableName = Context.Table<T2>();
            return RightJoin(tableName, tableAlias, condition);
        }

        #endregion

        #region ILimitable

        public IExecutable Limit(int limit)
        {
            // A value of 0 or less turns the limit off, because ToSql checks that _take is greater
            // than 0.
            _take = limit;
            return this;
        }

        #endregion

        #region IOrderable

        public IOrderable OrderBy(string expression, params string[] otherExpressions)
        {
            // Every expression in one call gets the same direction, and calls add to the list.
            // OrderBy("A","B") followed by OrderByDescending("C") gives ORDER BY A ASC, B ASC, C
            // DESC.
            AddOrder(expression, "ASC");

            if (otherExpressions != null)
            {
                foreach (var item in otherExpressions)
                {
                    AddOrder(item, "ASC");
                }
            }

            return this;
        }

        public IOrderable OrderByDescending(string expression, params string[] otherExpressions)
        {
            AddOrder(expression, "DESC");

            if (otherExpressions != null)
            {
                foreach (var item in otherExpressions)
                {
                    AddOrder(item, "DESC");
                }
            }

            return this;
        }

        public IOrderable OrderBy(ISortableFilter filter)
        {
            // A null filter adds no ordering. Otherwise the filter calls back into this builder's
            // ordering methods.
            if (filter != null)
            {
                filter.ApplySorting(this);
            }

            return this;
        }

        private void AddOrder(string expression, string direction)
        {
            var newOrder = new SqlOrderByColumn
            {
                Expression = expression,
                Direction = direction,
            };

            _orderBy.Columns.Add(newOrder);
        }

        #endregion

        #region IPaginatable

        public Models.SayfaListe<T> ToPaginatedList<T>(IPaginationInfo paginationInfo)
            where T : class, new()
        {
            // Paging is expressed as OFFSET/FETCH or LIMIT/OFFSET attached to ORDER BY, so an
            // ordering must already exist.
            if (_orderBy == null || _orderBy.Columns.Count == 0)
            {
                throw new InvalidOperationException("Sayfalama kullanmak için OrderBy kullanımı zorunludur");
            }

            // A page number or row limit of 0 or less falls back to page 1 and 50 rows.
            var sayfaNo = paginationInfo.SayfaNo > 0 ? paginationInfo.SayfaNo : 1;
            var satirLimiti = paginationInfo.SatirLimiti > 0 ? paginationInfo.SatirLimiti : 50;

            // Count runs first, while no OffsetFetch is set, so the total covers all pages. Two
            // queries are executed in all.
            int count = Count();

            // For page 3 with 20 rows per page, Offset is (3 - 1) * 20 = 40 and Fetch is 20. The
            // setting stays on _orderBy after this method returns.
            _orderBy.OffsetFetch = new SqlOrderByOffsetFetch 
            {
                Offset = (sayfaNo - 1) * satirLimiti,
                Fetch = satirLimiti,
            };

            var list = ToList<T>();

            var result = new Models.SayfaListe<T>
            {
                ToplamAdet = count,
                SayfaNo = sayfaNo,
                SatirLimiti = satirLimiti,
                Liste = list,
            };

            return result;
        }

        public Models.PagedDataTable ToPagedDataTable(IPaginationInfo paginationInfo)
        {
            // Follows the same steps as ToPaginatedList but returns the page as a DataTable
            // instead of a typed list.
            if (_orderBy == null || _orderBy.Columns.Count == 0)
            {
                throw new InvalidOperationException("Sayfalama kullanmak için OrderBy kullanımı zorunludur");
            }

            var sayfaNo = paginationInfo.SayfaNo > 0 ? paginationInfo.SayfaNo : 1;
            var satirLimiti = paginationInfo.SatirLimiti > 0 ? paginationInfo.SatirLimiti : 50;

            int count = Count();

            _orderBy.OffsetFetch = new SqlOrderByOffsetFetch
            {
                Offset = (sayfaNo - 1) * satirLimiti,
                Fetch = satirLimiti,
            };

            var dataTable = ToDataTable();

            var pageDataTable = new Models.PagedDataTable
            {
                ToplamAdet = count,
                SayfaNo = sayfaNo,
                SatirLimiti = satirLimiti,
                Data = dataTable,
            };

            return pageDataTable;
        }

        #endregion

        #region ISelectable

        public ISelectable Select(string columnName, object valueIfNull = null)
        {
            return Select(null, columnName, valueIfNull);
        }

        public ISelectable Select(string tableName, string columnName, object valueIfNull = null)
        {
            return Select(tableName, columnName, null, valueIfNull);
        }

        /// <summary>
        /// When valueIfNull is given, columnAlias must also be given. SqlSelectColumn enforces this
        /// when ToSql runs, not here.
        /// </summary>
        public ISelectable Select(string tableName, string columnName, string columnAlias, object valueIfNull = null)
        {
            var newColumn = new SqlSelectColumn
            {
                TableName = tableName,
                ColumnName = columnName,
                ColumnAlias = columnAlias,
                ValueIfNull = valueIfNull,
            };

            _selectColumns.Add(newColumn);
            return this;
        }

        #endregion

        #region IWhereable

        public IWhereable Where(string conditions)
        {
            // The condition text goes into the shared SqlConditionBuilder unchanged.
            _where.Add(conditions);
            return this;
        }

        public IWhereable Where(Action<SqlConditionBuilder> filter)
        {
            // The callback works directly on the same condition builder that ToSql reads.
            filter(_where);
            return this;
        }

        public IWhereable Where(IQueryFilter filter)
        {
            // The filter receives Context as well, so it can use the firm and period numbers set
            // on this builder.
            filter.ApplyFilters(Context, _where);
            return this;
        }

        #endregion
    }
}
