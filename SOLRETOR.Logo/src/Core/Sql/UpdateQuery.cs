/*
 * Builds a parameterized UPDATE that sets every non-identity column and picks the row by
 * LOGICALREF. The constructor rejects models that lack an int LOGICALREF greater than zero, so
 * CreateQuery can rely on the identity column being present.
 */
using System;
using System.Linq;

namespace SOLRETOR.Logo.Core.Sql
{
    public class UpdateQuery<T> where T : class
    {
        private readonly ColumnManager<T> _columnManager;

        public UpdateQuery(T model)
        {
            Check.NotNull(model, "model");

            _columnManager = new ColumnManager<T>(model);

            var identityColumn = _columnManager.IdentityColumn;

            if (identityColumn == null)
                throw new ArgumentException(typeof(T).Name + " modeli " + Column.IDENTITY_COLUMN_NAME + " özelliğine sahip olmadığı için güncelleme yapılamaz");

            // The type check comes first so the int cast only runs on an int. A short LOGICALREF,
            // or a value of 0, is rejected here.
            if (identityColumn.PropertyType != typeof(int) || (int)identityColumn.Value <= 0)
                throw new ArgumentException(string.Format("{0} özelliğinin değeri geçersiz. Tür: {1}. Değer: {2}", Column.IDENTITY_COLUMN_NAME, identityColumn.PropertyType.Name, identityColumn.Value));
        }

        public Query CreateQuery(string tableName)
        {
            Check.NotNull(tableName, "tableName");

            var columns = _columnManager.EditableColumns;
            var identityColumn = _columnManager.IdentityColumn;
            // The parameter map also contains the identity value, which the WHERE clause uses. The
            // result looks like "UPDATE T SET A = @A WHERE LOGICALREF = @LOGICALREF".
            var parameters = _columnManager.Parameters;

            string[] updateParameters = columns.Select(x => x.ColumnName + " = " + x.ParameterName).ToArray();

            string columnNamesLine = string.Join(", ", updateParameters);

            return new Query("UPDATE " + tableName + " SET " + columnNamesLine + " WHERE " + identityColumn.ColumnName + " = " + identityColumn.ParameterName, parameters);
        }
    }
}
