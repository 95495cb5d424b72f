using System.Data;
using System.Data.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.Infrastructure.Services;

namespace SOLRETOR.VELNONIX.Infrastructure.Tests;

// Service rules that need no database: numbers read from external data and work-order durations
// scaled with the production quantity. No SQL Server runs here; the context is only used to mark
// entities as updated, or answers one query with the given rows.
public class ServisSureVeSayiTests
{
    sealed class Satirlar : DbCommandInterceptor
    {
        public List<Dictionary<string, object>> Veri;
        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
        {
            // Columns in the order EF selects them, e.g. "SELECT [u].[ID], [u].[SAAT] FROM ...".
            var sql = command.CommandText.Replace("\r\n", " ").Replace("\n", " ");
            var sutunlar = sql.Substring(7, sql.IndexOf(" FROM ") - 7).Split(", ").Select(x => x.Substring(x.LastIndexOf('[') + 1).TrimEnd(']')).ToList();
            var tablo = new DataTable();
            sutunlar.ForEach(x => tablo.Columns.Add(x, Veri[0][x].GetType()));
            Veri.ForEach(r => tablo.Rows.Add(sutunlar.Select(x => r[x]).ToArray()));
            return InterceptionResult<DbDataReader>.SuppressWithResult(tablo.CreateDataReader());
        }
    }

    [Fact]
    public void ExternalNumberWithDotDecimalIsReadAsDecimal()
    {
        Assert.Equal(1.5, HariciVeriService.ToDoubleSafe("1.5"));
        Assert.Equal(1234.5, HariciVeriService.ToDoubleSafe("1.234,5"));
    }

    [Fact]
    public void QuantityDependentWorkOrderScalesItsDayPartToo()
    {
        var ctx = new VELNONIXDbContext(new DbContextOptionsBuilder<VELNONIXDbContext>()
            .UseSqlServer("Server=127.0.0.1;Database=RMES;User Id=sa;Password=x;TrustServerCertificate=True").Options);
        var servis = new ReceteUretimService(new VELNONIXUnitOfWork(null, ctx, null, NullLoggerFactory.Instance), NullLoggerFactory.Instance);
        var isEmri = new IsEmri { Id = 1, SureGun = 1, SureSaat = 2, MiktarBagimlilikDurumAciklamasi = "Bağımlı" };

        servis.RecetedenUretimIsEmriSureleriAyarla(new Uretim { IsEmirleri = new List<IsEmri> { isEmri } }, 2);

        // 1 day 2 h twice is 52 h, kept in hours.
        Assert.Equal((0, 52, 0, 0), (isEmri.SureGun, isEmri.SureSaat, isEmri.SureDakika, isEmri.SureSaniye));
    }

    [Fact]
    public void SecondStartWhileRunningKeepsTheFirstStart()
    {
        var satirlar = new Satirlar();
        var ctx = new VELNONIXDbContext(new DbContextOptionsBuilder<VELNONIXDbContext>()
            .UseSqlServer("Server=127.0.0.1;Database=RMES;User Id=sa;Password=x;TrustServerCertificate=True")
            .AddInterceptors(satirlar, new RepositorySqlTests.BaglantiYok()).Options);
        Dictionary<string, object> Hareket(int id, UretimDurumu tur, string saat) => new()
            { ["ID"] = id, ["UREF"] = 7, ["TIP"] = (short)tur, ["TARIH"] = new DateTime(2024, 5, 6), ["SAAT"] = saat };
        satirlar.Veri = new() { Hareket(1, UretimDurumu.Basladi, "08:00:00"), Hareket(2, UretimDurumu.Basladi, "09:00:00"), Hareket(3, UretimDurumu.Durduruldu, "10:00:00") };

        var sure = new UretimService(new VELNONIXUnitOfWork(null, ctx, null, NullLoggerFactory.Instance), NullLoggerFactory.Instance).UretimAktifCalismaSuresiniHesapla(7);

        // Running from 08:00 to the stop at 10:00.
        Assert.Equal(TimeSpan.FromHours(2), sure);
    }
}
