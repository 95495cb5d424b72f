/*
 * KayitDb records each query with its parameters in Komutlar and each transaction step as
 * "name:step" in Olaylar. It answers queries through the replaceable Tablo and Skaler delegates
 * and column defaults from Varsayilanlar. Databases made by CreateWithDatabase are new recorders
 * kept in Ikincil and share the parent's Olaylar list, so steps across all databases fall into one
 * ordered sequence.
 */
using System.Data;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Extensions;
using SOLRETOR.Logo.Core.Sql;

namespace SOLRETOR.Logo.Tests;

/// <summary>
/// Test double for IDbHelper: records every command and transaction step instead of reaching SQL
/// Server, and answers queries from the Tablo/Skaler delegates.
/// </summary>
public class KayitDb : IDbHelper
{
    public string Ad { get; init; } = "ana";
    public List<(string Sql, Dictionary<string, object> Parametreler)> Komutlar { get; } = new();
    public List<string> Olaylar { get; init; } = new();
    public Func<string, DataTable> Tablo { get; set; } = _ => new DataTable();
    public Func<string, object> Skaler { get; set; } = _ => null;
    public List<ColumnDefaultValue> Varsayilanlar { get; set; } = new();
    public List<KayitDb> Ikincil { get; } = new();
    public bool CommitHatasi { get; set; }

    public int CommandTimeout { get; set; } = 30;
    public bool HasTransaction { get; private set; }
    public DatabaseEngine DatabaseEngine => DatabaseEngine.SqlServer;
    /// <summary>
    /// The accessors throw handlers away, so nothing ever receives log lines.
    /// </summary>
    public event Action<string> Log { add { } remove { } }

    /// <summary>
    /// Always reports one affected row.
    /// </summary>
    public int ExecuteNonQuery(string query, Dictionary<string, object> parameters = null) { Komutlar.Add((query, parameters)); return 1; }
    public object ExecuteScalar(string query, Dictionary<string, object> parameters = null) { Komutlar.Add((query, parameters)); return Skaler(query); }
    public DataTable ExecuteDataTable(string query, Dictionary<string, object> parameters = null) { Komutlar.Add((query, parameters)); return Tablo(query); }
    /// <summary>
    /// Goes through ExecuteDataTable, so the query is recorded and answered by Tablo before being
    /// mapped to T.
    /// </summary>
    public List<T> ExecuteList<T>(string query, Dictionary<string, object> parameters = null) where T : new() => ExecuteDataTable(query, parameters).ToList<T>();

    public void BeginTransaction() { Olaylar.Add(Ad + ":begin"); HasTransaction = true; }
    /// <summary>
    /// The commit step is recorded before the throw, so a failed commit still shows in Olaylar.
    /// </summary>
    public void CommitTransaction() { Olaylar.Add(Ad + ":commit"); if (CommitHatasi) throw new InvalidOperationException("commit"); }
    public void RollbackTransaction() => Olaylar.Add(Ad + ":rollback");
    public void EndTransaction() { Olaylar.Add(Ad + ":end"); HasTransaction = false; }
    public List<string> GetDatabaseNames(bool excludeSystemTables = true) => new();
    public List<ColumnDefaultValue> GetColumnsDefaultValues(string tableName) => Varsayilanlar;

    public IDbHelper CreateWithDatabase(string databaseName)
    {
        // Sharing the Olaylar instance makes the child's steps interleave with the parent's. The
        // child keeps the default delegates and CommitHatasi false, so it returns empty tables and
        // never fails a commit.
        var db = new KayitDb { Ad = databaseName, Olaylar = Olaylar };
        Ikincil.Add(db);
        return db;
    }

    public void Dispose() { }

    /// <summary>
    /// Builds a one-row table whose column types come from the runtime type of each value, so a
    /// null value would throw.
    /// </summary>
    public static DataTable Satir(params (string Kolon, object Deger)[] kolonlar)
    {
        var tablo = new DataTable();
        foreach (var (kolon, deger) in kolonlar)
            tablo.Columns.Add(kolon, deger.GetType());
        tablo.Rows.Add(kolonlar.Select(x => x.Deger).ToArray());
        return tablo;
    }
}
