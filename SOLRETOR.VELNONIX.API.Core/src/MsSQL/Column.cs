/*
 * Pairs a SQL column name with its C# property name plus key and auto-increment flags. The
 * constructor refuses null names and any SQL name containing a single quote, but the public
 * setters do not recheck.
 */
namespace SOLRETOR.VELNONIX.API.Core.MsSQL;

public class Column
{
    public bool IsKey { get; set; }
    public bool IsAutoIncrement { get; set; }
    public string SqlName { get; set; }
    public string CSharpName { get; set; }

    public Column(string sqlName, string csharpName)
    {
        if (sqlName is null) throw new ArgumentNullException(nameof(sqlName));
        if (csharpName is null) throw new ArgumentNullException(nameof(csharpName));
        if (sqlName.Contains("'")) throw new ArgumentException("sqlName ' karekteri içeriyor.");

        SqlName = sqlName;
        CSharpName = csharpName;
    }
}
