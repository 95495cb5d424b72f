using System.Collections.Concurrent;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore.Diagnostics;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations;

namespace SOLRETOR.VELNONIX.API.Tests;

/// <summary>
/// Test double standing where SQL Server would answer the VELNONIX context: EF's SqlServer provider
/// builds the SQL as usual; no connection is opened, every command is recorded, and a query on a
/// table the test gave a row for gets that row when each of its parameter values is one of the
/// row's values. Anything else gets an empty result.
/// </summary>
public class EfSunucuYerine : DbCommandInterceptor, IDbConnectionInterceptor
{
    public ConcurrentQueue<string> Komutlar { get; } = new();
    public ConcurrentDictionary<string, Dictionary<string, object>> Satirlar { get; } = new();

    public InterceptionResult ConnectionOpening(DbConnection connection, ConnectionEventData eventData, InterceptionResult result)
        => InterceptionResult.Suppress();

    public ValueTask<InterceptionResult> ConnectionOpeningAsync(DbConnection connection, ConnectionEventData eventData, InterceptionResult result, CancellationToken cancellationToken = default)
        => new(InterceptionResult.Suppress());

    public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
        => InterceptionResult<DbDataReader>.SuppressWithResult(Cevap(command));

    public override ValueTask<InterceptionResult<DbDataReader>> ReaderExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result, CancellationToken cancellationToken = default)
        => new(InterceptionResult<DbDataReader>.SuppressWithResult(Cevap(command)));

    public override InterceptionResult<int> NonQueryExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<int> result)
    {
        Komutlar.Enqueue(command.CommandText);
        return InterceptionResult<int>.SuppressWithResult(0);
    }

    private DbDataReader Cevap(DbCommand command)
    {
        Komutlar.Enqueue(command.CommandText);
        var tablo = new DataTable();
        var secim = Regex.Match(command.CommandText, @"^SELECT (.*?)\s+FROM \[(\w+)\]", RegexOptions.Singleline);
        if (secim.Success && Satirlar.TryGetValue(secim.Groups[2].Value, out var satir)
            && command.Parameters.Cast<DbParameter>().All(p => satir.Values.Contains(p.Value)))
        {
            foreach (Match kolon in Regex.Matches(secim.Groups[1].Value, @"\]\.\[(\w+)\]"))
                tablo.Columns.Add(kolon.Groups[1].Value, satir[kolon.Groups[1].Value].GetType());
            tablo.Rows.Add(tablo.Columns.Cast<DataColumn>().Select(k => satir[k.ColumnName]).ToArray());
        }
        return tablo.CreateDataReader();
    }
}

/// <summary>
/// IMigrator double standing where the VELNONIX database would be: records each statement in order
/// (a VERS.DATAVERS write as "KAYIT n") and answers the VERS read with the given DATAVERS; a null
/// DATAVERS means no VERS row. Other reads get an empty table.
/// </summary>
public class KayitTutanMigrator(string datavers) : IMigrator
{
    public List<string> Komutlar { get; } = new();

    public string VELNONIXVeritabani => "VELNONIX";
    public string LOGOVeritabani => "LOGO";

    public void ExecuteNonQuery(string query) => Komutlar.Add(query);
    public void ExecuteNonQuery(string query, bool useTransaction) => Komutlar.Add(query);
    public void ExecuteNonQuery(string query, int commandTimeout) => Komutlar.Add(query);

    public void ExecuteNonQuery(string query, params SqlParameter[] parameters)
        => Komutlar.Add(query.StartsWith("UPDATE VERS SET DATAVERS")
            ? "KAYIT " + parameters.Single(x => x.ParameterName == "@DATAVERS").Value
            : query);

    public DataTable ExecuteDataTable(string query, params SqlParameter[] parameters)
    {
        Komutlar.Add(query);
        var tablo = new DataTable();
        if (query.Contains("FROM VERS") && datavers != null)
        {
            tablo.Columns.Add("DATAVERS");
            tablo.Rows.Add(datavers);
        }
        return tablo;
    }
}
