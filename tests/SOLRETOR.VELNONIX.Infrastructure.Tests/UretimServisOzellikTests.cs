/*
 * Runs UretimService against an EF Core context whose sets come from in-memory arrays.
 * ListeContext keeps one ListeSet per entity type registered through Ekle, and Set<T> hands that
 * set out, falling back to the base context for any other type. ListeSet forwards every IQueryable
 * member to an array-backed queryable, so the service's LINQ runs as LINQ to Objects. Ekle must be
 * called before the service queries the context.
 */
using System.Collections;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.Infrastructure.Services;

namespace SOLRETOR.VELNONIX.Infrastructure.Tests;

// Property values of a production (UretimService). No SQL Server runs here: the tables a test
// fills are read from in-memory lists (Include is a no-op on them), every other query answers
// with no rows.
public class UretimServisOzellikTests
{
    internal sealed class ListeContext : VELNONIXDbContext
    {
        /// <summary>
        /// Keyed by entity type. Each value is a ListeSet&lt;T&gt; stored as object, because T
        /// differs per entry.
        /// </summary>
        readonly Dictionary<Type, object> _setler = new();
        public ListeContext() : base(new DbContextOptionsBuilder<VELNONIXDbContext>()
            .UseSqlServer("Server=127.0.0.1;Database=RMES;User Id=sa;Password=x;TrustServerCertificate=True")
            .AddInterceptors(new IsEmriBaslatmaTests.BosSonuc(), new RepositorySqlTests.BaglantiYok()).Options) { }
        /// <summary>
        /// Returns this so registrations chain. Registering the same T again replaces the earlier
        /// list.
        /// </summary>
        public ListeContext Ekle<T>(params T[] kayitlar) where T : class { _setler[typeof(T)] = new ListeSet<T>(kayitlar); return this; }
        /// <summary>
        /// The cast holds because Ekle stores a ListeSet&lt;T&gt; only under typeof(T).
        /// </summary>
        public override DbSet<T> Set<T>() => _setler.TryGetValue(typeof(T), out var set) ? (DbSet<T>)set : base.Set<T>();
    }

    /// <summary>
    /// IQueryable is implemented explicitly, so queries over the set go to the in-memory provider
    /// instead of EF's.
    /// </summary>
    sealed class ListeSet<T>(IEnumerable<T> kayitlar) : DbSet<T>, IQueryable<T> where T : class
    {
        readonly IQueryable<T> _q = kayitlar.AsQueryable();
        public override IEntityType EntityType => null;
        Type IQueryable.ElementType => _q.ElementType;
        Expression IQueryable.Expression => _q.Expression;
        IQueryProvider IQueryable.Provider => _q.Provider;
        IEnumerator<T> IEnumerable<T>.GetEnumerator() => _q.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _q.GetEnumerator();
    }

    // Production 8 has work orders 21 (route "Kesim") and 22 ("Boya"); each has one property value.
    [Fact]
    public void EachRoutePropertyIsTitledWithItsOwnWorkOrdersRoute()
    {
        var uretim = new Uretim { Id = 8 };
        uretim.IsEmirleri.AddRange(new[] { new IsEmri { Id = 21, UretimId = 8, RotaAdi = "Kesim" }, new IsEmri { Id = 22, UretimId = 8, RotaAdi = "Boya" } });
        // Ozellik is assigned directly because Include loads nothing from these lists.
        OzellikDegerKayitlari Deger(int isEmriId, string deger) => new OzellikDegerKayitlari
        {
            Modul = OzellikModul.Uretim, Tur = OzellikTurModul.Operasyon, ModulKayitId = 8, KayitId = isEmriId,
            OzellikDeger = deger, Ozellik = new Ozellik { Aciklama = "Renk" }
        };
        using var ctx = new ListeContext().Ekle(uretim).Ekle(Deger(21, "Gri"), Deger(22, "Mavi"));

        var basliklar = new UretimService(new VELNONIXUnitOfWork(null, ctx, null, NullLoggerFactory.Instance), NullLoggerFactory.Instance)
            .TumRotaOzellikDegerleriniAl(8);

        // Assert.Equal compares sequences in order, so Kesim/Gri must come before Boya/Mavi.
        Assert.Equal(new[] { ("Kesim", "Gri"), ("Boya", "Mavi") }, basliklar.Select(x => (x.Title, x.Deger)));
    }
}
