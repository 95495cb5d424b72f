namespace SOLRETOR.VELNONIX.API.DataAccess
{
    using System.Collections.Generic;
    using System.Linq;
    using SOLRETOR.VELNONIX.API.Core.MsSQL;

    /// <summary>
    /// Veri tabanında where condition'larını ekleyerek, veri tabanındaki verileri sorgulamamıza yardımcı olur.
    /// </summary>
    /// <typeparam name="TEntity">Geri dönüş değerinde dönmesini istediğimiz model tipi.</typeparam>
    public class SelectQueryBuilder<TEntity> where TEntity : class, new()
    {
        #region Fields

        /// <summary>
        /// Conditions and extra SQL are collected here, and the SELECT is built only when ToList is
        /// called.
        /// </summary>
        private IDbOperations _dbOperations;
        private List<string> _conditions;
        private List<DbParameter> _parameters;
        private string _additionalQuery;
        private string _query;

        #endregion 

        #region Constructor

        public SelectQueryBuilder(IDbOperations dbOperations)
        {
            this._dbOperations = dbOperations;
            _conditions = new List<string>();
            _parameters = new List<DbParameter>();

            QueryBuilder<TEntity> queryBuilder = new QueryBuilder<TEntity>();
            _query = queryBuilder.CreateSelectQuery();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sorgulama için kullanılan metot.
        /// Örneğin "ID = @id", kısmında kullanılan bütün değerler için parameterizedQuery ile parametre sorgulaması yapılır.
        /// </summary>
        /// <param name="queryCondition">Sorgulama için kullanılan SQL yazılım cümlesi.</param>
        /// <returns></returns>
        public SelectQueryBuilder<TEntity> Where(string queryCondition)
        {
            // The text is added verbatim and conditions are joined with AND, so an OR must be
            // wrapped in parentheses to stay grouped.
            _conditions.Add(queryCondition);
            return this;
        }

        /// <summary>
        /// Sorgulama için kullanılan metot.
        /// Örneğin "ID = @id", kısmında kullanılan bütün değerler için parameterizedQuery ile parametre sorgulaması yapılır.
        /// </summary>
        /// <param name="queryCondition">Sorgulama için kullanılan SQL yazılım cümlesi.</param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public SelectQueryBuilder<TEntity> Where(string queryCondition, DbParameter parameter)
        {
            _conditions.Add(queryCondition);
            // A parameter name is added only once, so the first value wins. Where("A = @id", 1)
            // then Where("B = @id", 2) runs both with @id = 1.
            if (!_parameters.Any(x => x.Name == parameter.Name))
            {
                this._parameters.Add(parameter);
            }
            return this;
        }

        public SelectQueryBuilder<TEntity> AddString(string additionalQuery)
        {
            if (_additionalQuery == null)
            {
                _additionalQuery = string.Empty;
            }

            if (!string.IsNullOrEmpty(additionalQuery))
            {
                // Each piece is prefixed with a space, so AddString("ORDER BY Name") yields "...
                // WHERE X = @x ORDER BY Name". Null or empty input is ignored.
                _additionalQuery = _additionalQuery + " " + additionalQuery;
            }
            return this;
        }

        /// <summary>
        /// Sorgulanan verileri List halinde dönderir.
        /// </summary>
        /// <returns></returns>
        public List<TEntity> ToList()
        {
            string query = _query;

            if (_conditions.Count > 0)
            {
                // Two conditions give "SELECT ... WHERE A = @a AND B = @b".
                query = query + " WHERE " + string.Join(" AND ", this._conditions);
            }

            if (!string.IsNullOrWhiteSpace(_additionalQuery))
            {
                query += this._additionalQuery;
            }

            // Runs on the IDbOperations given at construction, so inside a DbTransaction the
            // select sees that transaction's uncommitted changes.
            return _dbOperations.Read<TEntity>(query, this._parameters.ToArray());
        }

        #endregion
    }
}
