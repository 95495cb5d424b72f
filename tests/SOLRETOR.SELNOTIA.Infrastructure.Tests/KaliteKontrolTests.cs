/*
 * Checks quality-control data access through the unit of work that Ortam builds, where each SQL
 * command is recorded and answered with no rows. The first test reads the recorded SQL text of two
 * pending-list queries. The second test saves a form and a form entry through the services on a
 * context whose saves are intercepted, then checks the ids written back into the DTOs.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Tests;

public class KaliteKontrolTests
{
    /// <summary>
    /// xUnit creates a new instance of the class for each test, so each test gets its own Ortam and
    /// an empty command list.
    /// </summary>
    private readonly Ortam _ortam = new();

    [Fact]
    public void Kontrol_bekleyen_depo_transfer_listeleri_transfer_tablolarini_okur()
    {
        var db = _ortam.UnitOfWork().KaliteKontrolFormGirisiDb;

        db.KontrolBekleyenDepoTransferFisleriBul("LOGODB", 1, 1, new KaliteKontrolBekleyenFiltre());
        db.KontrolBekleyenDepoTransferSatirlariBul("LOGODB", 1, 1, new KaliteKontrolBekleyenFiltre());

        // The indexes follow call order, so the fisler query's command must be the first one
        // recorded.
        Assert.Contains("FROM [DepoTransferFisi] AS", _ortam.Selnotia.Komutlar[0]);
        Assert.Contains("FROM [DepoTransferFisSatiri] AS", _ortam.Selnotia.Komutlar[1]);
        Assert.DoesNotContain(_ortam.Selnotia.Komutlar, x => x.Contains("MalCikis"));
    }

    [Fact]
    public async Task Yeni_form_ve_form_girisi_kaydedilince_idleri_DTOya_yazilir()
    {
        // This context carries IdVerenSunucu instead of Ortam's interceptor. Its saves are
        // suppressed before they reach SQL Server, and each new row gets id 42.
        var context = new SELNOTIADbContext(new DbContextOptionsBuilder<SELNOTIADbContext>()
            .UseSqlServer("Server=127.0.0.1;Database=SELNOTIA;TrustServerCertificate=True")
            .AddInterceptors(new IdVerenSunucu())
            .Options);
        var servisler = new SELNOTIAUnitOfWork(context, _ortam.ERP, null, NullLoggerFactory.Instance).ServiceContext;
        var form = new KaliteKontrolFormuDto { Aciklama = "Giriş kontrolü" };
        var giris = new KaliteKontrolFormGirisiDto { KaliteKontrolFormuId = 42, ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1 };

        await servisler.KaliteKontrolFormuService.KaydetAsync("LOGODB", 1, 1, form, 1);
        await servisler.KaliteKontrolFormGirisiService.KaydetTxAsync(giris, 1);

        // Both DTOs holding 42 shows that each service copies the saved entity's id back into the
        // DTO it was given.
        Assert.Equal((42, 42), (form.Id, giris.Id));
    }

    /// <summary>Saves nothing; gives each new row the id 42, as the server would.</summary>
    private sealed class IdVerenSunucu : SaveChangesInterceptor
    {
        public override InterceptionResult<int> SavingChanges(DbContextEventData e, InterceptionResult<int> result)
        {
            // Every added entry has its Id set by property name, so any entity added during this
            // save needs a property called Id.
            foreach (var kayit in e.Context!.ChangeTracker.Entries().Where(x => x.State == EntityState.Added))
                kayit.Property("Id").CurrentValue = 42;
            // Suppressing with 1 reports one affected row without sending anything.
            return InterceptionResult<int>.SuppressWithResult(1);
        }

        public override ValueTask<InterceptionResult<int>> SavingChangesAsync(DbContextEventData e, InterceptionResult<int> result, CancellationToken cancellationToken = default)
            => ValueTask.FromResult(SavingChanges(e, result));
    }
}
