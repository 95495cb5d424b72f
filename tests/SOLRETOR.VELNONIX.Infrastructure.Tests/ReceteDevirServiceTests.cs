using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.Services;

namespace SOLRETOR.VELNONIX.Infrastructure.Tests;

// Transferring recipes to another company (ReceteDevirService). No SQL Server runs here: the
// source recipe is read from in-memory lists, every other query answers with no rows, and each
// save records what it would store and then stores nothing.
public class ReceteDevirServiceTests
{
    // Company 1 has recipe R1 (product M1, material consumable S1); company 2 has no recipes yet.
    [Fact]
    public void FirstTransferIntoACompanyWithNoRecipesWritesTheTransferRecord()
    {
        var recete = new Recete { Id = 10, FirmaNo = "1", ReceteKodu = "R1" };
        using var ctx = new UretimServisOzellikTests.ListeContext().Ekle(recete)
            .Ekle(new ReceteMamul { Id = 11, ReceteId = 10, MamulKodu = "M1", Recete = recete })
            .Ekle(new ReceteSarf { Id = 12, ReceteId = 10, SarfKodu = "S1", Tur = SarfTuru.Malzeme, Recete = recete });
        var kaydedilenDevirler = new List<Devir>();
        ctx.SavingChanges += (_, _) =>
        {
            kaydedilenDevirler.AddRange(ctx.ChangeTracker.Entries<Devir>().Where(x => x.State == EntityState.Added).Select(x => x.Entity));
            ctx.ChangeTracker.Clear();
        };
        var malzemeler = new List<LG_FFF_ITEMS> { new LG_FFF_ITEMS { CODE = "M1", LOGICALREF = 1 }, new LG_FFF_ITEMS { CODE = "S1", LOGICALREF = 2 } };

        new ReceteDevirService(new VELNONIXUnitOfWork(null, ctx, null, NullLoggerFactory.Instance), NullLoggerFactory.Instance)
            .ReceteleriDevret(1, 2, 1, malzemeler, new List<Masraf>(), new List<Recete> { recete }, new Progress<IlerlemeBilgisi>());

        var devir = Assert.Single(kaydedilenDevirler);
        Assert.Equal((DevirTur.Recete, (short)1, (short)2), (devir.Tur, devir.FirmaNo, devir.HedefFirmaNo));
    }
}
