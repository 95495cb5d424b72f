/*
 * Builds an unparameterised SELECT for type T: it joins the column names reported by
 * ColumnManager<T> with commas and adds FROM and the table name. The returned Query carries an
 * empty parameter dictionary.
 */
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Core.Sql
{
    public class SelectQuery<T> where T : class
    {
        private readonly ColumnManager<T> _columnManager;

        public SelectQuery()
        {
            _columnManager = new ColumnManager<T>();
        }

        public Query CreateQuery(string tableName)
        {
            Check.NotNull(tableName, nameof(tableName));

            var properties = _columnManager.Columns;
            var commandText = "SELECT " + string.Join(", ", properties.Select(x => x.ColumnName)) + " FROM " + tableName;

            return new Query(commandText, new Dictionary<string, object>());
        }
    }
}
