using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.VELNONIX.API.Controllers;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.API.Tests;

public class MamulBilesenPaketTests
{
    /// <summary>
    /// Records the entries each SaveChanges would write and sends nothing; new rows get an id, as
    /// the identity column would give them.
    /// </summary>
    private sealed class KayitTutucu : SaveChangesInterceptor
    {
        public List<List<(object Varlik, EntityState Durum)>> Kayitlar { get; } = new();

        public override InterceptionResult<int> SavingChanges(DbContextEventData eventData, InterceptionResult<int> result)
        {
            var girdiler = eventData.Context.ChangeTracker.Entries().Where(x => x.State is EntityState.Added or EntityState.Modified).ToList();
            foreach (var girdi in girdiler.Where(x => x.State == EntityState.Added))
                girdi.Property("Id").CurrentValue = 100 + Kayitlar.Count;
            Kayitlar.Add(girdiler.Select(x => (x.Entity, x.State)).ToList());
            return InterceptionResult<int>.SuppressWithResult(girdiler.Count);
        }
    }

    // The table's row for EfSunucuYerine: every mapped column at its type's default, except the given properties.
    private static void Satir<T>(EfSunucuYerine sunucu, DbContext context, Dictionary<string, object> degerler)
    {
        var tip = context.Model.FindEntityType(typeof(T));
        sunucu.Satirlar[tip.GetTableName()] = tip.GetProperties().ToDictionary(p => p.GetColumnName(), p =>
        {
            if (degerler.TryGetValue(p.Name, out var deger)) return deger;
            var t = p.GetTypeMapping().Converter?.ProviderClrType ?? p.ClrType;
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t == typeof(string) ? "" : t.IsValueType ? Activator.CreateInstance(t) : Array.CreateInstance(t.GetElementType(), 0);
        });
    }

    [Fact]
    public void ReceteMamulBilesenPaketOlustur_SecilenBilesenleriPaketeBaglayipKaydeder()
    {
        var sunucu = new EfSunucuYerine();
        var kayit = new KayitTutucu();
        var context = new VELNONIXDbContext(new DbContextOptionsBuilder<VELNONIXDbContext>()
            .UseSqlServer("Data Source=127.0.0.1;Initial Catalog=VELNONIX;User ID=sa;Password=")
            .AddInterceptors(sunucu, kayit).Options);
        Satir<ReceteMamul>(sunucu, context, new() { ["Id"] = 1, ["ReceteId"] = 3, ["MamulKodu"] = "M100" });
        Satir<ReceteMamulBilesen>(sunucu, context, new() { ["Id"] = 11, ["ReceteMamulId"] = 1, ["Miktar"] = 2.0 });
        Satir<Paket>(sunucu, context, new() { ["Id"] = 9, ["Aciklama"] = "M100-B1" });
        var controller = new RecetelerController(new VELNONIXUnitOfWork(new DatabaseOptions(), context, null, NullLoggerFactory.Instance), NullLogger<RecetelerController>.Instance)
        {
            ControllerContext = new ControllerContext { HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim("firm", "1") })) } }
        };

        Assert.IsType<OkResult>(controller.MamulBilesenPaketOlustur(1, new MamulBilesenPaketOlusturDTO { BilesenIdleri = { 11 }, BilesenKodu = "B1" }));

        // The service saves the package row itself; the controller's save then writes the selected
        // component pointing at that row.
        var paket = Assert.IsType<TanimliPaketV2>(Assert.Single(kayit.Kayitlar[^2]).Varlik);
        var (varlik, durum) = Assert.Single(kayit.Kayitlar[^1]);
        var bilesen = Assert.IsType<ReceteMamulBilesen>(varlik);
        Assert.Equal((EntityState.Modified, 11, 9, paket.Id), (durum, bilesen.Id, paket.PaketId, bilesen.PaketId));
    }
}
