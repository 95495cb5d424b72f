/*
 * Carries the SQL column name, the C# property name and the value for one column. All three must
 * be non-null, which is why DataProvider substitutes DBNull.Value for null values.
 */
namespace SOLRETOR.VELNONIX.API.Core.MsSQL;

public class Parameter
{
    public string SqlName { get; set; }
    public string CSharpName { get; set; }
    public object Value { get; set; }

    public Parameter(string sqlName, string csharpName, object value)
    {
        if (sqlName is null) throw new ArgumentNullException(nameof(sqlName));
        if (csharpName is null) throw new ArgumentNullException(nameof(csharpName));
        if (value is null) throw new ArgumentNullException(nameof(value));

        this.SqlName = sqlName;
        this.CSharpName = csharpName;
        this.Value = value;
    }
}
