/*
 * Checks that GenelNumaraSablonlariController.Guncelle merges a request into a stored template.
 * The description and type take the request's values, a field whose Id matches a stored one is
 * updated, a field without an Id is added, and a stored field the request omits is deleted.
 * NumaraSablonuSunucusu stands in for the database: it answers the template query with one joined
 * row per stored field and, at SaveChanges, copies the change tracker's entries instead of writing
 * them.
 */
using System.Data.Common;
using System.Security.Claims;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.SELNOTIA.API.Controllers;
using SOLRETOR.SELNOTIA.API.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.API.Tests;

/// <summary>PATCH api/GenelNumaraSablonlari/{id} on a stored template, with what SaveChanges would write recorded.</summary>
public class GenelNumaraSablonlariTests
{
    [Fact]
    public void Guncelle_istegin_aciklama_tur_ve_alanlarini_kaydeder()
    {
        SELNOTIACacheManager.Kullanicilar = [new Kullanici { Id = 4, ERPVeritabani = "LOGODB" }];
        // The stored template has fields 5 "A" and 6 "B", both under the user's database, firm and
        // period.
        var sunucu = new NumaraSablonuSunucusu(new GenelNumaraSablonu
        {
            Id = 3, ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 2, Aciklama = "Eski", Tur = GenelNumaraSablonTuru.Izleme,
            Alanlar = [new() { Id = 5, GenelNumaraSablonuId = 3, Deger = "A" }, new() { Id = 6, GenelNumaraSablonuId = 3, Deger = "B" }]
        });
        var kullanici = new ClaimsIdentity([new(ClaimTypes.NameIdentifier, "4"), new("firm", "1"), new("period", "2")], "Bearer");
        var controller = new GenelNumaraSablonlariController(new SELNOTIAUnitOfWork(sunucu.Baglam(), new SahteErp(), null, NullLoggerFactory.Instance))
        {
            ControllerContext = new() { HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(kullanici) } }
        };

        // The request keeps field 5 with a new value, adds "C" with no Id and leaves out field 6.
        // Those three cases are the Added, Modified and Deleted entries expected below.
        controller.Guncelle(3, new GenelNumaraSablonu { Aciklama = "Yeni", Tur = GenelNumaraSablonTuru.Palet, Alanlar = [new() { Id = 5, Deger = "A2" }, new() { Deger = "C" }] });

        // Single requires exactly one template entry among the captured entries.
        var sablon = sunucu.Durumlar.Select(x => x.Kayit).OfType<GenelNumaraSablonu>().Single();
        Assert.Equal((3, "Yeni", GenelNumaraSablonTuru.Palet), (sablon.Id, sablon.Aciklama, sablon.Tur));
        // The sequence comparison is order-sensitive. The added field keeps Id 0 because no insert
        // ran to assign its key.
        Assert.Equal([(0, "C", EntityState.Added), (5, "A2", EntityState.Modified), (6, "B", EntityState.Deleted)],
            sunucu.Durumlar.Where(x => x.Kayit is GenelNumaraSablonAlani).Select(x => (((GenelNumaraSablonAlani)x.Kayit).Id, ((GenelNumaraSablonAlani)x.Kayit).Deger, x.Durum)));
    }

    /// <summary>
    /// Answers the template query (its columns first, then its fields') with the given template,
    /// and records the entries SaveChanges would write instead of writing them.
    /// </summary>
    private sealed class NumaraSablonuSunucusu(GenelNumaraSablonu kayitli) : SahteSelnotiaSunucusu([]), IDbCommandInterceptor, ISaveChangesInterceptor
    {
        public List<(object Kayit, EntityState Durum)> Durumlar { get; } = [];

        /// <summary>
        /// The first column's alias marks the template table. Columns under any other alias are
        /// resolved as properties of GenelNumaraSablonAlani.
        /// </summary>
        InterceptionResult<DbDataReader> IDbCommandInterceptor.ReaderExecuting(DbCommand komut, CommandEventData e, InterceptionResult<DbDataReader> r)
        {
            var sutunlar = Regex.Matches(komut.CommandText[..komut.CommandText.IndexOf("FROM")], @"\[(\w+)\]\.\[(\w+)\]");
            var sablonTakmaAdi = sutunlar[0].Groups[1].Value;
            var ozellikler = sutunlar.Select(m => e.Context!.Model.FindEntityType(m.Groups[1].Value == sablonTakmaAdi ? typeof(GenelNumaraSablonu) : typeof(GenelNumaraSablonAlani))!
                .GetProperties().First(p => p.GetColumnName() == m.Groups[2].Value)).ToList();
            // Returns one row per stored field, with template columns read from kayitli and field
            // columns from that field. With two fields, the template values repeat on both rows,
            // as a join returns them. A template with no fields would yield no rows at all.
            return InterceptionResult<DbDataReader>.SuppressWithResult(Okuyucu(ozellikler,
                kayitli.Alanlar.Select(alan => (Func<IProperty, object>)(p => p.DeclaringType.ClrType == typeof(GenelNumaraSablonu) ? kayitli : alan))));
        }

        /// <summary>
        /// Records each tracked entry and its state, and suppresses the actual save.
        /// </summary>
        InterceptionResult<int> ISaveChangesInterceptor.SavingChanges(DbContextEventData e, InterceptionResult<int> r)
        {
            Durumlar.AddRange(e.Context!.ChangeTracker.Entries().Select(x => (x.Entity, x.State)));
            return InterceptionResult<int>.SuppressWithResult(Durumlar.Count);
        }
    }
}
