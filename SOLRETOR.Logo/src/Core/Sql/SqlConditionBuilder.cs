/*
 * Collects WHERE-clause fragments as literal SQL text and joins them with AND. Each Add method
 * returns without adding anything on null, empty or whitespace input, so optional filters can be
 * passed straight through and only the supplied ones become conditions. Strings are quoted with
 * their single quotes doubled, doubles use invariant fixed-point text, and dates use a format
 * chosen by the database engine. Column names are inserted unchanged, and conditions appear in the
 * order they were added.
 */
using SOLRETOR.Logo.Core.Extensions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SOLRETOR.Logo.Core.Sql
{
    public class SqlConditionBuilder
    {
        /// <summary>
        /// Stored in insertion order, with no removal of duplicates.
        /// </summary>
        private readonly List<string> _conditions = new List<string>();
        private readonly ParameterHelper _helper = new ParameterHelper();
        private readonly DatabaseEngine _databaseEngine;

        public SqlConditionBuilder()
            : this(DatabaseEngine.SqlServer)
        {
        }

        public SqlConditionBuilder(DatabaseEngine databaseEngine)
        {
            _databaseEngine = databaseEngine;
        }

        public void Add(string condition)
        {
            _conditions.Add(condition);
        }

        public void AddEqualInvert(string column, bool? param1)
        {
            if (!param1.HasValue)
                return;

            // The flag is inverted: true filters on column = 0, and false on column = 1.
            var val = param1.Value ? 0 : 1;
            _conditions.Add(string.Format("{0} = {1}", column, val));
        }

        public void AddEqual(string column, string param1)
        {
            // A whitespace-only value counts as absent. Other values are not trimmed before
            // comparison.
            if (string.IsNullOrWhiteSpace(param1))
                return;

            var value = _helper.EscapeString(param1);
            _conditions.Add(column + " = '" + value + "'");
        }

        public void AddEqual(string column, bool? param1)
        {
            if (!param1.HasValue)
                return;

            _conditions.Add(string.Format("{0} = {1}", column, param1.Value ? 1 : 0));
        }

        public void AddEqual(string column, short? param1)
        {
            if (!param1.HasValue)
                return;

            _conditions.Add(string.Format("{0} = {1}", column, param1));
        }

        public void AddEqual(string column, int? param1)
        {
            if (!param1.HasValue)
                return;

            _conditions.Add(string.Format("{0} = {1}", column, param1));
        }

        public void AddEqual(string column, DateTime? param1)
        {
            if (!param1.HasValue)
                return;

            var dateStr = DateTimeToString(param1.Value);
            _conditions.Add(column + " = '" + dateStr + "'");
        }

        public void AddEqual(string column, Enum param1)
        {
            if (param1 == null)
                return;

            // Uses the enum's numeric value, not its name. A member valued 3 gives "column = 3".
            var value = Convert.ToInt64(param1);
            _conditions.Add(string.Format("{0} = {1}", column, value));
        }

        public void AddId(string column, int? id)
        {
            // Zero and negative ids add no filter. By contrast, AddEqual with an int? of 0 does
            // produce "= 0".
            if (id == null || id.Value <= 0)
                return;

            _conditions.Add(string.Format("{0} = {1}", column, id));
        }

        public void AddGreater(string column, double? param1)
        {
            if (!param1.HasValue)
                return;

            // DoubleToString produces fixed-point text, so the value never appears in exponent
            // form in the SQL.
            var val = DoubleToString(param1.Value);
            _conditions.Add(column + " > " + val);
        }

        public void AddGreaterOrEqual(string column, double? param1)
        {
            if (!param1.HasValue)
                return;

            var val = DoubleToString(param1.Value);
            _conditions.Add(column + " >= " + val);
        }

        /// <summary>
        /// wrapWithPerc puts % on both sides, so the value matches anywhere in the column. Unless
        /// allowCommas is set, a comma separates alternatives: "A*,B*" matches either pattern.
        /// </summary>
        public void AddLike(string column, string value, bool accentInsensitive = false, bool wrapWithPerc = false, bool allowCommas = false)
        {
            if (string.IsNullOrWhiteSpace(value))
                return;

            // Items are trimmed and empty pieces dropped. "ab, ,cd" yields two patterns, "ab" and
            // "cd".
            var values = allowCommas ? new[] { value } : value.Split(',').Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();
            var likes = new List<string>();
            foreach (var item in values)
            {
                // Each item has its quotes doubled and * mapped to %. "O'Br*" becomes "O''Br%", or
                // "%O''Br%%" with wrapWithPerc.
                var pattern = _helper.EscapeLikeString(item);
                if (wrapWithPerc)
                    pattern = "%" + pattern + "%";

                if (accentInsensitive)
                {
                    // The Latin1_General_CI_AI collation makes the match ignore both case and
                    // accents.
                    likes.Add(column + " COLLATE Latin1_General_CI_AI LIKE '" + pattern + "'");
                }
                else
                {
                    // Several patterns are grouped in parentheses with OR, so AND-joining them
                    // with other conditions keeps the intended precedence.
                    likes.Add(column + " LIKE '" + pattern + "'");
                }
            }

            // A value made only of commas leaves nothing to match and adds no condition.
            if (likes.Count == 1)
                _conditions.Add(likes[0]);
            else if (likes.Count > 1)
                _conditions.Add("(" + string.Join(" OR ", likes) + ")");
        }

        public void AddMin(string column, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return;

            // The comparison is a string comparison under the database collation, not a numeric
            // one.
            value = _helper.EscapeString(value);
            _conditions.Add(column + " >= '" + value + "'");
        }

        public void AddMin(string column, short? value)
        {
            if (value == null)
                return;

            _conditions.Add(string.Format("{0} >= {1}", column, value));
        }

        public void AddMin(string column, int? value)
        {
            if (value == null)
                return;

            _conditions.Add(string.Format("{0} >= {1}", column, value));
        }

        public void AddMin(string column, DateTime? param1)
        {
            if (!param1.HasValue)
                return;

            _conditions.Add(column + " >= '" + DateTimeToString(param1.Value) + "'");
        }

        public void AddMin(string dateColumn, string timeColumn, DateTime? param1)
        {
            if (!param1.HasValue)
                return;

            // ToLocalTime converts UTC and unspecified kinds but leaves local values as they are.
            // The condition is strictly later: the same date with a greater time, or any later
            // date. The single-column AddMin uses >= instead.
            var date = param1.Value.ToLocalTime();
            var dateStr = DateToString(date);
            // The time is encoded by the ToLogoInt32 extension so it can be compared with the
            // integer time column.
            var time = date.TimeOfDay.ToLogoInt32();

            _conditions.Add(string.Format("(({0} = '{1}' AND {2} > {3}) OR {4} > '{5}')", dateColumn, dateStr, timeColumn, time, dateColumn, dateStr));
        }

        public void AddMax(string column, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return;

            value = _helper.EscapeString(value);
            _conditions.Add(column + " <= '" + value + "'");
        }

        public void AddMax(string column, short? value)
        {
            if (value == null)
                return;

            _conditions.Add(string.Format("{0} <= {1}", column, value));
        }

        public void AddMax(string column, int? value)
        {
            if (value == null)
                return;

            _conditions.Add(string.Format("{0} <= {1}", column, value));
        }

        public void AddMax(string column, DateTime? param1)
        {
            if (!param1.HasValue)
                return;

            _conditions.Add(column + " <= '" + DateTimeToString(param1.Value) + "'");
        }

        public void AddMax(string dateColumn, string timeColumn, DateTime? param1)
        {
            if (!param1.HasValue)
                return;

            var date = param1.Value.ToLocalTime();
            var dateStr = DateToString(date);
            var time = date.TimeOfDay.ToLogoInt32();

            // Mirrors the date-and-time AddMin: the same date with a smaller time, or any earlier
            // date, both strict.
            _conditions.Add(string.Format("(({0} = '{1}' AND {2} < {3}) OR {4} < '{5}')", dateColumn, dateStr, timeColumn, time, dateColumn, dateStr));
        }

        public void AddIn(string column, IEnumerable<short> values)
        {
            // An empty sequence adds nothing rather than an invalid "IN ()". The sequence is
            // enumerated twice, once by Any and once by Join.
            if (values == null || !values.Any())
                return;

            _conditions.Add(column + " IN (" + string.Join(@",", values) + ")");
        }

        public void AddIn(string column, IEnumerable<int> values)
        {
            if (values == null || !values.Any())
                return;

            _conditions.Add(column + " IN (" + string.Join(@",", values) + ")");
        }

        public void AddIn(string column, IEnumerable<string> values)
        {
            if (values == null || !values.Any())
                return;

            // Each string is escaped and wrapped in single quotes, giving "col IN ('a', 'b')".
            _conditions.Add(column + " IN (" + string.Join(@", ", values.Select(x => "'" + _helper.EscapeString(x) + "'")) + ")");
        }

        public string GetRawSql()
        {
            // Returns an empty string when there are no conditions. No WHERE keyword is added; for
            // example, two conditions give "a = 1 AND b > 2".
            return string.Join(" AND ", _conditions);
        }

        public void AddNotEqual(string column, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return;

            _conditions.Add(column + " <> '" + _helper.EscapeString(value) + "'");
        }

        public void AddNotEqual(string column, int? value)
        {
            if (value == null)
                return;

            _conditions.Add(string.Format("{0} <> {1}", column, value));
        }

        public void AddNotEqual(string column, bool? value)
        {
            if (value == null)
                return;

            _conditions.Add(string.Format("{0} <> {1}", column, value.Value ? 1 : 0));
        }

        public string EscapeString(string text)
        {
            return _helper.EscapeString(text);
        }

        public string EscapeLikeString(string text)
        {
            return _helper.EscapeLikeString(text);
        }

        /// <summary>
        /// F12 rounds to 12 decimals, then trailing zeros and the dot are trimmed. 1.5 becomes
        /// "1.5", and 100 goes "100.000000000000" to "100." to "100". The dot stops the zero
        /// trimming, so 100 keeps its zeros. 1e-13 ends up as "0".
        /// </summary>
        public string DoubleToString(double value)
        {
            // Double veya float tipindeki değerlerin string olasak üstel (e12 gibi) şeklinde gönderiliyordu. Üstel gösterimi kapattık

            return value.ToString("F12", CultureInfo.InvariantCulture).TrimEnd('0').TrimEnd('.');
        }

        public string DateToString(DateTime date)
        {
            // SQLite gets the dashed ISO form, and other engines get the compact yyyyMMdd form,
            // which SQL Server reads regardless of its language setting.
            string format = _databaseEngine == DatabaseEngine.SQLite ? "yyyy-MM-dd" : "yyyyMMdd";
            return date.ToString(format, CultureInfo.InvariantCulture);
        }

        public string DateTimeToString(DateTime date)
        {
            string format = _databaseEngine == DatabaseEngine.SQLite ? "yyyy-MM-dd HH:mm:ss" : "yyyyMMdd HH:mm:ss";
            // Precision stops at seconds, so 10:15:30.700 is written as 10:15:30. A >= filter then
            // also matches rows from the 0.7 seconds before the given time.
            return date.ToString(format, CultureInfo.InvariantCulture);
        }
    }
}
