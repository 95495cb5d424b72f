using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Services;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.Managers;

namespace SOLRETOR.VELNONIX.Infrastructure.Tests;

// Unit cost of a consumption line from an ERP cost result (SarfBirimMaliyetDonusumu), as the
// production and recipe managers call it. Rates: USD 30, EUR 35 unless a test says otherwise.
public class SarfMaliyetTests
{
    static double Kur(short firma, DateTime tarih, CURTYPE tur) => tur == CURTYPE.EUR ? 35 : tur == CURTYPE.USD ? 30 : 1;

    static SarfMaliyetSatirDegerleri Hesapla(MaliyetSonuc sonuc, SarfMaliyetTuru tur, MaliyetDovizi maliyetDovizi,
        short paraBirimiTur = 0, Func<short, DateTime, CURTYPE, double> kur = null)
    {
        var ayarlar = new SistemAyarlari { MaliyetDovizi = maliyetDovizi, UretimDovizTuru = DovizTuru.EUR };
        return SarfBirimMaliyetDonusumu.SatirDegerleriniHesapla(sonuc, tur, ayarlar, 1, paraBirimiTur, (short)CURTYPE.USD,
            DateTime.Today, kur ?? Kur, miktar: 2, masrafCarpani: 1);
    }

    [Fact]
    public void AverageCostIsLocalAndLineCurrencyIsDerived()
    {
        // An average cost carries no currency of its own even when the result names one.
        var d = Hesapla(new MaliyetSonuc { Maliyet = 90, DovizTuru = CURTYPE.EUR, DovizKuru = 99 },
            SarfMaliyetTuru.OrtalamaMaliyeti, MaliyetDovizi.GirisMaliyetiDovizi);
        Assert.Equal((90, 3, 30, (short)CURTYPE.USD, 180), (d.BirimMaliyet, d.BirimMaliyetDoviz, d.DovizKuru, d.DovizTuru, d.Maliyet));
    }

    [Theory]
    // Kept in the entry currency: 4 USD stays 4 USD, local 4 x 30.
    [InlineData(MaliyetDovizi.GirisMaliyetiDovizi, 120, 4, 30, CURTYPE.USD)]
    // Kept in local currency: local 120, line in the production currency EUR at 35.
    [InlineData(MaliyetDovizi.UretimDovizi, 120, 120 / 35.0, 35, CURTYPE.EUR)]
    public void ForeignPriceCardFollowsCostCurrencySetting(MaliyetDovizi ayar, double birim, double birimDoviz, double kur, CURTYPE satirDoviz)
    {
        var d = Hesapla(new MaliyetSonuc { Maliyet = 4, DovizTuru = CURTYPE.USD, MaliyetTarihi = DateTime.Today },
            SarfMaliyetTuru.TanimliSatinalmaFiyati, ayar);
        Assert.Equal(birim, d.BirimMaliyet, 6);
        Assert.Equal(birimDoviz, d.BirimMaliyetDoviz, 6);
        Assert.Equal((kur, (short)satirDoviz), (d.DovizKuru, d.DovizTuru));
    }

    [Fact]
    public void LastPurchaseCostIsRevaluedAtLineDateInForeignMode()
    {
        // Local 100 at the cost-date rate 20 is 5 USD, which is 125 at today's rate 25.
        var maliyetTarihi = new DateTime(2024, 1, 10);
        Func<short, DateTime, CURTYPE, double> kur = (f, t, c) => t.Date == maliyetTarihi ? 20 : 25;
        var d = Hesapla(new MaliyetSonuc { Maliyet = 100, DovizTuru = CURTYPE.USD, DovizKuru = 20, MaliyetTarihi = maliyetTarihi },
            SarfMaliyetTuru.SonSatinalmaMaliyeti, MaliyetDovizi.GirisMaliyetiDovizi, paraBirimiTur: 2, kur: kur);
        Assert.Equal((125, 5, 25), (d.BirimMaliyet, d.BirimMaliyetDoviz, d.DovizKuru));
    }
}
