using System.Data;
using System.Data.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Tests;

/// <summary>
/// Builds the unit of work as 002 does, on SQL Server settings that point at 127.0.0.1. Neither
/// database is reached: the SELNOTIA context gets <see cref="BosSelnotia"/> and the ERP contexts
/// get <see cref="BosERP"/>, both of which record what would be sent and answer with no rows.
/// </summary>
internal sealed class Ortam
{
    public BosERP ERP { get; } = new();
    public BosSelnotia Selnotia { get; } = new();

    public SELNOTIADbContext Context() => new(new DbContextOptionsBuilder<SELNOTIADbContext>()
        .UseSqlServer("Server=127.0.0.1;Database=SELNOTIA;TrustServerCertificate=True")
        .AddInterceptors(Selnotia)
        .Options);

    public SELNOTIAUnitOfWork UnitOfWork() => new(Context(), ERP, null, NullLoggerFactory.Instance);
}

/// <summary>
/// Stands in for an empty SELNOTIA SQL Server database: opens no connection, records each command
/// and answers it with no rows (an EXISTS test with a single "false").
/// </summary>
internal sealed class BosSelnotia : DbCommandInterceptor, IDbConnectionInterceptor
{
    public List<string> Komutlar { get; } = [];

    public InterceptionResult ConnectionOpening(DbConnection connection, ConnectionEventData eventData, InterceptionResult result)
        => InterceptionResult.Suppress();

    public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
    {
        Komutlar.Add(command.CommandText);
        var cevap = new DataTable();
        if (command.CommandText.StartsWith("SELECT CASE") && command.CommandText.Contains("WHEN EXISTS"))
        {
            cevap.Columns.Add("Var", typeof(bool));
            cevap.Rows.Add(false);
        }
        return InterceptionResult<DbDataReader>.SuppressWithResult(cevap.CreateDataReader());
    }
}

/// <summary>
/// Stands in for the Logo ERP database behind 013's IDbHelper: records every SQL text it is given
/// and answers a list query with the rows given for that table type (none unless set), and a
/// scalar query with <see cref="YeniKayitId"/>.
/// </summary>
internal sealed class BosERP : IERPContextFactory, IDbHelper
{
    public List<string> Sorgular { get; } = [];
    public Dictionary<Type, System.Collections.IList> Tablolar { get; } = [];

    public LogoContext CreateLogoContext(string veritabaniAdi) => new(this);

    public int CommandTimeout { get; set; }
    public bool HasTransaction { get; set; }
    public object YeniKayitId { get; set; }
    public DatabaseEngine DatabaseEngine => DatabaseEngine.SqlServer;
    public event Action<string> Log { add { } remove { } }

    public int ExecuteNonQuery(string query, Dictionary<string, object> parameters = null) { Sorgular.Add(query); return 0; }
    public object ExecuteScalar(string query, Dictionary<string, object> parameters = null) { Sorgular.Add(query); return YeniKayitId; }
    public DataTable ExecuteDataTable(string query, Dictionary<string, object> parameters = null) { Sorgular.Add(query); return new DataTable(); }
    public List<T> ExecuteList<T>(string query, Dictionary<string, object> parameters = null) where T : new()
    {
        Sorgular.Add(query);
        return Tablolar.TryGetValue(typeof(T), out var satirlar) ? [.. satirlar.Cast<T>()] : [];
    }
    public void BeginTransaction() { }
    public void CommitTransaction() { }
    public void RollbackTransaction() { }
    public void EndTransaction() { }
    public List<string> GetDatabaseNames(bool excludeSystemTables = true) => [];
    public List<ColumnDefaultValue> GetColumnsDefaultValues(string tableName) => [];
    public IDbHelper CreateWithDatabase(string databaseName) => this;
    public void Dispose() { }
}
