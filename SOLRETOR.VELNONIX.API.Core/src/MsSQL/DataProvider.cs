/*
 * Turns an entity into one Parameter per mapped column that is not auto-increment, reading each
 * value by the property's C# name. A null property value becomes DBNull.Value, because Parameter
 * refuses null.
 */
namespace SOLRETOR.VELNONIX.API.Core.MsSQL;

public class DataProvider<TEntity> where TEntity : class, new()
{
    public IEnumerable<Parameter> GetData(TEntity entity)
    {
        if (entity == null) throw new ArgumentNullException(nameof(entity));

        var properties = typeof(TEntity).GetProperties();
        var annotations = new Annotations<TEntity>();

        foreach (var column in annotations.GetColumns())
        {
            if (!column.IsAutoIncrement)
            {
                var value = properties.Where(x => x.Name == column.CSharpName).First().GetValue(entity);
                yield return new Parameter(column.SqlName, column.CSharpName, value ?? DBNull.Value);
            }
        }
    }
}
