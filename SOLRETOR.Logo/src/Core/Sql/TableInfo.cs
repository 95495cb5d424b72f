/*
 * Caches the column default values of each table, fetched through IDbHelper. Each table name is
 * queried once per instance, and later calls return the stored list.
 */
using SOLRETOR.Logo.Core.Data;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Core.Sql
{
    public class TableInfo
    {
        private readonly IDbHelper _dbHelper;
        private readonly Dictionary<string, IReadOnlyList<ColumnDefaultValue>> _tables;

        public TableInfo(IDbHelper dbHelper)
        {
            Check.NotNull(dbHelper, nameof(dbHelper));

            _dbHelper = dbHelper;
            _tables = new Dictionary<string, IReadOnlyList<ColumnDefaultValue>>();
        }

        public IReadOnlyList<ColumnDefaultValue> GetColumnsDefaultValues(string tableName)
        {
            Check.NotNull(tableName, nameof(tableName));

            // Keys use the dictionary's default case-sensitive comparison, so "Table" and "TABLE"
            // are fetched and cached separately.
            if (!_tables.ContainsKey(tableName))
            {
                _tables[tableName] = _dbHelper.GetColumnsDefaultValues(tableName);
            }

            return _tables[tableName];
        }
    }
}
