using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Metadata;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.SELNOTIA.API;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

// The API keeps its session, cache and settings file in process-wide state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SOLRETOR.SELNOTIA.API.Tests;

/// <summary>The real host, with the test output (appsettings.json, Static/) as content root.</summary>
public class SelnotiaUygulamasi : WebApplicationFactory<Program>
{
    public static string ConfigYolu => Path.Combine(AppContext.BaseDirectory, "selnotia-configs.json");

    protected override void ConfigureWebHost(IWebHostBuilder builder) => builder.UseContentRoot(AppContext.BaseDirectory);
}

/// <summary>
/// Answers the SQL that EF's SQL Server provider sends, without a server: the connection is never
/// opened, SELECTs on [Kullanici] get the matching rows by user name, any other query no rows.
/// </summary>
public class SahteSelnotiaSunucusu(List<SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici> kullanicilar)
    : DbConnectionInterceptor, IDbCommandInterceptor
{
    public List<string> Sorgular { get; } = [];

    public override InterceptionResult ConnectionOpening(DbConnection c, ConnectionEventData e, InterceptionResult r) => InterceptionResult.Suppress();

    InterceptionResult<DbDataReader> IDbCommandInterceptor.ReaderExecuting(DbCommand komut, CommandEventData e, InterceptionResult<DbDataReader> r)
    {
        Sorgular.Add(komut.CommandText);
        DbDataReader okuyucu = new DataTable().CreateDataReader();
        if (komut.CommandText.Contains("FROM [Kullanici]"))
        {
            var tur = e.Context!.Model.FindEntityType(typeof(SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici))!;
            var secim = komut.CommandText[..komut.CommandText.IndexOf("FROM [Kullanici]")];
            var ozellikler = Regex.Matches(secim, @"\]\.\[(\w+)\]")
                .Select(m => tur.GetProperties().First(p => p.GetColumnName() == m.Groups[1].Value)).ToList();
            okuyucu = Okuyucu(ozellikler, kullanicilar.Where(k => k.KullaniciAdi == (string)komut.Parameters[0].Value)
                .Select(k => (Func<IProperty, object>)(_ => k)));
        }
        return InterceptionResult<DbDataReader>.SuppressWithResult(okuyucu);
    }

    /// <summary>
    /// The rows EF reads for the selected properties: a column per property in its provider type,
    /// and a row per entry, each property read from the entity the entry gives for it.
    /// </summary>
    public static DbDataReader Okuyucu(List<IProperty> ozellikler, IEnumerable<Func<IProperty, object>> satirlar)
    {
        var tablo = new DataTable();
        foreach (var p in ozellikler)
        {
            var tip = p.GetTypeMapping().Converter?.ProviderClrType ?? p.ClrType;
            tablo.Columns.Add(null, Nullable.GetUnderlyingType(tip) ?? tip);
        }
        foreach (var varlik in satirlar)
            tablo.Rows.Add(ozellikler.Select(p =>
            {
                var deger = p.PropertyInfo!.GetValue(varlik(p));
                return (p.GetTypeMapping().Converter?.ConvertToProvider(deger) ?? deger) ?? DBNull.Value;
            }).ToArray());
        return tablo.CreateDataReader();
    }

    public SELNOTIADbContext Baglam() => new(new DbContextOptionsBuilder<SELNOTIADbContext>()
        .UseSqlServer("Data Source=127.0.0.1;Initial Catalog=SELNOTIA;User ID=sa;TrustServerCertificate=True")
        .AddInterceptors(this).Options);
}

/// <summary>Logo (ERP) tables by row type, for LogoContext's repositories; nothing else is answered.</summary>
public class SahteErp(params object[] satirlar) : IERPContextFactory, IDbHelper
{
    public LogoContext CreateLogoContext(string veritabaniAdi) => new(this);

    public List<T> ExecuteList<T>(string query, Dictionary<string, object> parameters = null) where T : new() => satirlar.OfType<T>().ToList();
    public int CommandTimeout { get; set; }
    public bool HasTransaction => false;
    public DatabaseEngine DatabaseEngine => DatabaseEngine.SqlServer;
    public event Action<string> Log { add { } remove { } }
    public int ExecuteNonQuery(string query, Dictionary<string, object> parameters = null) => throw new NotSupportedException(query);
    public object ExecuteScalar(string query, Dictionary<string, object> parameters = null) => throw new NotSupportedException(query);
    public DataTable ExecuteDataTable(string query, Dictionary<string, object> parameters = null) => throw new NotSupportedException(query);
    public void BeginTransaction() { }
    public void CommitTransaction() { }
    public void RollbackTransaction() { }
    public void EndTransaction() { }
    public List<string> GetDatabaseNames(bool excludeSystemTables = true) => throw new NotSupportedException();
    public List<ColumnDefaultValue> GetColumnsDefaultValues(string tableName) => throw new NotSupportedException();
    public IDbHelper CreateWithDatabase(string databaseName) => this;
    public void Dispose() { }
}
