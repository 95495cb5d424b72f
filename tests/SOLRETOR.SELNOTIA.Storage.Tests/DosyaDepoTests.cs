using System.Data;
using System.Data.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Storage.Data;
using SOLRETOR.SELNOTIA.Storage.Services;

namespace SOLRETOR.SELNOTIA.Storage.Tests;

public class DosyaDepoTests
{
    /// <summary>
    /// Without a fake server the context is used only for script generation and model checks, never
    /// for commands.
    /// </summary>
    private static DosyaDepoDbContext Context(SahteSunucu sunucu = null)
    {
        var options = new DbContextOptionsBuilder<DosyaDepoDbContext>()
            .UseSqlServer("Server=127.0.0.1;Database=SELNOTIA_DOSYA");
        if (sunucu != null)
            options.AddInterceptors(sunucu);
        return new DosyaDepoDbContext(options.Options);
    }

    [Fact]
    public void Migrations_create_the_Dosya_table_the_model_maps()
    {
        using var context = Context();
        var script = context.GetService<IMigrator>().GenerateScript();

        Assert.Contains("CREATE TABLE [Dosya]", script);
        Assert.Contains("[Id] int NOT NULL IDENTITY", script);
        Assert.Contains("[BoyutByte] bigint NOT NULL", script);
        Assert.Contains("[Data] varbinary(max) NULL", script);
        Assert.Contains("[OlusturanId] int NOT NULL", script);
        Assert.Contains("_InitialMigration", script);
        // The model and the migration snapshot must agree, or Migrate() would refuse to run.
        Assert.False(context.Database.HasPendingModelChanges());
    }

    [Fact]
    public async Task KaydetAsync_inserts_the_file_with_its_size_and_user_and_returns_the_new_id()
    {
        // EF reads the new IDENTITY key back from the insert's result, so this single Id row
        // becomes dosya.Id (42).
        var tablo = new DataTable();
        tablo.Columns.Add("Id", typeof(int));
        tablo.Rows.Add(42);
        var sunucu = new SahteSunucu(tablo);
        using var context = Context(sunucu);

        var dosya = await new DosyaDepoServisi(context).KaydetAsync("a.pdf", "application/pdf", [1, 2, 3], 7);

        Assert.Equal(42, dosya.Id);
        // The size is the byte count of the 3-byte array, sent as a long (3L).
        Assert.Equal(3, dosya.BoyutByte);
        var komut = Assert.Single(sunucu.Komutlar);
        Assert.Contains("INSERT INTO [Dosya]", komut.Sql);
        Assert.Contains("a.pdf", komut.Degerler);
        Assert.Contains(3L, komut.Degerler);
        Assert.Contains(7, komut.Degerler);
    }

    [Fact]
    public async Task BulAsync_asks_only_for_the_given_ids()
    {
        var tablo = new DataTable();
        // The row carries every mapped column. The reader returns only id 5 although 5 and 6 were
        // asked for, so the result shows what was read back, not a filter.
        foreach (var (ad, tur) in new[] { ("Id", typeof(int)), ("BoyutByte", typeof(long)), ("Data", typeof(byte[])), ("DosyaAdi", typeof(string)), ("IcerikTuru", typeof(string)), ("OlusturanId", typeof(int)), ("OlusturmaTarihi", typeof(DateTime)) })
            tablo.Columns.Add(ad, tur);
        tablo.Rows.Add(5, 2L, new byte[] { 9, 9 }, "b.png", "image/png", 1, DateTime.Today);
        var sunucu = new SahteSunucu(tablo);
        using var context = Context(sunucu);

        var dosyalar = await new DosyaDepoServisi(context).BulAsync([5, 6]);

        Assert.Equal("b.png", Assert.Single(dosyalar).DosyaAdi);
        var komut = Assert.Single(sunucu.Komutlar);
        Assert.Contains("FROM [Dosya]", komut.Sql);
        Assert.Contains("WHERE [d].[Id] IN (", komut.Sql);
        // Each id travels as its own parameter, in the order given.
        Assert.Equal([5, 6], komut.Degerler);
        // Nothing is left in the change tracker, so the read is untracked.
        Assert.Empty(context.ChangeTracker.Entries());
    }

    /// <summary>
    /// Stands in for SQL Server: opens no connection, records each command and answers it with
    /// the given rows.
    /// </summary>
    public class SahteSunucu(DataTable cevap) : DbCommandInterceptor, IDbConnectionInterceptor
    {
        public List<(string Sql, List<object> Degerler)> Komutlar { get; } = [];

        /// <summary>
        /// The service works asynchronously, so only the async open and reader hooks are
        /// overridden.
        /// </summary>
        public ValueTask<InterceptionResult> ConnectionOpeningAsync(DbConnection connection, ConnectionEventData eventData, InterceptionResult result, CancellationToken cancellationToken = default)
            => ValueTask.FromResult(InterceptionResult.Suppress());

        public override ValueTask<InterceptionResult<DbDataReader>> ReaderExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result, CancellationToken cancellationToken = default)
        {
            // Parameter values are kept in command order.
            Komutlar.Add((command.CommandText, command.Parameters.Cast<DbParameter>().Select(x => x.Value).ToList()));
            return ValueTask.FromResult(InterceptionResult<DbDataReader>.SuppressWithResult(cevap.CreateDataReader()));
        }
    }
}
