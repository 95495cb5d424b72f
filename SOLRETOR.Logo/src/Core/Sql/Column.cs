/*
 * Turns one reflected property into column metadata for query building: its name, an "@"-prefixed
 * parameter name, and whether it is the LOGICALREF identity. When a model instance is passed, the
 * constructor also reads the property's current value and prepares it to be sent as a parameter.
 * IsAllowedType decides which property types become columns at all.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Reflection;

namespace SOLRETOR.Logo.Core.Sql
{
    public class Column
    {
        public const string IDENTITY_COLUMN_NAME = "LOGICALREF";

        public string ColumnName { get; set; }
        public string ParameterName { get; set; }
        public bool IsIdentity { get; set; }
        public object Value { get; set; }
        public string QueryParameterName { get; set; }
        public object QueryParameterValue { get; set; }

        public PropertyInfo PropertyInfo { get; set; }
        public Type PropertyType { get; set; }

        public Column(PropertyInfo property)
            : this(property, null)
        {
        }

        public Column(PropertyInfo property, object model)
        {
            Check.NotNull(property, "property");

            ColumnName = property.Name;
            ParameterName = "@" + ColumnName;
            // The comparison is ordinal and case-sensitive, so a property named "LogicalRef" is
            // treated as an ordinary editable column.
            IsIdentity = ColumnName == IDENTITY_COLUMN_NAME;
            PropertyInfo = property;
            PropertyType = property.PropertyType;

            // Without a model, Value, QueryParameterName and QueryParameterValue stay null, so the
            // column only supplies names.
            if (model != null)
            {
                Value = property.GetValue(model);

                // A null string is sent as an empty string, not as NULL. Other nulls, and an unset
                // DateTime equal to MinValue, become DBNull.Value.
                if (PropertyType == typeof(string) && Value == null)
                    Value = String.Empty;
                else if (Value == null || (Value is DateTime && ((DateTime)Value) == DateTime.MinValue))
                    Value = DBNull.Value; // sql server kabul etmiyor DB NULL Value dönmesi gerekiyor
                // https://stackoverflow.com/questions/1305493/error-smalldatetime-value-is-out-of-range-when-trying-to-insert-null-and-db-nul

                QueryParameterName = ParameterName;
                // These are copied once here, so assigning Value later does not change the
                // parameter value.
                QueryParameterValue = Value;
            }
        }

        public static bool IsAllowedType(Type type)
        {
            Check.NotNull(type, "type");

            // Matching is by exact type, so float, decimal, long, byte and Guid properties are
            // excluded.
            var tips = new List<Type>();
            tips.Add(typeof(string));
            tips.Add(typeof(bool));
            tips.Add(typeof(short));
            tips.Add(typeof(int));
            tips.Add(typeof(double));
            tips.Add(typeof(DateTime));
            tips.Add(typeof(bool?));
            tips.Add(typeof(short?));
            tips.Add(typeof(int?));
            tips.Add(typeof(double?));
            tips.Add(typeof(DateTime?));

            // Enums count by their underlying type, so an int-backed enum passes and a long-backed
            // one does not. A nullable enum is not IsEnum, so it is rejected.
            if (type.IsEnum)
                type = Enum.GetUnderlyingType(type);

            return tips.Contains(type);
        }
    }
}
