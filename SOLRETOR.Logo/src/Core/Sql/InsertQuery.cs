/*
 * Builds a parameterized INSERT for one model instance. Editable columns become the column list
 * and "@" parameters. Optional default values fill in columns the model does not supply. The
 * caller's output SQL is appended only when the model has a LOGICALREF identity column.
 */
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Core.Sql
{
    public class InsertQuery<T> where T : class
    {
        public ColumnManager<T> ColumnManager { get; private set; }

        public InsertQuery(T model)
        {
            Check.NotNull(model, "model");

            ColumnManager = new ColumnManager<T>(model);
        }

        public Query CreateQuery(string tableName, string output, IReadOnlyList<ColumnDefaultValue> defaultValues = null)
        {
            Check.NotNull(tableName, "tableName");

            var identityColumn = ColumnManager.IdentityColumn;
            var columns = ColumnManager.EditableColumns;

            var parameters = new Dictionary<string, object>();
            // The identity column is left out of both the column list and the parameters.
            foreach (var column in columns)
                parameters.Add(column.QueryParameterName, column.QueryParameterValue);

            string[] columnNames = columns.Select(x => x.ColumnName).ToArray();
            string[] columnParameters = columns.Select(x => x.ParameterName).ToArray();

            if (defaultValues != null)
            {
                // Defaults only cover columns the model lacks. Example: model columns A, B and
                // defaults for B, C give columns "A, B, C" and values "@A, @B" followed by C's
                // DefaultValue text, inserted as written.
                var values = defaultValues.Where(x => !columnNames.Any(y => y == x.ColumnName)).ToArray();
                columnNames = columnNames.Concat(values.Select(x => x.ColumnName)).ToArray();
                columnParameters = columnParameters.Concat(values.Select(x => x.DefaultValue)).ToArray();
            }

            string columnNamesLine = string.Join(", ", columnNames);
            string columnParameterLine = string.Join(", ", columnParameters);

            // Without an identity column, any output clause passed in is dropped.
            if (identityColumn == null)
                output = string.Empty;

            return new Query("INSERT INTO " + tableName + " (" + columnNamesLine + ") VALUES (" + columnParameterLine + ");" + output, parameters);
        }
    }
}
