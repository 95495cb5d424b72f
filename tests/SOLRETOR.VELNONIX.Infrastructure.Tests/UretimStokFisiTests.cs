/*
 * Builds Logo stock slips from one shared production: a material consumption of 20 with 2 scrap at
 * unit cost 50, plus an expense line of 200. UretimStokFisiSarfFisi and UretimStokFisiFireFisi
 * each receive empty account and variant lists, the lot rows and the expense-handling setting. The
 * tests then check the slip header, its single stock line, prices, lots and period.
 */
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.Converters;

namespace SOLRETOR.VELNONIX.Infrastructure.Tests;

// The Logo stock slips VELNONIX builds for a production's consumption and scrap (the ERP posting job).
public class UretimStokFisiTests
{
    // Material 1000 in total, expense 200: overhead ratio 0.2.
    static Uretim Uretim() => new Uretim
    {
        Id = 9, UretimNo = "U1", SarfFireAmbari = "3", Fabrika = "0", Isyeri = "0",
        BitisTarihi = new DateTime(2024, 5, 6),
        Sarflar = new List<UretimSarf>
        {
            new UretimSarf { Id = 1, Tur = SarfTuru.Malzeme, SarfERPId = 11, Ambar = "3", Miktar = 20, FireMiktari = 2, BirimMaliyet = 50, Maliyet = 1000, Carpan1 = 1, Carpan2 = 1 },
            new UretimSarf { Id = 2, Tur = SarfTuru.Masraf, SarfERPId = 12, Ambar = "0", Miktar = 1, BirimMaliyet = 200, Maliyet = 200 },
        }
    };

    /// <summary>
    /// SatirlaraDagitilsin spreads the 200 expense over 1000 of material, a ratio of 0.2, so the
    /// price becomes 50 × 1.2 = 60; MuhasebeMahsupFisineIslensin leaves the unit cost of 50 on the
    /// line.
    /// </summary>
    [Theory]
    [InlineData(MasrafIslemeSekli.SatirlaraDagitilsin, 60)]
    [InlineData(MasrafIslemeSekli.MuhasebeMahsupFisineIslensin, 50)]
    public void ConsumptionSlipTakesNetQuantityAndOverheadByExpenseSetting(MasrafIslemeSekli sekil, double fiyat)
    {
        var sonuc = new UretimStokFisiSarfFisi().FisOlustur(Uretim(), new UretimStokFisiSarfFisiOlusturParametreler
        {
            MalzemeMuhasebeHesaplari = new(), Varyantlar = new(), SeriLotlar = new(),
            SistemAyarlari = new SistemAyarlari { MasrafIslemeSekli = sekil }
        });

        var fis = sonuc.Fis;
        // A consumption slip is an output dated at the production's BitisTarihi.
        Assert.Equal((STFICHE_TRCODE.SarfFisi, IOCODE.Cikis, new DateTime(2024, 5, 6)), (fis.TRCODE, fis.IOCODE, fis.DATE_));
        var satir = Assert.Single(fis.STLINES); // the expense line gives no stock line
        // The amount is the net quantity: 20 consumed minus 2 scrap gives 18.
        Assert.Equal((11, 18d, IOCODE.Cikis), (satir.STOCKREF, satir.AMOUNT, satir.IOCODE));
        Assert.Equal(fiyat, satir.PRICE, 6);
        // The net total is amount times price: 18 × 60 = 1080 or 18 × 50 = 900.
        Assert.Equal(18 * fiyat, fis.NETTOTAL, 6);
    }

    [Fact]
    public void ScrapSlipIsAnOutputCarryingTheScrapLots()
    {
        // Both lots belong to consumption 1; only the Fire one may reach the scrap line.
        var sarfLotu = new UretimSeriLot { KayitTuru = UretimSeriLotKayitTuru.Sarf, UretimSarfId = 1, SeriLotId = 100, Miktar = 18, SeriLotTuru = SeriNoLotTuru.LotNumarasi };
        var fireLotu = new UretimSeriLot { KayitTuru = UretimSeriLotKayitTuru.Fire, UretimSarfId = 1, SeriLotId = 200, Miktar = 2, SeriLotTuru = SeriNoLotTuru.LotNumarasi };

        var sonuc = new UretimStokFisiFireFisi().FisOlustur(Uretim(), new UretimStokFisiFireFisiOlusturParametreler
        {
            MalzemeMuhasebeHesaplari = new(), Varyantlar = new(), SeriLotlar = new() { sarfLotu, fireLotu },
            SistemAyarlari = new SistemAyarlari { MasrafIslemeSekli = MasrafIslemeSekli.MasraflarIslenmesin }
        });

        Assert.Equal((STFICHE_TRCODE.FireFisi, IOCODE.Cikis), (sonuc.Fis.TRCODE, sonuc.Fis.IOCODE));
        var satir = Assert.Single(sonuc.Fis.STLINES);
        // The scrap line takes the scrap quantity of 2 at the material's unit cost of 50.
        Assert.Equal((2d, 50d), (satir.AMOUNT, satir.PRICE));
        var lot = Assert.Single(satir.SLTRANS);
        // SLREF comes from the scrap lot's SeriLotId 200, not from the consumption lot's 100.
        Assert.Equal((200, 2d, SERILOTN_SLTYPE.LotNumarasi), (lot.SLREF, lot.AMOUNT, lot.SLTYPE));
    }

    // The slip is dated 2024-05-06 (production end), so its lines belong to May 2024 whenever it
    // is posted.
    [Fact]
    public void ConsumptionLinesCarryTheSlipDatesPeriod()
    {
        var sonuc = new UretimStokFisiSarfFisi().FisOlustur(Uretim(), new UretimStokFisiSarfFisiOlusturParametreler
        {
            MalzemeMuhasebeHesaplari = new(), Varyantlar = new(), SeriLotlar = new(),
            SistemAyarlari = new SistemAyarlari { MasrafIslemeSekli = MasrafIslemeSekli.MasraflarIslenmesin }
        });

        var satir = Assert.Single(sonuc.Fis.STLINES);
        Assert.Equal(((short)2024, (short)5), (satir.YEAR_, satir.MONTH_));
    }

    [Fact]
    public void ScrapLinesCarryTheSlipDatesPeriod()
    {
        // Only a scrap lot is given, so the scrap line has exactly one lot to carry.
        var fireLotu = new UretimSeriLot { KayitTuru = UretimSeriLotKayitTuru.Fire, UretimSarfId = 1, SeriLotId = 200, Miktar = 2, SeriLotTuru = SeriNoLotTuru.LotNumarasi };

        var sonuc = new UretimStokFisiFireFisi().FisOlustur(Uretim(), new UretimStokFisiFireFisiOlusturParametreler
        {
            MalzemeMuhasebeHesaplari = new(), Varyantlar = new(), SeriLotlar = new() { fireLotu },
            SistemAyarlari = new SistemAyarlari { MasrafIslemeSekli = MasrafIslemeSekli.MasraflarIslenmesin }
        });

        var satir = Assert.Single(sonuc.Fis.STLINES);
        // Year and month are shorts, 2024 and 5, taken from BitisTarihi just as on the consumption
        // line.
        Assert.Equal(((short)2024, (short)5), (satir.YEAR_, satir.MONTH_));
    }
}
