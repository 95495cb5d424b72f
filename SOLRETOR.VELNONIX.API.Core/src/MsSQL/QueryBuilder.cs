/*
 * Builds SELECT and INSERT text for TEntity from the Annotations mapping. Table and column names
 * go in square brackets, and values stay as @-prefixed placeholders named by SqlName, the same
 * name carried by DataProvider's Parameter objects. No values are written into the SQL itself.
 */
using System.Text.RegularExpressions;

namespace SOLRETOR.VELNONIX.API.Core.MsSQL;

public class QueryBuilder<TEntity> where TEntity : class, new()
{
    private readonly Annotations<TEntity> _annotations;
    
    public QueryBuilder()
    {
        _annotations = new Annotations<TEntity>();
    }

    public string CreateSelectQuery()
    {
        // Aliases each SQL column to its C# name so result columns carry property names, e.g.
        // "SELECT [KOD] AS [Kod] FROM [Stok]".
        var columns = _annotations.GetColumns().Select(x => $"[{x.SqlName}] AS [{x.CSharpName}]");

        return $"SELECT {string.Join(", ", columns)} FROM [{_annotations.GetTableName()}]";
    }

    public string CreateInsertQuery()
    {
        var annotations = new Annotations<TEntity>();

        var format = "INSERT INTO [{0}] ({1}) VALUES ({2})";

        var tableName = annotations.GetTableName();
        var columns = new List<string>();
        var values = new List<string>();

        foreach (var column in annotations.GetColumns())
        {
            // Key and auto-increment columns are left out. For example, an Id marked [Key] plus
            // Kod mapped to KOD gives "INSERT INTO [Stok] ([KOD]) VALUES (@KOD)".
            if (!column.IsKey && !column.IsAutoIncrement)
            {
                columns.Add("[" + column.SqlName + "]");
                values.Add("@" + column.SqlName);
            }
        }

        var joinedColumns = string.Join(",", columns);
        var joinedValues = string.Join(",", values);
        return string.Format(format, tableName, joinedColumns, joinedValues);
    }

    public string CreateInsertQueryWithOutputId()
    {
        var annotations = new Annotations<TEntity>();

        var format = "INSERT INTO [{0}] ({1}) OUTPUT inserted.{3} VALUES ({2})";

        var tableName = annotations.GetTableName();
        var columns = new List<string>();
        var values = new List<string>();

        string idColumnName = string.Empty;

        foreach (var column in annotations.GetColumns())
        {
            // A column counts as the id if it is marked [Key] or either of its names is "id" in
            // any letter case. When several columns match, the last one wins, because each match
            // overwrites the earlier one.
            if (column.IsKey || Regex.IsMatch(column.SqlName, "^(I|i)(D|d)$") || Regex.IsMatch(column.CSharpName, "^(I|i)(D|d)$"))
            {
                idColumnName = column.SqlName;
            }

            if (!column.IsKey && !column.IsAutoIncrement)
            {
                columns.Add("[" + column.SqlName + "]");
                values.Add("@" + column.SqlName);
            }
        }

        // With no id column there is nothing to put after OUTPUT inserted., so building stops
        // here.
        if (idColumnName == string.Empty) throw new VELNONIXWebApiException($"{tableName} tablosu için model içerisinde ID kolonu tanımlanmadığı için OUTPUT alanı doldurulamıyor.");

        var joinedColumns = string.Join(",", columns);
        var joinedValues = string.Join(",", values);
        return string.Format(format, tableName, joinedColumns, joinedValues, idColumnName);
    }
}
