/*
 * Checks that adding a branch through SubelerController succeeds when customer 5 already has a
 * branch, but only under another ERP database. The controller runs over a unit of work whose
 * context is fed by a fake server. Every read command gets one boolean row, which is true only for
 * a Sube query about customer 5 that is not limited to LOGODB. Saving counts the Sube rows in
 * Added state and writes nothing. The user is found in the cached list through the NameIdentifier
 * claim.
 */
using System.Data;
using System.Data.Common;
using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.SELNOTIA.API.Controllers;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.API.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Tests;

/// <summary>POST api/Subeler for a customer that has a branch only under another ERP database.</summary>
public class SubelerTests
{
    [Fact]
    public void Ekle_baska_ERP_veritabanindaki_ayni_cariye_ragmen_subeyi_ekler()
    {
        // The cache is static, so this assignment sets what every reader of it sees; id 4 matches
        // the NameIdentifier claim below.
        SELNOTIACacheManager.Kullanicilar = [new Kullanici { Id = 4, ERPVeritabani = "LOGODB" }];
        var sunucu = new DigerVeritabanindaSubesiOlanSunucu();
        // A non-empty authentication type makes the identity count as authenticated.
        var kullanici = new ClaimsIdentity([new(ClaimTypes.NameIdentifier, "4"), new("firm", "1"), new("period", "2")], "Bearer");
        var controller = new SubelerController(new SELNOTIAUnitOfWork(sunucu.Baglam(), new SahteErp(), null, NullLoggerFactory.Instance))
        {
            ControllerContext = new() { HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(kullanici) } }
        };

        // Customer 5 is the id the interceptor's existence answer reacts to.
        var sonuc = controller.Ekle(new SubeEkleDuzenleIstek { CariId = 5, CariKod = "C5", CariUnvan = "Cari", IsYeriAdi = "", AmbarAdi = "" });

        Assert.IsType<OkResult>(sonuc);
        // One Added Sube shows that the existence check did not block the insert.
        Assert.Equal(1, sunucu.Eklenen);
    }

    /// <summary>
    /// Holds one branch, for customer 5 under DIGERDB firm 1: a branch existence test finds it
    /// unless it is limited to another database. Saving writes nothing and counts added rows.
    /// </summary>
    private sealed class DigerVeritabanindaSubesiOlanSunucu() : SahteSelnotiaSunucusu([]), IDbCommandInterceptor, ISaveChangesInterceptor
    {
        /// <summary>
        /// Set by SavingChanges and left at 0 if no save is reached.
        /// </summary>
        public int Eklenen { get; private set; }

        InterceptionResult<DbDataReader> IDbCommandInterceptor.ReaderExecuting(DbCommand komut, CommandEventData e, InterceptionResult<DbDataReader> r)
        {
            var cevap = new DataTable();
            cevap.Columns.Add("Var", typeof(bool));
            var degerler = komut.Parameters.Cast<DbParameter>().Select(p => p.Value).ToList();
            // Trace: parameters [5, "DIGERDB", 1] give true, while any query that also carries
            // "LOGODB" gives false; Contains(5) matches only a boxed int 5.
            cevap.Rows.Add(komut.CommandText.Contains("FROM [Sube]") && degerler.Contains(5) && !degerler.Contains("LOGODB"));
            // The command is suppressed and answered from the table, so no database is reached.
            return InterceptionResult<DbDataReader>.SuppressWithResult(cevap.CreateDataReader());
        }

        InterceptionResult<int> ISaveChangesInterceptor.SavingChanges(DbContextEventData e, InterceptionResult<int> r)
        {
            Eklenen = e.Context!.ChangeTracker.Entries<Sube>().Count(x => x.State == Microsoft.EntityFrameworkCore.EntityState.Added);
            // The count becomes the rows-affected result, and no write happens.
            return InterceptionResult<int>.SuppressWithResult(Eklenen);
        }
    }
}
