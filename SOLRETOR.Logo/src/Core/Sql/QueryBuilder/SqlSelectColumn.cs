/*
 * Renders one SELECT-list entry as an optional table prefix, the column, an optional CASE
 * substitute for NULL, and an optional bracketed alias.
 */
using System;

namespace SOLRETOR.Logo.Core.Sql.QueryBuilder
{
    public class SqlSelectColumn
    {
        public string TableName { get; set; }

        public string ColumnName { get; set; }

        public string ColumnAlias { get; set; }

        public object ValueIfNull { get; set; }

        /// <summary>
        /// Building the text throws if ColumnName is blank. With TableName C, ColumnName KOD, alias
        /// Kod and ValueIfNull "-", the result is CASE WHEN C.KOD IS NULL THEN '-' ELSE C.KOD END
        /// AS [Kod].
        /// </summary>
        public string ToSqlString()
        {
            if (string.IsNullOrWhiteSpace(ColumnName))
            {
                throw new InvalidOperationException("ColumnName is required to create sql column string");
            }

            var sql = string.Empty;

            // TABLE
            if (string.IsNullOrWhiteSpace(TableName) == false)
            {
                sql = sql + TableName + ".";
            }

            // COLUMN
            sql = sql + ColumnName;

            // NULL
            if (ValueIfNull != null)
            {
                // A CASE expression has no column name of its own, so an alias is required
                // whenever a NULL substitute is given.
                if (string.IsNullOrWhiteSpace(ColumnAlias))
                {
                    throw new InvalidOperationException("ColumnAlias is required when default value is specified");
                }

                if (IsValueIfNullTypeAllowed(ValueIfNull) == false)
                {
                    throw new InvalidOperationException("ValueIfNull type (" + ValueIfNull.GetType().Name + ") is not supported");
                }

                var defaultValueAsText = GetValueIfNullString(ValueIfNull);
                sql = "CASE WHEN " + sql + " IS NULL THEN " + defaultValueAsText + " ELSE " + sql + " END";
            }

            // AS
            if (string.IsNullOrWhiteSpace(ColumnAlias) == false)
            {
                sql = sql + " AS [" + ColumnAlias + "]";
            }

            return sql;
        }

        private bool IsValueIfNullTypeAllowed(object value)
        {
            // Only string and int substitutes are accepted. A long, decimal or DateTime value
            // makes ToSqlString throw.
            if (value is string)
            {
                return true;
            }

            if (value is int)
            {
                return true;
            }

            return false;
        }

        private string GetValueIfNullString(object value)
        {
            var valueAsText = value as string;
            if (valueAsText != null)
            {
                // Single quotes are doubled so the text stays one SQL literal: a'b becomes 'a''b'.
                return "'" + valueAsText.Replace("'", "''") + "'";
            }

            // Only an int can reach this line, and it is written as a bare number.
            return value.ToString();
        }
    }
}
