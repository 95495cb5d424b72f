/*
 * Calls BolumlerController.Guncelle through an EF context whose SQL never reaches a server.
 * BolumSunucusu answers the section query with section 7 and its parent 8, both stored under
 * DIGERDB, while the signed-in user 4 belongs to LOGODB. The firm claim matches the section's
 * FirmaNo 1, so the ERP database is the only mismatch. The test expects BadRequest and no tracked
 * entries at SaveChanges, so nothing would have been written.
 */
using System.Data.Common;
using System.Security.Claims;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.SELNOTIA.API.Controllers;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.API.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Tests;

/// <summary>PATCH api/Bolumler/{id} on a section stored under another ERP database.</summary>
public class BolumlerTests
{
    [Fact]
    public void Guncelle_baska_ERP_veritabanindaki_bolumu_degistirmez()
    {
        // This is a static, process-wide cache. It is safe to assign here only because the
        // assembly runs tests one at a time.
        SELNOTIACacheManager.Kullanicilar = [new Kullanici { Id = 4, ERPVeritabani = "LOGODB" }];
        var sunucu = new BolumSunucusu(
            new Bolum { Id = 7, ERPVeritabani = "DIGERDB", FirmaNo = 1, Ad = "Depo A", AmbarAdi = "", UstBolumId = 8 },
            new Bolum { Id = 8, ERPVeritabani = "DIGERDB", FirmaNo = 1, Ad = "Saha", AmbarAdi = "" });
        var kullanici = new ClaimsIdentity([new(ClaimTypes.NameIdentifier, "4"), new("firm", "1"), new("period", "2")], "Bearer");
        var controller = new BolumlerController(new SELNOTIAUnitOfWork(sunucu.Baglam(), new SahteErp(), null, NullLoggerFactory.Instance))
        {
            ControllerContext = new() { HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(kullanici) } }
        };

        var sonuc = controller.Guncelle(7, new BolumEkleDuzenleIstek { Ad = "Yeni" });

        Assert.IsType<BadRequestObjectResult>(sonuc);
        // Durumlar is filled only in SavingChanges, so an empty list means nothing reached a save.
        Assert.Empty(sunucu.Durumlar);
    }

    /// <summary>Answers the section query (the section's columns, then its parent's) and records what SaveChanges would write.</summary>
    private sealed class BolumSunucusu(Bolum kayitli, Bolum ust) : SahteSelnotiaSunucusu([]), IDbCommandInterceptor, ISaveChangesInterceptor
    {
        public List<(object Kayit, EntityState Durum)> Durumlar { get; } = [];

        /// <summary>
        /// Reads the select list up to FROM as [alias].[column] pairs. The first pair's alias
        /// belongs to the queried section. Since the parent is also a Bolum, every column resolves
        /// against the one entity type.
        /// </summary>
        InterceptionResult<DbDataReader> IDbCommandInterceptor.ReaderExecuting(DbCommand komut, CommandEventData e, InterceptionResult<DbDataReader> r)
        {
            var sutunlar = Regex.Matches(komut.CommandText[..komut.CommandText.IndexOf("FROM")], @"\[(\w+)\]\.\[(\w+)\]");
            var takmaAd = sutunlar[0].Groups[1].Value;
            var tur = e.Context!.Model.FindEntityType(typeof(Bolum))!;
            var ozellikler = sutunlar.Select(m => tur.GetProperties().First(p => p.GetColumnName() == m.Groups[2].Value)).ToList();
            // sira counts the value reads in column order, so columns under the first alias are
            // read from kayitli and those under the joined alias from ust. For example, with three
            // columns per alias, reads 0-2 come from kayitli and 3-5 from ust, all in one returned
            // row.
            var sira = 0;
            return InterceptionResult<DbDataReader>.SuppressWithResult(Okuyucu(ozellikler,
                [_ => sutunlar[sira++ % sutunlar.Count].Groups[1].Value == takmaAd ? kayitli : ust]));
        }

        /// <summary>
        /// Captures every tracked entry with its state, then suppresses the write and reports that
        /// many rows as saved.
        /// </summary>
        InterceptionResult<int> ISaveChangesInterceptor.SavingChanges(DbContextEventData e, InterceptionResult<int> r)
        {
            Durumlar.AddRange(e.Context!.ChangeTracker.Entries().Select(x => (x.Entity, x.State)));
            return InterceptionResult<int>.SuppressWithResult(Durumlar.Count);
        }
    }
}
