/*
 * Copies each row of a DataTable into a new T by matching column names to T's public property
 * names. BuildColumnMappings inspects the table's schema once and decides, for each column, which
 * property it fills and how its value is converted. The per-row loop then only looks cells up by
 * ordinal and hands them to the prepared mappings. Columns with no same-named property, or with a
 * type pairing ResolveConversion does not handle, are ignored, and DBNull cells leave the property
 * as new T() set it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;

namespace SOLRETOR.Logo.Core.Extensions
{
    public static class DataTableExtension
    {
        /// <summary>
        /// Rows come back in table order, one new T per row: a 3-row table yields a list of 3
        /// items, and an empty table yields an empty list. The list is pre-sized to Rows.Count, and
        /// the mappings are built before the loop so reflection lookups are not repeated for each
        /// row.
        /// </summary>
        public static List<T> ToList<T>(this DataTable table)
            where T : new()
        {
            Check.NotNull(table, nameof(table));

            var mappings = BuildColumnMappings(typeof(T), table);
            var resultList = new List<T>(table.Rows.Count);

            foreach (DataRow row in table.Rows)
            {
                var item = new T();
                foreach (var mapping in mappings)
                {
                    // Cells are read by the ordinal captured in the mapping, so the loop does no
                    // column-name lookups.
                    var value = row[mapping.ColumnOrdinal];
                    // A database NULL is skipped rather than assigned, because DBNull cannot be
                    // stored in a typed property; the property keeps its default, such as 0, null
                    // or whatever T's constructor sets.
                    if (value != DBNull.Value)
                    {
                        mapping.Assign(item, value);
                    }
                }
                resultList.Add(item);
            }

            return resultList;
        }

        // Resolves, once per DataTable, the PropertyInfo + conversion strategy for every column.
        private static List<ColumnMapping> BuildColumnMappings(Type type, DataTable table)
        {
            // The comparison is ordinal and case-sensitive, so a column named "Id" will not fill a
            // property named "ID".
            var properties = new Dictionary<string, PropertyInfo>(StringComparer.Ordinal);
            foreach (var property in type.GetProperties())
            {
                // GetProperties can report two properties with the same name when a derived type
                // hides an inherited one with new. Only the first reported is kept, which also
                // stops Add from throwing on the duplicate key.
                if (!properties.ContainsKey(property.Name))
                {
                    properties.Add(property.Name, property);
                }
            }

            var mappings = new List<ColumnMapping>();
            foreach (DataColumn column in table.Columns)
            {
                // A column that has no matching property is dropped from the mappings and never
                // read.
                if (!properties.TryGetValue(column.ColumnName, out PropertyInfo property))
                {
                    continue;
                }

                var conversion = ResolveConversion(property.PropertyType, column.DataType);
                // A type pairing that cannot be converted is skipped silently rather than failing
                // the whole table.
                if (conversion == ConversionKind.None)
                {
                    continue;
                }

                Type underlyingType = null;
                // The enum's underlying type is resolved once here so Assign can convert to it for
                // every row without asking again.
                if (conversion == ConversionKind.EnumUnderlyingType)
                {
                    underlyingType = Enum.GetUnderlyingType(property.PropertyType);
                }

                mappings.Add(new ColumnMapping(column.Ordinal, property, conversion, underlyingType));
            }

            return mappings;
        }

        /// <summary>
        /// The checks run in order and the first match wins, so a pairing the property can already
        /// accept, including an int column into an int? property, is always Direct. An enum
        /// property is matched only when it is a plain enum: a nullable enum has IsEnum false and
        /// falls through to None.
        /// </summary>
        private static ConversionKind ResolveConversion(Type propertyType, Type columnType)
        {
            if (propertyType.IsAssignableFrom(columnType))
            {
                return ConversionKind.Direct;
            }

            if (propertyType.IsEnum && (columnType == typeof(short) || columnType == typeof(int) || columnType == typeof(long)))
            {
                return ConversionKind.EnumUnderlyingType;
            }

            // SQLite returns INTEGER columns as Int64 even when the declared type is smaller; most models
            // declare `int`/`short`, so these conversions need to be explicit rather than relying on
            // IsAssignableFrom (which would be a downcast).
            if (columnType == typeof(long) && (propertyType == typeof(int) || propertyType == typeof(int?)))
            {
                return ConversionKind.LongToInt;
            }

            if (columnType == typeof(long) && (propertyType == typeof(short) || propertyType == typeof(short?)))
            {
                return ConversionKind.LongToShort;
            }

            // SQLite stores DateTime as TEXT in ISO 8601; it is parsed with the invariant culture.
            if (columnType == typeof(string) && (propertyType == typeof(DateTime) || propertyType == typeof(DateTime?)))
            {
                return ConversionKind.StringToDateTime;
            }

            return ConversionKind.None;
        }

        /// <summary>
        /// Holds one column's ordinal, target property and conversion kind, so that Assign only has
        /// to switch on the stored kind.
        /// </summary>
        private class ColumnMapping
        {
            public readonly int ColumnOrdinal;
            private readonly PropertyInfo _property;
            private readonly ConversionKind _conversion;
            private readonly Type _underlyingType;

            public ColumnMapping(int columnOrdinal, PropertyInfo property, ConversionKind conversion, Type underlyingType)
            {
                ColumnOrdinal = columnOrdinal;
                _property = property;
                _conversion = conversion;
                _underlyingType = underlyingType;
            }

            public void Assign(object target, object value)
            {
                switch (_conversion)
                {
                    case ConversionKind.Direct:
                        _property.SetValue(target, value);
                        break;
                    case ConversionKind.EnumUnderlyingType:
                        // The cell is first converted to the enum's underlying integer type, so a
                        // long 3 read for an int-backed enum becomes an int 3 before SetValue.
                        // Convert.ChangeType throws OverflowException when the number does not fit
                        // that type.
                        _property.SetValue(target, Convert.ChangeType(value, _underlyingType));
                        break;
                    case ConversionKind.LongToInt:
                        // The boxed cell is unboxed as long first, because a boxed long cannot be
                        // unboxed straight to int.
                        _property.SetValue(target, (int)(long)value);
                        break;
                    case ConversionKind.LongToShort:
                        _property.SetValue(target, (short)(long)value);
                        break;
                    case ConversionKind.StringToDateTime:
                        // Text that is not a recognisable date makes DateTime.Parse throw
                        // FormatException, which ends the whole ToList call.
                        _property.SetValue(target, DateTime.Parse((string)value, CultureInfo.InvariantCulture));
                        break;
                }
            }
        }

        /// <summary>
        /// None marks a column that is left unmapped. Every other kind selects one branch in
        /// ColumnMapping.Assign.
        /// </summary>
        private enum ConversionKind
        {
            None,
            Direct,
            EnumUnderlyingType,
            LongToInt,
            LongToShort,
            StringToDateTime,
        }
    }
}
