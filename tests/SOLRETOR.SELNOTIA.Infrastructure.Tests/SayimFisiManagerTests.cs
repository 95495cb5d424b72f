/*
 * Runs SayimFisiManager on a two-line count slip over the unit of work from Ortam, where ERP list
 * queries answer with the rows placed in Tablolar. MalzemeEkleAsync adds counted quantity to the
 * matching line and to a tracking entry for the lot and location given. The tests trace the totals
 * after several calls, and the last test checks editing and deleting lines by index.
 */
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;

namespace SOLRETOR.SELNOTIA.Infrastructure.Tests;

public class SayimFisiManagerTests
{
    private readonly Ortam _ortam = new();

    private SayimFisiManager Manager() => new(_ortam.UnitOfWork(), new SayimFisi
    {
        ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, FisNo = "SY-1",
        Satirlar =
        [
            new() { SiraNo = 1, MalzemeId = 501, BirimId = 7, SayimMiktari = 1 },
            new() { SiraNo = 2, MalzemeId = 502, BirimId = 8, SayimMiktari = 2 },
        ]
    }, false, 1);

    [Fact]
    public async Task MalzemeEkle_counts_onto_the_items_line_and_its_lot_entry_creating_the_entry_once()
    {
        // This row is registered before the manager runs, and the code L-11 and the lot type
        // expected on the entry come from it.
        _ortam.ERP.Tablolar[typeof(LG_FFF_PP_SERILOTN)] = new List<LG_FFF_PP_SERILOTN>
        {
            new() { LOGICALREF = 11, CODE = "L-11", SLTYPE = SERILOTN_SLTYPE.LotNumarasi }
        };
        var manager = Manager();
        var bilgiler = new SayimFisiManagerMalzemeEkleBilgiler { SeriLotId = 11 };

        await manager.MalzemeEkleAsync(501, 3, bilgiler);
        var sonuc = await manager.MalzemeEkleAsync(501, 2, bilgiler);

        Assert.Same(manager.Get().Satirlar[0], sonuc.Satir);
        // 6 is the line's starting count of 1, plus 3, plus 2.
        Assert.Equal(6, sonuc.Satir.SayimMiktari);
        Assert.Equal(0, sonuc.IzlemeIndeksi);
        var izleme = Assert.Single(sonuc.Satir.Izlemeler);
        // The entry holds only the added 3+2=5, not the line's starting 1. It takes unit 7 from
        // the line, and its type is expected as 1 for this lot.
        Assert.Equal((11, "L-11", (short)1, 7, 5d), (izleme.SeriLotId, izleme.SeriLotKodu, izleme.SeriLotTuru, izleme.BirimId, izleme.SayimMiktari));
    }

    [Fact]
    public async Task MalzemeEkle_keeps_the_location_on_the_tracking_entry_and_a_lot_in_two_locations_on_two_entries()
    {
        _ortam.ERP.Tablolar[typeof(LG_FFF_PP_SERILOTN)] = new List<LG_FFF_PP_SERILOTN> { new() { LOGICALREF = 11, CODE = "L-11" } };
        var manager = Manager();

        var sonuc = await manager.MalzemeEkleAsync(501, 2, new SayimFisiManagerMalzemeEkleBilgiler { SELNOTIAStokYeriId = 5 });
        await manager.MalzemeEkleAsync(501, 3, new SayimFisiManagerMalzemeEkleBilgiler { SeriLotId = 11, SELNOTIAStokYeriId = 6 });
        await manager.MalzemeEkleAsync(501, 4, new SayimFisiManagerMalzemeEkleBilgiler { SeriLotId = 11, SELNOTIAStokYeriId = 7 });
        await manager.MalzemeEkleAsync(501, 1, new SayimFisiManagerMalzemeEkleBilgiler { SeriLotId = 11, SELNOTIAStokYeriId = 6 });

        Assert.Equal(0, sonuc.IzlemeIndeksi);
        // The first call gives no lot, so its entry has lot 0 and location 5. Lot 11 at location 6
        // collects 3+1=4 on a single entry, and lot 11 at location 7 gets its own entry with 4.
        Assert.Equal([(0, (int?)5, 2d), (11, 6, 4), (11, 7, 4)], sonuc.Satir.Izlemeler.Select(x => (x.SeriLotId, x.SELNOTIAStokYeriId, x.SayimMiktari)));
    }

    [Fact]
    public void SatirSil_and_SayimMiktariDegistir_work_on_the_indexed_line_and_refuse_a_missing_one()
    {
        var manager = Manager();

        // Index 1 is the second line, material 502. Once index 0 is deleted it is the only line
        // left, and it is expected to be renumbered to SiraNo 1.
        manager.SayimMiktariDegistir(1, 9);
        manager.SatirSil(0);

        var satir = Assert.Single(manager.Get().Satirlar);
        Assert.Equal((502, (short)1, 9d), (satir.MalzemeId, satir.SiraNo, satir.SayimMiktari));
        // With one line left, index 1 no longer exists.
        Assert.Equal("Satır bulunamadı. İndeks: 1", Assert.Throws<InvalidOperationException>(() => manager.SatirSil(1)).Message);
    }
}
