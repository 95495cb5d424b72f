/*
 * Reflects over T's public properties, keeps those Column.IsAllowedType accepts, and wraps each
 * one in a Column bound to the model's values. The columns are split into editable ones and the
 * identity column, and the Parameters property exposes all of them as a name-to-value map.
 */
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Core.Sql
{
    public class ColumnManager<T> where T : class
    {
        public Column[] Columns { get; private set; }
        public Column[] EditableColumns { get; private set; }
        public Column IdentityColumn { get; private set; }

        public Dictionary<string, object> Parameters
        {
            get
            {
                // A new dictionary is built on every read.
                return GetParameters();
            }
        }

        public bool HasIdentityColumn
        {
            get { return IdentityColumn != null; }
        }

        /// <summary>
        /// default(T) is null for a class, so every column carries names only and no values.
        /// </summary>
        public ColumnManager()
            : this(default(T))
        {
        }

        public ColumnManager(T model)
        {
            var properties = typeof(T).GetProperties();
            properties = properties.Where(x => Column.IsAllowedType(x.PropertyType)).ToArray();
            Columns = properties.Select(x => new Column(x, model)).ToArray();
            EditableColumns = Columns.Where(x => x.IsIdentity == false).ToArray();
            IdentityColumn = Columns.FirstOrDefault(x => x.IsIdentity == true);
        }

        private Dictionary<string, object> GetParameters()
        {
            var parameters = new Dictionary<string, object>();

            foreach (var column in Columns)
            {
                // If the manager was built without a model, QueryParameterName is null, and
                // Dictionary.Add throws for a null key.
                parameters.Add(column.QueryParameterName, column.QueryParameterValue);
            }

            return parameters;
        }
    }
}
