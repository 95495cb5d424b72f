/*
 * Reads mapping attributes from TEntity by reflection to produce a table name and a column list.
 * QueryBuilder builds SQL text from both, and DataProvider pulls parameter values by the same
 * columns, so all three share this one mapping. Nothing is cached, and each call reflects over the
 * type again.
 */
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Reflection;
using Column = SOLRETOR.VELNONIX.API.Core.MsSQL.Column;

namespace SOLRETOR.VELNONIX.API.Core.MsSQL;

public class Annotations<TEntity> where TEntity : class, new()
{
    public string GetTableName()
    {
        var type = typeof(TEntity);
        var attributes = type.GetCustomAttributes(typeof(TableAttribute), true);

        // Uses the Name of the first TableAttribute found, including inherited ones, and otherwise
        // falls back to the class name.
        return attributes.Length > 0 ? ((TableAttribute)attributes[0]).Name : type.Name;
    }

    /// <summary>
    /// This is an iterator, so the exception for a blank Column name is raised while the caller
    /// enumerates, not when GetColumns is called.
    /// </summary>
    public IEnumerable<Column> GetColumns()
    {
        foreach (var property in typeof(TEntity).GetProperties())
        {
            var attributes = property.GetCustomAttributes(true);
            var isNotMapped = attributes.OfType<NotMappedAttribute>().Any();
            if (isNotMapped)
            {
                continue;
            }
            
            
            var columnAttributes = attributes.OfType<ColumnAttribute>().ToArray();

            // Both names default to the property name, and a Column attribute changes only the SQL
            // side: [Column("KOD")] on Kod gives SqlName KOD and CSharpName Kod.
            var sqlName = property.Name;
            var csharpName = property.Name;

            if (columnAttributes.Length > 0)
            {
                var columnAttribute = columnAttributes.First();

                if (string.IsNullOrWhiteSpace(columnAttribute.Name))
                {
                    throw new InvalidOperationException(property.Name + " özelliği için tanımlanan Column niteliği Name değeri hatalı.");
                }

                sqlName = columnAttribute.Name;
            }

            var column = new Column(sqlName, csharpName)
            {
                IsKey = attributes.OfType<KeyAttribute>().Any(),
                IsAutoIncrement = attributes.OfType<AutoIncrementAttribute>().Any()
            };

            yield return column;
        }
    }
}
