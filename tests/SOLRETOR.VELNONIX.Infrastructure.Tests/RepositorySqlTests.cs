using System.Data.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.Infrastructure.Repositories;

namespace SOLRETOR.VELNONIX.Infrastructure.Tests;

// No SQL Server runs here: opening the connection is skipped and the command EF builds for a
// repository query is captured where it would be executed, so nothing is sent.
public class RepositorySqlTests
{
    sealed class Yakalayici : DbCommandInterceptor
    {
        public string Sql;
        public Dictionary<string, object> Parametreler;
        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
        {
            Sql = command.CommandText.Replace("\r\n", "\n");
            Parametreler = command.Parameters.Cast<DbParameter>().ToDictionary(x => x.ParameterName.TrimStart('@'), x => x.Value);
            throw new InvalidOperationException("no server");
        }
    }

    internal sealed class BaglantiYok : DbConnectionInterceptor
    {
        public override InterceptionResult ConnectionOpening(DbConnection connection, ConnectionEventData eventData, InterceptionResult result)
            => InterceptionResult.Suppress();
    }

    static (VELNONIXDbContext, Yakalayici) Context()
    {
        var yakalayici = new Yakalayici();
        var ctx = new VELNONIXDbContext(new DbContextOptionsBuilder<VELNONIXDbContext>()
            .UseSqlServer("Server=127.0.0.1;Database=RMES;User Id=sa;Password=x;TrustServerCertificate=True")
            .AddInterceptors(yakalayici, new BaglantiYok()).Options);
        return (ctx, yakalayici);
    }

    [Fact]
    public void LastPlannedProductLotNumberQuery()
    {
        var (ctx, yakalayici) = Context();
        using (ctx)
        {
            var db = new SeriLotPlanlananDb(ctx, NullLoggerFactory.Instance);
            Assert.Throws<InvalidOperationException>(() => db.SonMamulSeriLotNumarasiAl(5, 3, SeriNoLotTuru.SeriNumarasi, 77));
        }

        var sql = yakalayici.Sql;
        var parametreler = yakalayici.Parametreler;
        // Product rows (KayitTuru 1) of the firm, period, serial/lot kind and material, joined to
        // their production for the firm and period; the highest code is read.
        Assert.Equal("SELECT MAX([s].[SeriLotKodu])\nFROM [SeriLotPlanlanan] AS [s]\nINNER JOIN [URETIM] AS [u] ON [s].[UretimId] = [u].[ID]\n" +
            "WHERE [u].[FIRMNR] = @firmaNoStr AND [u].[DonemNo] = @donemNo AND [s].[KayitTuru] = CAST(1 AS smallint) " +
            "AND [s].[SeriLotTuru] = @tur AND [s].[MalzemeId] = @malzemeId_Value", sql);
        Assert.Equal(("5", (short)3, (short)2, 77), (parametreler["firmaNoStr"], parametreler["donemNo"], parametreler["tur"], parametreler["malzemeId_Value"]));
    }
}
