/*
 * Extension helpers for tables, durations, numbers and enums. ConvertTo builds typed objects from
 * DataTable rows by reflection, and AddColumn and AddRow build tables. ToStringTR and
 * ToStringTRHours write a TimeSpan as Turkish words. ParseDoubleNoCulture reads numbers whether
 * they use a comma or a dot, and ToLOGOInt32 and ToLogoTime pack a time of day into an int and
 * unpack it again. GetValue reads a typed cell with a fallback. The class is declared outside any
 * namespace, so its extensions apply without a using directive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using System.Reflection;

public static class DataTableExtensions
{
    /// <summary>
    /// Returns an IList of T generated from the given DataTable.
    /// </summary>
    /// <typeparam name="T">Type class of list to be returned</typeparam>
    /// <param name="table">DataTable to convert into a list</param>
    /// <returns>Returns IList of T generated from the given DataTable</returns>
    public static List<T> ConvertTo<T>(this DataTable table) where T : class, new()
    {
        // Each row becomes a new T. Each public property is matched to a column independently.
        List<T> list = new List<T>();

        foreach (var row in table.Rows.Cast<DataRow>())
        {
            T obj = new T();

            foreach (var prop in typeof(T).GetProperties())
            {
                var attribute = prop.GetCustomAttribute<ColumnAttribute>();
                string columnName = string.Empty;

                // A column named exactly like the property wins over the name in the property's
                // Column attribute. If the cell is DBNull under the chosen name, the attribute
                // name is tried next. When neither gives a non-null cell, the property keeps its
                // default value.
                if (table.Columns.Contains(prop.Name) && row[prop.Name] != DBNull.Value) { columnName = prop.Name; }
                else if (attribute != null && table.Columns.Contains(attribute.Name) && row[attribute.Name] != DBNull.Value) { columnName = attribute.Name; }
                else { continue; }

                Type propertyType = prop.PropertyType;
                Type columnType = table.Columns[columnName].DataType;

                // Assignment happens only on an exact type match, on an enum whose underlying type
                // equals the column type, or on the Nullable form of either. For example, an Int16
                // cell holding 3 and an enum with a short base give Enum.Parse(type, "3"), the
                // member with value 3. Any other mismatch, such as an Int32 column and a long
                // property, is skipped without an error.
                if (columnType == propertyType) { prop.SetValue(obj, row[columnName]); }
                else if (propertyType.IsEnum)
                {
                    if (Enum.GetUnderlyingType(propertyType) == columnType) { prop.SetValue(obj, Enum.Parse(propertyType, row[columnName].ToString())); }
                }
                else if (propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    Type underlyingType = propertyType.GetGenericArguments()[0];

                    if (underlyingType == columnType) { prop.SetValue(obj, row[columnName]); }
                    else if (underlyingType.IsEnum && Enum.GetUnderlyingType(underlyingType) == columnType) { prop.SetValue(obj, Enum.Parse(underlyingType, row[columnName].ToString())); }
                }
            }

            list.Add(obj);
        }

        return list;
    }

    /// <summary>
    /// DataTable'a otomatize bir şekilde kolon eklemek için Extension Metot tasarlandı.
    /// </summary>
    public static DataColumn AddColumn<T>(this DataTable dataTable, string name, string caption = "", object defaultValue = null)
    {
        if (dataTable == null) { throw new ArgumentNullException(nameof(dataTable)); }
        if (string.IsNullOrWhiteSpace(name)) { throw new ArgumentNullException(nameof(name)); }

        // Columns.Add throws if a column with this name already exists. The new column's type is
        // T.
        DataColumn col = dataTable.Columns.Add(name, typeof(T));
        if (!string.IsNullOrWhiteSpace(caption)) { col.Caption = caption; }
        // When no default is given, the column's DefaultValue is left unchanged.
        if (defaultValue != null) { col.DefaultValue = defaultValue; }
        return col;
    }

    /// <summary>
    /// TimeSpan yapısını Türkçe zamanlama verisini string olarak döndürür. Örnek: 1 Gün 5 Saat 30 Dakika
    /// </summary>
    public static string ToStringTR(this TimeSpan ts)
    {
        // A zero span returns "0". A nonzero span under one second has no whole parts, so it
        // returns an empty string, or "- " if it is negative.
        if (ts.Ticks == 0) { return "0"; }
        string sign = ts.Ticks < 0 ? "- " : string.Empty;
        // The sign is kept aside and the absolute value is formatted. Zero parts are left out, so
        // 1 day and 30 seconds gives "1 Gün 30 Saniye".
        ts = new TimeSpan(Math.Abs(ts.Ticks));

        List<string> parca = new List<string>();
        if (ts.Days > 0) { parca.Add(string.Format("{0} Gün", ts.Days)); }
        if (ts.Hours > 0) { parca.Add(string.Format("{0} Saat", ts.Hours)); }
        if (ts.Minutes > 0) { parca.Add(string.Format("{0} Dakika", ts.Minutes)); }
        if (ts.Seconds > 0) { parca.Add(string.Format("{0} Saniye", ts.Seconds)); }

        return sign + string.Join(" ", parca);
    }

    /// <summary>
    /// TimeSpan yapısını Türkçe zamanlama verisini string olarak döndürür. Örnek: 29 Saat 30 Dakika
    /// Max Saat = 23 olarak gözüktüğü için Gün kısmını da Saat'e çeviririyorum.
    /// </summary>
    public static string ToStringTRHours(this TimeSpan ts)
    {
        if (ts.Ticks == 0) { return "0"; }
        string sign = ts.Ticks < 0 ? "- " : string.Empty;
        ts = new TimeSpan(Math.Abs(ts.Ticks));

        List<string> parca = new List<string>();

        // Days are folded into hours. For example, 1 day 5 hours 30 minutes gives 24 + 5 = 29, so
        // the output is "29 Saat 30 Dakika".
        int hours = ts.Days * 24 + ts.Hours;
        if (hours > 0) { parca.Add(string.Format("{0} Saat", hours)); }
        if (ts.Minutes > 0) { parca.Add(string.Format("{0} Dakika", ts.Minutes)); }
        if (ts.Seconds > 0) { parca.Add(string.Format("{0} Saniye", ts.Seconds)); }

        return sign + string.Join(" ", parca);
    }

    /// <summary>
    /// DataTable'a verilen değerlerle bir satır ekler.
    /// </summary>
    public static void AddRow(this DataTable dataTable, params object[] items)
    {
        if (dataTable == null) { throw new ArgumentNullException(nameof(dataTable)); }
        // A null or empty items array adds no row.
        if (items == null || items.Length == 0) { return; }

        DataRow row = dataTable.NewRow();
        // Values go to columns by position. Items beyond the column count are dropped, and columns
        // with no item keep their default values.
        for (int i = 0; i < items.Length && i < dataTable.Columns.Count; i++) { row[i] = items[i]; }
        dataTable.Rows.Add(row);
    }

    /// <summary>
    /// Returns false for a value that is not a declared member, such as an arbitrary cast integer.
    /// For [Flags] enums it also returns false on a combined value.
    /// </summary>
    public static bool IsValid(this Enum e) => Enum.IsDefined(e.GetType(), e);

    public static double ParseDoubleNoCulture(this string value)
    {
        // Accepts an optional sign, digits, and one optional comma or dot followed by digits. A
        // comma becomes a dot and the text is parsed invariantly, so "12,5" gives 12.5. Text with
        // thousands separators or an exponent, such as "1.234,5", returns 0.
        bool doubleMi = System.Text.RegularExpressions.Regex.IsMatch(value, @"^[+|-]?[0-9]+((,|\.)[0-9]*)?$");
        if (doubleMi) { return double.Parse(value.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture); }
        return 0d;
    }

    /// <summary>
    /// Hours take the bits above 24, minutes bits 16 to 23 and seconds bits 8 to 15, and the low
    /// byte is zero. Days and milliseconds are dropped. For example, 10:30:15 gives 10*16777216 +
    /// 30*65536 + 15*256 = 169742080.
    /// </summary>
    public static int ToLOGOInt32(this TimeSpan time) => (time.Hours * 256 * 256 * 256) + (time.Minutes * 256 * 256) + (time.Seconds * 256);
    public static TimeSpan ToLogoTime(this int time)
    {
        // This is the inverse of ToLOGOInt32 and ignores the low byte. For example, 169742080
        // decodes back to 10:30:15.
        int hours = time / 16777216;
        int minutes = time % 16777216 / 65536;
        int seconds = time % 16777216 % 65536 / 256;

        return new TimeSpan(hours, minutes, seconds);
    }
    /// <summary>
    /// A missing column, a DBNull cell or a null cell gives defaultValue. A value already of type T
    /// is returned directly. Otherwise Convert.ChangeType is tried, and any failure, such as "abc"
    /// to int, returns defaultValue instead of throwing.
    /// </summary>
    public static T GetValue<T>(this DataRow row, string columnName, T defaultValue = default)
    {
        if (!row.Table.Columns.Contains(columnName))
        {
            return defaultValue;
        }

        object value = row[columnName];
        if (value == DBNull.Value || value == null)
        {
            return defaultValue;
        }

        if (value is T typedValue)
        {
            return typedValue;
        }

        try
        {
            return (T)Convert.ChangeType(value, typeof(T));
        }
        catch
        {
            return defaultValue;
        }
    }
}
