/*
 * Name and value pair. Both must be non-null, so a database null has to be passed as DBNull.Value.
 */
namespace SOLRETOR.VELNONIX.API.Core.MsSQL;

public class DbParameter
{
    public string Name { get; set; }
    public object Value { get; set; }

    public DbParameter(string name, object value)
    {
        if (name is null) throw new ArgumentNullException(nameof(name));
        if (value is null) throw new ArgumentNullException(nameof(value));

        this.Name = name;
        this.Value = value;
    }
}
