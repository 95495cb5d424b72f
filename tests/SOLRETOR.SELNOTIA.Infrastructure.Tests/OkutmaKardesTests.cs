/*
 * Repeats scan scenarios across four managers: issue, issue preparation, goods receipt and sales
 * return. In the box scan tests, two lines of item 501 kept in pieces, each planned at 12, receive
 * two boxes of 12. Each line takes only up to its planned amount, so the 24 pieces split 12 and
 * 12. A preparation line kept in boxes loses pieces as fractions of a box. The smart barcode tests
 * use the unit of work from OkutmaTests: adding is refused when the barcode's repeat-check number
 * is already on a line, removing is refused when it is not, and the quantity stays put either way.
 */
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;

namespace SOLRETOR.SELNOTIA.Infrastructure.Tests;

/// <summary>
/// Scans on issue, issue preparation, goods receipt and sales return slips: boxes scanned onto lines
/// kept in pieces, and a smart barcode whose repeat-check number is refused.
/// </summary>
public class OkutmaKardesTests
{
    /// <summary>
    /// New for each test, so the unit table set by BirimleriTanimla does not carry over.
    /// </summary>
    private readonly Ortam _ortam = new();

    // Barcode "ITM5010001" under template 3: item ITM501 with repeat-check number 0001.
    private const string Barkod = "ITM5010001";

    /// <summary>Unit 7 is the piece, unit 9 a box of 12.</summary>
    private void BirimleriTanimla() => _ortam.ERP.Tablolar[typeof(LG_FFF_UNITSETL)] = new List<LG_FFF_UNITSETL>
    {
        new() { LOGICALREF = 7, CONVFACT1 = 1, CONVFACT2 = 1 },
        new() { LOGICALREF = 9, CONVFACT1 = 1, CONVFACT2 = 12 },
    };

    /// <summary>
    /// Passes this test's Ortam to the OkutmaTests builder.
    /// </summary>
    private SELNOTIAUnitOfWork SablonluUnitOfWork() => OkutmaTests.SablonluUnitOfWork(_ortam);

    /// <summary>
    /// Unit 7, the piece, with both factors 1.
    /// </summary>
    private static MalCikisFisSatiri CikisSatiri(double planlama, double miktar) => new()
    {
        Tur = MalCikisFisSatiriTuru.Malzeme, UrunId = 501, BirimId = 7, Carpan1 = 1, Carpan2 = 1, PlanlamaMiktari = planlama, Miktar = miktar,
    };

    private static MalCikisFisi CikisFisi(params MalCikisFisSatiri[] satirlar) => new()
    {
        ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, Islem = MalCikisFisiIslem.Kontrol, Satirlar = [.. satirlar],
    };

    private static MalCikisHazirlikFisi HazirlikFisi(params MalCikisHazirlikFisSatiri[] satirlar) => new()
    {
        ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, Satirlar = [.. satirlar],
    };

    /// <summary>
    /// The planned amount lives on the wrapped issue line, which has the same id and an empty
    /// parent slip; the scanned amount lives on the preparation line.
    /// </summary>
    private static MalCikisHazirlikFisSatiri HazirlikSatiri(int id, double planlama, double miktar) => new()
    {
        MalCikisFisSatiriId = id,
        MalCikisFisSatiri = new() { Id = id, Fis = new MalCikisFisi(), Tur = MalCikisFisSatiriTuru.Malzeme, UrunId = 501, BirimId = 7, Carpan1 = 1, Carpan2 = 1, PlanlamaMiktari = planlama },
        Miktar = miktar,
    };

    private static SatisIadeFisSatiri IadeSatiri(double planlama, double miktar) => new()
    {
        Tur = SatisIadeFisSatiriTuru.Malzeme, UrunId = 501, BirimId = 7, Carpan1 = 1, Carpan2 = 1, PlanlamaMiktari = planlama, Miktar = miktar,
    };

    private static SatisIadeFisi IadeFisi(params SatisIadeFisSatiri[] satirlar) => new()
    {
        ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, Islem = SatisIadeFisiIslem.Kontrol, Satirlar = [.. satirlar],
    };

    [Fact]
    public async Task MalCikis_MalzemeEkleAsync_fills_a_line_kept_in_pieces_only_up_to_its_room_when_boxes_are_scanned()
    {
        BirimleriTanimla();
        // Two lines, each planned at 12, with nothing taken yet.
        var fis = CikisFisi(CikisSatiri(12, 0), CikisSatiri(12, 0));
        var manager = new MalCikisFisiManager(_ortam.UnitOfWork(), fis, false, 1);

        // Two boxes of unit 9 make 24 pieces; if one line took them all, the result would be [24,
        // 0].
        await manager.MalzemeEkleAsync(501, 2, new MalCikisFisiManagerMalzemeEkleBilgiler { SatirTuru = MalCikisFisSatiriTuru.Malzeme, BirimId = 9 });

        Assert.Equal([12d, 12d], fis.Satirlar.Select(x => x.Miktar));
    }

    [Fact]
    public void MalCikisHazirlik_SatirMiktarEkle_fills_a_line_kept_in_pieces_only_up_to_its_room_when_boxes_are_scanned()
    {
        BirimleriTanimla();
        var fis = HazirlikFisi(HazirlikSatiri(1, 12, 0), HazirlikSatiri(2, 12, 0));
        var manager = new MalCikisHazirlikFisiManager(_ortam.UnitOfWork(), fis, false, 1);

        // Same split on preparation lines, whose room comes from the wrapped issue line's planned
        // 12.
        manager.SatirMiktarEkle(501, 2, new MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler { SatirTuru = MalCikisFisSatiriTuru.Malzeme, BirimId = 9 });

        Assert.Equal([12d, 12d], fis.Satirlar.Select(x => x.Miktar));
    }

    [Fact]
    public void MalKabul_MalzemeEkle_fills_a_line_kept_in_pieces_only_up_to_its_room_when_boxes_are_scanned()
    {
        BirimleriTanimla();
        MalKabulFisSatiri Satir() => new() { Tur = MalKabulFisSatiriTuru.Malzeme, UrunId = 501, BirimId = 7, Carpan1 = 1, Carpan2 = 1, PlanlamaMiktari = 12 };
        var fis = new MalKabulFisi { ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, Islem = MalKabulFisiIslem.Kontrol, Satirlar = [Satir(), Satir()] };
        var manager = new MalKabulFisiManager(_ortam.UnitOfWork(), fis, false, 1);

        // Goods receipt lines start with no quantity, so each has room for 12.
        manager.MalzemeEkle(501, 2, new MalKabulFisiManagerMalzemeEkleBilgiler { SatirTuru = MalKabulFisSatiriTuru.Malzeme, BirimId = 9 });

        Assert.Equal([12d, 12d], fis.Satirlar.Select(x => x.Miktar));
    }

    [Fact]
    public void SatisIade_MalzemeEkle_fills_a_line_kept_in_pieces_only_up_to_its_room_when_boxes_are_scanned()
    {
        BirimleriTanimla();
        var fis = IadeFisi(IadeSatiri(12, 0), IadeSatiri(12, 0));
        var manager = new SatisIadeFisiManager(_ortam.UnitOfWork(), fis, false, 1);

        // Sales return lines get the same 12 and 12 split.
        manager.MalzemeEkle(501, 2, new SatisIadeFisiManagerMalzemeEkleBilgiler { SatirTuru = SatisIadeFisSatiriTuru.Malzeme, BirimId = 9 });

        Assert.Equal([12d, 12d], fis.Satirlar.Select(x => x.Miktar));
    }

    [Fact]
    public async Task MalCikis_BarkodIleEkleAsync_refuses_a_repeat_check_number_already_on_the_slip_without_adding_quantity()
    {
        var satir = CikisSatiri(0, 2);
        // The line already carries the repeat-check number that the barcode holds.
        satir.Kontroller.Add(new() { KontrolNo = "0001" });
        var manager = new MalCikisFisiManager(SablonluUnitOfWork(), CikisFisi(satir), false, 1);

        // 3 is the template the barcode is read under.
        var hata = await Assert.ThrowsAsync<InvalidOperationException>(() => manager.BarkodIleEkleAsync(Barkod, 1, 3, new MalCikisFisiManagerMalzemeEkleBilgiler { SatirTuru = MalCikisFisSatiriTuru.Malzeme }));

        Assert.Equal("Bu barkod daha önce okutulduğu için işlem yapılamaz", hata.Message);
        // The quantity is still 2, so the refusal came before any change.
        Assert.Equal(2, satir.Miktar);
    }

    [Fact]
    public void MalCikis_BarkodIleMalzemeCikar_refuses_a_repeat_check_number_not_on_the_slip_without_removing_quantity()
    {
        // No checks are recorded, so the barcode's number is not on the slip.
        var satir = CikisSatiri(0, 2);
        var manager = new MalCikisFisiManager(SablonluUnitOfWork(), CikisFisi(satir), false, 1);

        var hata = Assert.Throws<InvalidOperationException>(() => manager.BarkodIleMalzemeCikar(Barkod, 1, 3, new MalCikisFisiManagerMalzemeCikarBilgiler()));

        Assert.Equal("Bu barkod daha önce okutulmadığı için işlem yapılamaz", hata.Message);
        // The quantity is untouched by the refused removal.
        Assert.Equal(2, satir.Miktar);
    }

    [Fact]
    public void MalCikisHazirlik_MalzemeCikar_takes_pieces_off_a_line_kept_in_boxes()
    {
        BirimleriTanimla();
        var satir = HazirlikSatiri(1, 2, 2);
        // The line is kept in boxes of 12: 2 boxes, or 24 pieces.
        satir.MalCikisFisSatiri.BirimId = 9;
        var manager = new MalCikisHazirlikFisiManager(_ortam.UnitOfWork(), HazirlikFisi(satir), false, 1);

        // Removing 6 pieces of unit 7 takes 6 / 12 = 0.5 box.
        manager.MalzemeCikar(501, 6, new MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler { SatirTuru = MalCikisFisSatiriTuru.Malzeme, BirimId = 7 });

        // 2 - 0.5 = 1.5 boxes.
        Assert.Equal(1.5, satir.Miktar);
    }

    [Fact]
    public void MalCikisHazirlik_BarkodIleMiktarEkle_refuses_a_repeat_check_number_already_on_the_slip_without_adding_quantity()
    {
        var satir = HazirlikSatiri(1, 0, 2);
        // Preparation lines hold their own check list.
        satir.Kontroller.Add(new() { KontrolNo = "0001" });
        var manager = new MalCikisHazirlikFisiManager(SablonluUnitOfWork(), HazirlikFisi(satir), false, 1);

        var hata = Assert.Throws<InvalidOperationException>(() => manager.BarkodIleMiktarEkle(Barkod, 1, 3, new MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler { SatirTuru = MalCikisFisSatiriTuru.Malzeme }));

        Assert.Equal("Bu barkod daha önce okutulduğu için işlem yapılamaz", hata.Message);
        Assert.Equal(2, satir.Miktar);
    }

    [Fact]
    public void MalCikisHazirlik_BarkodIleMalzemeCikar_refuses_a_repeat_check_number_not_on_the_slip_without_removing_quantity()
    {
        var satir = HazirlikSatiri(1, 0, 2);
        var manager = new MalCikisHazirlikFisiManager(SablonluUnitOfWork(), HazirlikFisi(satir), false, 1);

        var hata = Assert.Throws<InvalidOperationException>(() => manager.BarkodIleMalzemeCikar(Barkod, 1, 3, new MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler()));

        // Each manager's message is pinned word for word, so the texts differ between these tests.
        Assert.Equal("Bu barkod daha önce okunduğu için işlem yapılamaz", hata.Message);
        Assert.Equal(2, satir.Miktar);
    }

    [Fact]
    public void SatisIade_BarkodIleMalzemeEkle_refuses_a_repeat_check_number_already_on_the_slip_without_adding_quantity()
    {
        var satir = IadeSatiri(0, 2);
        satir.Kontroller.Add(new() { KontrolNo = "0001" });
        var manager = new SatisIadeFisiManager(SablonluUnitOfWork(), IadeFisi(satir), false, 1);

        var hata = Assert.Throws<InvalidOperationException>(() => manager.BarkodIleMalzemeEkle(Barkod, 1, 3, new SatisIadeFisiManagerMalzemeEkleBilgiler { SatirTuru = SatisIadeFisSatiriTuru.Malzeme }));

        Assert.Equal("Bu barkod daha önce okutulduğu için işlem yapılamaz", hata.Message);
        // The scan is refused before the quantity changes.
        Assert.Equal(2, satir.Miktar);
    }

    [Fact]
    public void SatisIade_BarkodIleMalzemeCikar_refuses_a_repeat_check_number_not_on_the_slip_without_removing_quantity()
    {
        var satir = IadeSatiri(0, 2);
        var manager = new SatisIadeFisiManager(SablonluUnitOfWork(), IadeFisi(satir), false, 1);

        var hata = Assert.Throws<InvalidOperationException>(() => manager.BarkodIleMalzemeCikar(Barkod, 1, 3, new SatisIadeFisiManagerMalzemeCikarBilgiler()));

        // The exact text of this manager's refusal is pinned.
        Assert.Equal("Bu barkod daha önce okutuğu için işlem yapılamaz", hata.Message);
        Assert.Equal(2, satir.Miktar);
    }
}
