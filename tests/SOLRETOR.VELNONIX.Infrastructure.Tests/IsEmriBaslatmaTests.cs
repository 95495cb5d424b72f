using System.Data;
using System.Data.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.Infrastructure.Services;

namespace SOLRETOR.VELNONIX.Infrastructure.Tests;

// Starting a work order through IsEmriService. No SQL Server runs here: every query answers with
// no rows, and entities are only marked in the context, never saved.
public class IsEmriBaslatmaTests
{
    internal sealed class BosSonuc : DbCommandInterceptor
    {
        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
            => InterceptionResult<DbDataReader>.SuppressWithResult(new DataTable().CreateDataReader());
    }

    internal static VELNONIXDbContext BosContext() => new VELNONIXDbContext(new DbContextOptionsBuilder<VELNONIXDbContext>()
        .UseSqlServer("Server=127.0.0.1;Database=RMES;User Id=sa;Password=x;TrustServerCertificate=True")
        .AddInterceptors(new BosSonuc(), new RepositorySqlTests.BaglantiYok()).Options);

    [Fact]
    public void StartingAWorkOrderWhoseProductionIsGoneStillNotifies()
    {
        using var ctx = BosContext();
        var velnonix = new VELNONIXUnitOfWork(null, ctx, null, NullLoggerFactory.Instance);
        var isEmri = new IsEmri { Id = 3, UretimId = 8, Durum = IsEmriDurumu.Beklemede };

        new IsEmriService(velnonix, NullLoggerFactory.Instance).IsEmriDurumunuDegistir(isEmri, IsEmriDurumu.Basladi, null, new List<int>(), 1);

        // Production 8 does not exist: the start goes through and its notification is logged.
        Assert.Equal(IsEmriDurumu.Basladi, isEmri.Durum);
        var log = Assert.Single(ctx.ChangeTracker.Entries<AuditLog>()).Entity;
        Assert.Equal((VELNONIXIslemTuru.IsEmriBaslatildi, 3), (log.Tur.Value, log.KayitId));
    }
}
