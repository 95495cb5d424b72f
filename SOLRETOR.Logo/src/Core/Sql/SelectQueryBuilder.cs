/*
 * Assembles SELECT text from clause fragments, each stored once with its leading space, and joins
 * them in an order fixed per database engine: SQL Server puts TOP right after SELECT, while SQLite
 * appends LIMIT at the end. The base builder only returns SQL strings. The generic subclass runs
 * the assembled query through IDbHelper and lists T's columns instead of *. Setters may be called
 * in any order, but each clause can be set only once, and limit and pagination exclude each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Core.Sql
{
    public class SelectQueryBuilder
    {
        /// <summary>
        /// Fixed at construction, this chooses TOP vs LIMIT and OFFSET/FETCH vs LIMIT/OFFSET
        /// syntax; any other engine makes Limit, Paginate and SQL generation throw.
        /// </summary>
        protected readonly DatabaseEngine _databaseEngine;
        /// <summary>
        /// Each clause field is empty until set, and once set it already holds its leading space
        /// and keyword (except _from), so concatenation needs no separators. A non-blank value is
        /// how the setters detect a repeated call.
        /// </summary>
        protected string _from;
        protected string _where;
        protected string _orderBy;
        protected string _limit;
        protected string _pagination;

        /// <summary>
        /// Stays null unless a Where overload receives non-blank conditions; it is passed unchanged
        /// to ExecuteList and ExecuteScalar.
        /// </summary>
        protected Dictionary<string, object> _parameters;

        /// <summary>
        /// Used by ToPaginatedList when it is given a page size of zero or less.
        /// </summary>
        public const int DefaultPageSize = 50;

        public SelectQueryBuilder(DatabaseEngine databaseEngine)
        {
            _databaseEngine = databaseEngine;
            _from = string.Empty;
            _where = string.Empty;
            _orderBy = string.Empty;
            _limit = string.Empty;
            _pagination = string.Empty;
        }

        public SelectQueryBuilder From(string tableName)
        {
            if (!string.IsNullOrWhiteSpace(_from))
            {
                throw new InvalidOperationException("From already set");
            }

            _from = tableName;
            return this;
        }

        public SelectQueryBuilder Where(string conditions)
        {
            if (!string.IsNullOrWhiteSpace(_where))
            {
                throw new InvalidOperationException("Where already set");
            }

            // Delegates with null parameters; the called overload repeats the already-set check.
            Where(conditions, null);
            return this;
        }

        public SelectQueryBuilder Where(string conditions, Dictionary<string, object> parameters)
        {
            if (!string.IsNullOrWhiteSpace(_where))
            {
                throw new InvalidOperationException("Where already set");
            }

            // Blank or null conditions leave both _where and _parameters untouched, so the call
            // does nothing and a later Where can still set a clause.
            if (!string.IsNullOrWhiteSpace(conditions))
            {
                _where = " WHERE " + conditions;
                _parameters = parameters;
            }

            return this;
        }

        public SelectQueryBuilder Where(SqlConditionBuilder conditionBuilder)
        {
            if (!string.IsNullOrWhiteSpace(_where))
            {
                throw new InvalidOperationException("Where already set");
            }

            Where(conditionBuilder, null);
            return this;
        }

        public SelectQueryBuilder Where(SqlConditionBuilder conditionBuilder, Dictionary<string, object> parameters)
        {
            if (!string.IsNullOrWhiteSpace(_where))
            {
                throw new InvalidOperationException("Where already set");
            }

            // A null builder yields null text, which the string overload treats as no condition.
            var whereText = conditionBuilder?.GetRawSql();
            Where(whereText, parameters);

            return this;
        }

        public SelectQueryBuilder OrderBy(string columns)
        {
            Check.NotNull(columns, nameof(columns));

            if (!string.IsNullOrWhiteSpace(_orderBy))
            {
                throw new InvalidOperationException("Order already set");
            }

            // Columns are inserted verbatim, e.g. "Name, Id" becomes " ORDER BY Name, Id".
            _orderBy = " ORDER BY " + columns;
            return this;
        }

        public SelectQueryBuilder OrderByDescending(string columns)
        {
            Check.NotNull(columns, nameof(columns));

            if (!string.IsNullOrWhiteSpace(_orderBy))
            {
                throw new InvalidOperationException("Order already set");
            }

            // DESC is appended once after the whole list, so with "A, B" only B is sorted
            // descending.
            _orderBy = " ORDER BY " + columns + " DESC";
            return this;
        }

        public SelectQueryBuilder Limit(int limit)
        {
            if (!string.IsNullOrWhiteSpace(_limit))
            {
                throw new InvalidOperationException("Limit already set");
            }

            if (!string.IsNullOrWhiteSpace(_pagination))
            {
                throw new InvalidOperationException("Can not use limit with pagination");
            }

            // Example: Limit(10) stores " TOP 10" for SQL Server, which GetSelectSql places after
            // SELECT, and " LIMIT 10" for SQLite, which is placed at the end.
            if (_databaseEngine == DatabaseEngine.SqlServer)
            {
                _limit = $" TOP {limit}";
            }
            else if (_databaseEngine == DatabaseEngine.SQLite)
            {
                _limit = $" LIMIT {limit}";
            }
            else
            {
                throw new NotImplementedException("Database provider not implemented");
            }

            return this;
        }

        public SelectQueryBuilder Paginate(int pageNo, int pageSize)
        {
            // Both values are checked by Check.Range against the range 1 to int.MaxValue.
            Check.Range(pageNo, nameof(pageNo), 1, int.MaxValue);
            Check.Range(pageSize, nameof(pageSize), 1, int.MaxValue);

            if (!string.IsNullOrWhiteSpace(_limit))
            {
                throw new InvalidOperationException("Can not use paginate with limit");
            }

            if (!string.IsNullOrWhiteSpace(_pagination))
            {
                throw new InvalidOperationException("Paginate already set");
            }

            if (_databaseEngine == DatabaseEngine.SqlServer)
            {
                // The offset skips the earlier pages: pageNo 3 with pageSize 20 gives OFFSET 40
                // ROWS FETCH NEXT 20 ROWS ONLY, and LIMIT 20 OFFSET 40 on SQLite.
                _pagination = $" OFFSET {(pageNo - 1) * pageSize} ROWS FETCH NEXT {pageSize} ROWS ONLY";
            }
            else if (_databaseEngine == DatabaseEngine.SQLite)
            {
                _pagination = $" LIMIT {pageSize} OFFSET {(pageNo - 1) * pageSize}";
            }
            else
            {
                throw new NotImplementedException("Database provider not implemented");
            }

            return this;
        }

        public string GetSelectSql()
        {
            if (string.IsNullOrWhiteSpace(_from))
            {
                throw new InvalidOperationException("From field is required");
            }

            // SQL Server's OFFSET/FETCH is valid only after ORDER BY, so this check runs before
            // any text is built, whatever the engine.
            if (!string.IsNullOrWhiteSpace(_pagination) && string.IsNullOrWhiteSpace(_orderBy))
            {
                throw new InvalidOperationException("Order is required with pagination");
            }

            if (_databaseEngine == DatabaseEngine.SqlServer)
            {
                // With Limit(5), From("Users") and Where("Age > 18") this gives "SELECT TOP 5 *
                // FROM Users WHERE Age > 18".
                return "SELECT" + _limit + " * FROM " + _from + _where + _orderBy + _pagination;
            }

            if (_databaseEngine == DatabaseEngine.SQLite)
            {
                return "SELECT * FROM " + _from + _where + _orderBy + _limit + _pagination;
            }

            throw new NotSupportedException($"Database engine ({_databaseEngine}) is not supported");
        }

        public string GetCountSql()
        {
            // Counts every row matching the WHERE clause and ignores order, limit and pagination;
            // unlike GetSelectSql it does not check that From was set.
            return "SELECT COUNT(*) FROM " + _from + _where;
        }
    }

    /// <summary>
    /// Each new method hides its base counterpart only so that it returns
    /// SelectQueryBuilder&lt;T&gt;, letting chains end in ToList, FirstOrDefault or
    /// ToPaginatedList. The base methods are not virtual, so a call through a SelectQueryBuilder
    /// reference runs the base version and returns the base type.
    /// </summary>
    public class SelectQueryBuilder<T> : SelectQueryBuilder where T : class, new()
    {
        private readonly IDbHelper _database;

        /// <summary>
        /// The engine is read from the helper, so the clause syntax follows the database the helper
        /// executes against; a null helper fails at this point.
        /// </summary>
        public SelectQueryBuilder(IDbHelper database) : base(database.DatabaseEngine)
        {
            _database = database;
        }

        public new SelectQueryBuilder<T> From(string tableName)
        {
            base.From(tableName);
            return this;
        }

        public new SelectQueryBuilder<T> Where(string conditions)
        {
            base.Where(conditions);
            return this;
        }

        public new SelectQueryBuilder<T> Where(string conditions, Dictionary<string, object> parameters)
        {
            base.Where(conditions, parameters);
            return this;
        }

        public new SelectQueryBuilder<T> Where(SqlConditionBuilder conditionBuilder)
        {
            base.Where(conditionBuilder);
            return this;
        }

        public new SelectQueryBuilder<T> Where(SqlConditionBuilder conditionBuilder, Dictionary<string, object> parameters)
        {
            base.Where(conditionBuilder, parameters);
            return this;
        }

        public new SelectQueryBuilder<T> OrderBy(string columns)
        {
            base.OrderBy(columns);
            return this;
        }

        public new SelectQueryBuilder<T> OrderByDescending(string columns)
        {
            base.OrderByDescending(columns);
            return this;
        }

        public new SelectQueryBuilder<T> Limit(int limit)
        {
            base.Limit(limit);
            return this;
        }

        public T FirstOrDefault()
        {
            // Eğer limit değeri yok ise, 1 ile sınırla
            if (string.IsNullOrWhiteSpace(_limit))
            {
                // The limit stays on the builder, so a later Limit or ToPaginatedList call on the
                // same instance throws; if Paginate was already called, this Limit call throws
                // instead.
                Limit(1);
            }

            return ToList().FirstOrDefault();
        }

        public List<T> ToList()
        {
            // Columns come from SelectQuery<T> rather than *, and only its command text is used.
            SelectQuery<T> query = new SelectQuery<T>();
            var commandText = query.CreateQuery(_from).CommandText;

            var whereString = string.Empty;

            if (_databaseEngine == DatabaseEngine.SqlServer)
            {
                // Replace places the stored TOP fragment after SELECT, e.g. "SELECT Id, Name FROM
                // T" with " TOP 1" becomes "SELECT TOP 1 Id, Name FROM T"; with no limit, SELECT
                // is replaced by itself.
                commandText = commandText.Replace("SELECT", "SELECT" + _limit);
                whereString = commandText + _where + _orderBy + _pagination;
            }
            else if (_databaseEngine == DatabaseEngine.SQLite)
            {
                whereString = commandText + _where + _orderBy + _limit + _pagination;
            }
            else
            {
                throw new NotImplementedException("Database provider not implemented");
            }

            // Fragments follow the same order as GetSelectSql, and the text and stored parameters
            // go straight to ExecuteList.
            return _database.ExecuteList<T>(whereString, _parameters);
        }

        public SayfaListe<T> ToPaginatedList(int pageNo, int pageSize)
        {

            // Unlike Paginate, invalid page numbers and sizes are corrected below rather than
            // rejected, but an existing limit or pagination still throws.
            if (!string.IsNullOrWhiteSpace(_limit))
            {
                throw new InvalidOperationException("Can not use pagination with limit.");
            }

            if (!string.IsNullOrWhiteSpace(_pagination))
            {
                throw new InvalidOperationException("Pagination already set.");
            }

            // Order by set edilmemiş ise, boş değer ile set et
            if (string.IsNullOrWhiteSpace(_orderBy))
            {
                // OFFSET needs an ORDER BY on SQL Server; ordering by the constant subquery
                // (SELECT 1) meets that requirement without sorting on any column.
                OrderBy("(SELECT 1)");
            }

            if (pageNo <= 0)
            {
                pageNo = 1;
            }

            if (pageSize <= 0)
            {
                // Example: ToPaginatedList(0, 0) becomes page 1 of 50 rows.
                pageSize = SelectQueryBuilder.DefaultPageSize;
            }

            if (_databaseEngine == DatabaseEngine.SqlServer)
            {
                _pagination = $" OFFSET {(pageNo - 1) * pageSize} ROWS FETCH NEXT {pageSize} ROWS ONLY";
            }
            else if (_databaseEngine == DatabaseEngine.SQLite)
            {
                _pagination = $" LIMIT {pageSize} OFFSET {(pageNo - 1) * pageSize}";
            }
            else
            {
                throw new NotImplementedException("Database provider not implemented");
            }


            var result = new SayfaListe<T>();
            result.SayfaNo = pageNo;
            result.SatirLimiti = pageSize;
            // Count ignores _pagination, so ToplamAdet is the total across all pages while Liste
            // holds only this page.
            result.ToplamAdet = Count();
            result.Liste = ToList();

            //Pagination clear
            _pagination = string.Empty;

            // Because _pagination is reset before returning, the same builder can be called again
            // for another page; the ORDER BY added above stays set.
            return result;
        }

        /// <summary>
        /// Liste adetini döndürür
        /// </summary>
        public int Count()
        {
            // Builds the same text as GetCountSql and runs it with the WHERE parameters,
            // converting ExecuteScalar's result with Convert.ToInt32.
            var commandText = "SELECT COUNT(*) FROM " + _from + _where;

            return Convert.ToInt32(_database.ExecuteScalar(commandText, _parameters));
        }
    }
}
