/*
 * Tests MalKabulFisiManager edits on a goods receipt slip held in memory. The helper builds the
 * manager over Ortam's unit of work and runs Hesapla once, so each test starts from computed lines
 * and totals. The tests cover quantity, currency and rate changes, line deletion, unit changes and
 * barcode adds; the ERP lookups are read back from Ortam.ERP.Sorgular. Every refusal is checked to
 * leave the slip unchanged. The default line type test reuses VarsayilanTurler from
 * MalCikisFisiManagerTests.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;

namespace SOLRETOR.SELNOTIA.Infrastructure.Tests;

/// <summary>
/// The edits behind MalKabulFisleri "Goruntule" endpoints: the slip comes from the client, the
/// manager changes it in memory and nothing is saved.
/// </summary>
public class MalKabulFisiManagerTests
{
    /// <summary>
    /// New for each test, so ERP tables set in one test do not reach another.
    /// </summary>
    private readonly Ortam _ortam = new();

    // 10 x 100 with a 10% row discount under it, then 5 x 40; VAT 20% and 10%.
    private static MalKabulFisi Fis() => new()
    {
        ERPVeritabani = "LOGODB",
        FirmaNo = 1,
        DonemNo = 1,
        Islem = MalKabulFisiIslem.Kontrol,
        Satirlar =
        [
            new() { SiraNo = 1, Tur = MalKabulFisSatiriTuru.Malzeme, UrunId = 501, BirimId = 7, Carpan1 = 1, Carpan2 = 1, Miktar = 10, BirimFiyat = 100, KdvOrani = 20 },
            new() { SiraNo = 2, Tur = MalKabulFisSatiriTuru.Indirim, Oran = 10 },
            new() { SiraNo = 3, Tur = MalKabulFisSatiriTuru.Malzeme, UrunId = 502, BirimId = 8, Carpan1 = 1, Carpan2 = 1, Miktar = 5, BirimFiyat = 40, KdvOrani = 10 },
        ]
    };

    private MalKabulFisiManager Manager(MalKabulFisi fis)
    {
        var manager = new MalKabulFisiManager(_ortam.UnitOfWork(), fis, false, 1);
        // Computes lines and totals first, so edits start from a consistent slip.
        manager.Hesapla();
        return manager;
    }

    [Fact]
    public void MiktarDegistir_recomputes_the_line_its_discount_and_the_slip_totals()
    {
        var manager = Manager(Fis());

        manager.MiktarDegistir(0, 20);

        var fis = manager.Get();
        // 20 x 100 = 2000, and the 10% discount under it comes to 200.
        Assert.Equal(2000, fis.Satirlar[0].Tutar);
        Assert.Equal(200, fis.Satirlar[1].Tutar);
        Assert.Equal(1800, fis.Satirlar[0].NetTutar);
        // VAT is 20% of the net 1800.
        Assert.Equal(360, fis.Satirlar[0].KdvTutari);
        // Gross adds both material lines before discount: 2000 + 5 x 40 = 2200.
        Assert.Equal(2200, fis.BrutTutar);
        Assert.Equal(200, fis.ToplamIndirim);
        Assert.Equal(380, fis.ToplamKdv);
        // Net lines plus their VAT: 1800 + 360 + 200 + 20 = 2380.
        Assert.Equal(1800 + 360 + 200 + 20, fis.NetTutar);
    }

    [Fact]
    public void DovizTuruDegistir_clears_the_rate_until_DovizKuruDegistir_sets_it_on_every_line()
    {
        var manager = Manager(Fis());

        manager.DovizTuruDegistir(DovizTuru.USD);
        var fis = manager.Get();
        // Every line, the discount line included, takes USD with rate 0.
        Assert.All(fis.Satirlar, x => Assert.Equal((DovizTuru.USD, 0d), (x.DovizTuru, x.DovizKuru)));
        // With rate 0, the foreign amount stays 0.
        Assert.Equal(0, fis.Satirlar[0].NetTutarDoviz);

        manager.DovizKuruDegistir(20);
        Assert.Equal(20, fis.DovizKuru);
        Assert.Equal(900d / 20, fis.Satirlar[0].NetTutarDoviz);
        Assert.Equal(200d / 20, fis.Satirlar[2].NetTutarDoviz);
    }

    [Fact]
    public void SatirSil_removes_a_material_line_with_its_discount_and_renumbers()
    {
        var manager = Manager(Fis());

        manager.SatirSil(0);
        manager.FisToplamlariniHesapla();

        var satir = Assert.Single(manager.Get().Satirlar);
        Assert.Equal((502, (short)1), (satir.UrunId, satir.SiraNo));
        // Only 5 x 40 remains.
        Assert.Equal(200, manager.Get().BrutTutar);
    }

    [Theory]
    [InlineData(3, "Satır bulunamadı. İndeks: 3")]
    [InlineData(1, "Sadece satır türü 'Malzeme' veya 'Promosyon' olan satırlar silinebilir. İndeks: 1")]
    public void SatirSil_refuses_a_missing_or_non_stock_line(int indeks, string mesaj)
    {
        var manager = Manager(Fis());

        // 3 is past the last index; 1 is the discount line.
        var hata = Assert.Throws<InvalidOperationException>(() => manager.SatirSil(indeks));

        Assert.Equal(mesaj, hata.Message);
        // No line was removed.
        Assert.Equal(3, manager.Get().Satirlar.Count);
    }

    [Fact]
    public void BirimDegistir_asks_the_ERP_for_the_unit_and_refuses_one_it_does_not_hold()
    {
        var manager = Manager(Fis());

        // No unit 77 exists in the ERP tables.
        var hata = Assert.Throws<InvalidOperationException>(() => manager.BirimDegistir(0, 77));

        Assert.Equal("Birim bulunamadı. Id: 77", hata.Message);
        // The ERP was asked: a recorded query names the unit table and id 77.
        Assert.Contains(_ortam.ERP.Sorgular, x => x.Contains("LG_001_UNITSETL") && x.Contains("77"));
        // The unit stays 7.
        Assert.Equal(7, manager.Get().Satirlar[0].BirimId);
    }

    [Fact]
    public void BarkodIleMalzemeEkle_adds_the_scanned_quantity_to_the_line_of_the_barcodes_item()
    {
        // The barcode belongs to item 502 in unit 8, matching the third line.
        _ortam.ERP.Tablolar[typeof(LG_FFF_UNITBARCODE)] = new List<LG_FFF_UNITBARCODE>
        {
            new() { ITEMREF = 502, UNITLINEREF = 8, BARCODE = "8690000000017" }
        };
        var manager = Manager(Fis());

        var satir = manager.BarkodIleMalzemeEkle("8690000000017", 3, null, new MalKabulFisiManagerMalzemeEkleBilgiler());

        // The same object is returned, so the scan added to the existing line instead of making a
        // new one.
        Assert.Same(manager.Get().Satirlar[2], satir);
        // 5 + 3 = 8, and 8 x 40 = 320.
        Assert.Equal(8, satir.Miktar);
        Assert.Equal(320, satir.Tutar);
        Assert.Contains(_ortam.ERP.Sorgular, x => x.Contains("LG_001_UNITBARCODE") && x.Contains("8690000000017"));
    }

    [Theory]
    [InlineData("  ", "Barkod gereklidir")]
    [InlineData("8690000000024", "'8690000000024' ile malzeme bulunamadı")]
    public void BarkodIleMalzemeEkle_refuses_a_blank_or_unknown_barcode(string barkod, string mesaj)
    {
        var manager = Manager(Fis());

        // A barcode of spaces only counts as blank.
        var hata = Assert.Throws<InvalidOperationException>(() => manager.BarkodIleMalzemeEkle(barkod, 1, null, new MalKabulFisiManagerMalzemeEkleBilgiler()));

        Assert.Equal(mesaj, hata.Message);
        // No line was added.
        Assert.Equal(3, manager.Get().Satirlar.Count);
    }

    [Fact]
    public void DovizKuruRaporlamaDegistir_keeps_local_currency_lines_on_the_transaction_rate()
    {
        var fis = Fis();
        fis.DovizTuruSatirlar = DovizTuruSatirlar.YerelParaBirimi;
        fis.Satirlar.ForEach(x => { x.DovizKuru = 20; x.BirimFiyatDoviz = x.BirimFiyat / 20; });
        var manager = Manager(fis);

        manager.DovizKuruRaporlamaDegistir(40);

        // Rate 40 would give 2.5 and 25; 5 and 10 x 5 = 50 show that the line rate holds.
        Assert.Equal((5d, 50d), (fis.Satirlar[0].BirimFiyatDoviz, fis.Satirlar[0].TutarDoviz));
    }

    // Item 501 defaults to promotion lines and item 502 to material lines.
    [Fact]
    public void MalzemeEkle_and_MalzemeCikar_give_each_material_its_own_default_line_type()
    {
        var promosyon = new MalKabulFisSatiri { Tur = MalKabulFisSatiriTuru.Promosyon, UrunId = 501, BirimId = 7, Carpan1 = 1, Carpan2 = 1, PlanlamaMiktari = 5 };
        var malzeme = new MalKabulFisSatiri { Tur = MalKabulFisSatiriTuru.Malzeme, UrunId = 502, BirimId = 8, Carpan1 = 1, Carpan2 = 1, PlanlamaMiktari = 5 };
        var fis = new MalKabulFisi { ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, Islem = MalKabulFisiIslem.Kontrol, Satirlar = [promosyon, malzeme] };
        // VarsayilanTurler answers 501 as Promosyon and 502 as Malzeme; ERP data still comes from
        // Ortam.
        var manager = new MalKabulFisiManager(new SELNOTIAUnitOfWork(new SELNOTIADbContext(new DbContextOptionsBuilder<SELNOTIADbContext>()
            .UseSqlServer("Server=127.0.0.1;Database=SELNOTIA;TrustServerCertificate=True").AddInterceptors(new MalCikisFisiManagerTests.VarsayilanTurler()).Options), _ortam.ERP, null, NullLoggerFactory.Instance), fis, false, 1);

        // Each line goes from 0 to 2.
        manager.MalzemeEkle([501, 502], 2, new MalKabulFisiManagerMalzemeEkleBilgiler());
        Assert.Equal((2d, 2d), (promosyon.Miktar, malzeme.Miktar));

        manager.MalzemeCikar([501, 502], 1, new MalKabulFisiManagerMalzemeCikarBilgiler());
        // 2 - 1 leaves 1 on each.
        Assert.Equal((1d, 1d), (promosyon.Miktar, malzeme.Miktar));
    }
}
