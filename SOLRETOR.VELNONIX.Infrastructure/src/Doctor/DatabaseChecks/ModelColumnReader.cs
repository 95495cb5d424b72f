#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;

#endregion

namespace SOLRETOR.VELNONIX.Infrastructure.Doctor.DatabaseChecks
{
    /// <summary>
    /// Lists the columns a model class maps to, by the same names EF uses: the [Table] name or the
    /// class name, and the [Column] name or the property name. Properties marked [NotMapped],
    /// read-only properties and navigation properties (classes other than string and byte[],
    /// and collections) are not columns.
    /// </summary>
    public class ModelColumnReader
    {
        private static readonly Dictionary<Type, string> SqlTipleri = new Dictionary<Type, string>
        {
            { typeof(bool), "bit" },
            { typeof(byte), "tinyint" },
            { typeof(short), "smallint" },
            { typeof(int), "int" },
            { typeof(long), "bigint" },
            { typeof(float), "real" },
            { typeof(double), "float" },
            { typeof(decimal), "decimal" },
            { typeof(DateTime), "datetime" },
            { typeof(Guid), "uniqueidentifier" },
            { typeof(byte[]), "varbinary" },
            { typeof(string), "string" },
        };

        public List<TableColumn> GetModelColumns(Type modelType)
        {
            if (modelType.GetCustomAttribute<NotMappedAttribute>() != null)
                return new List<TableColumn>();

            string tableName = modelType.GetCustomAttribute<TableAttribute>()?.Name ?? modelType.Name;

            var list = new List<TableColumn>();
            foreach (var property in modelType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanWrite || property.GetCustomAttribute<NotMappedAttribute>() != null)
                    continue;

                Type tip = property.PropertyType;
                Type altTip = Nullable.GetUnderlyingType(tip);
                bool nullable = altTip != null || !tip.IsValueType;
                tip = altTip ?? tip;
                // Enums are stored as their underlying number.
                if (tip.IsEnum)
                    tip = Enum.GetUnderlyingType(tip);

                if (!SqlTipleri.TryGetValue(tip, out string columnType))
                    continue;

                // An explicit [Column(TypeName = "...")] wins; its length part is dropped.
                var column = property.GetCustomAttribute<ColumnAttribute>();
                if (!string.IsNullOrWhiteSpace(column?.TypeName))
                    columnType = column.TypeName.Split('(')[0].Trim().ToLowerInvariant();

                list.Add(new TableColumn
                {
                    TableName = tableName,
                    ColumnName = column?.Name ?? property.Name,
                    ColumnType = columnType,
                    IsNullable = nullable
                });
            }
            return list;
        }
    }
}
