/*
 * Each call builds a new dictionary from five SQL Server type names to CLR types; lookups are
 * case-sensitive, so "INT" is not found.
 */
namespace SOLRETOR.VELNONIX.API.Core.MsSQL;

public class TypeMap
{
    public Dictionary<string, Type> MsSQLToCSharp()
    {
        var typeMap = new Dictionary<string, Type>();

        typeMap.Add("smallint", typeof(Int16));
        typeMap.Add("int", typeof(Int32));
        typeMap.Add("float", typeof(Double));
        typeMap.Add("varchar", typeof(String));
        typeMap.Add("nvarchar", typeof(String));

        return typeMap;
    }
}
