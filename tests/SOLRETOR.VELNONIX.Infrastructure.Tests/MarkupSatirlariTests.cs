/*
 * Both tests run the same four lines (two materials, one unit-cost markup, one total-cost markup)
 * through the recipe manager and the production manager. They then check the markup lines and the
 * grand total.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.Managers;

namespace SOLRETOR.VELNONIX.Infrastructure.Tests;

// Markup expense lines of a recipe and of a production (ReceteKayitManager, UretimKayitManager).
// Materials: 4 x 100 and 3 x 200, so unit costs sum to 300 and line costs to 1000. Both markup
// lines are at 10 % with quantity 3: the unit-cost markup is 30 per unit of its quantity, the
// total-cost markup is 10 % of 1000 once.
public class MarkupSatirlariTests
{
    [Fact]
    public void RecipeMarkupLines()
    {
        ReceteSarfDTO Satir(SarfTuru tur, string kod, double miktar, double birim, MarkupTuru markup) => new ReceteSarfDTO
        { Tur = tur, SarfKodu = kod, Miktar = miktar, BirimMaliyet = birim, DovizTuru = 0, MarkUp = markup, MarkUpOrani = 10 };
        var recete = new ReceteDTO { ParaBirimiTur = 0 };
        recete.SarflarDTO.AddRange(new[]
        {
            Satir(SarfTuru.Malzeme, "M1", 4, 100, MarkupTuru.Yok), Satir(SarfTuru.Malzeme, "M2", 3, 200, MarkupTuru.Yok),
            Satir(SarfTuru.Masraf, "BIRIM", 3, 0, MarkupTuru.BirimMaliyet), Satir(SarfTuru.Masraf, "TOPLAM", 3, 0, MarkupTuru.ToplamMaliyet),
        });

        // SatirlariHesapla recomputes every line in place, the markup lines among them.
        new ReceteKayitManager(AltUretimKirilimServiceTests.Velnonix(), recete, 1, 1, 1).SatirlariHesapla();

        // Unit-cost markup: 10 % of 300 = 30 per unit, times 3 = 90. Total-cost markup: its
        // quantity becomes 1 and its unit cost 10 % of 1000 = 100.
        Assert.Equal(new[] { (3d, 30d, 90d), (1d, 100d, 100d) },
            recete.SarflarDTO.Skip(2).Select(x => (x.Miktar, x.BirimMaliyet, x.Maliyet)));
        // 1000 from the materials + 90 + 100 = 1190, compared to six decimal places.
        Assert.Equal(1190, recete.MaliyetGenelToplam, 6);
    }

    [Fact]
    public void ProductionMarkupLines()
    {
        UretimSarfDTO Satir(SarfTuru tur, string kod, double miktar, double birim, MarkupTuru markup) => new UretimSarfDTO
        { Tur = tur, SarfKodu = kod, Miktar = miktar, BirimMaliyet = birim, MasrafCarpani = 1, MarkUp = markup, MarkUpOrani = 10 };
        var uretim = new UretimDTO { ParaBirimiTur = 0 };
        uretim.Sarflar.AddRange(new[]
        {
            Satir(SarfTuru.Malzeme, "M1", 4, 100, MarkupTuru.Yok), Satir(SarfTuru.Malzeme, "M2", 3, 200, MarkupTuru.Yok),
            Satir(SarfTuru.Masraf, "BIRIM", 3, 0, MarkupTuru.BirimMaliyet), Satir(SarfTuru.Masraf, "TOPLAM", 3, 0, MarkupTuru.ToplamMaliyet),
        });

        new UretimKayitManager(AltUretimKirilimServiceTests.Velnonix(), uretim, 1, 1, 1).SatirlariHesapla();

        // The production DTO's cost fields are nullable doubles, hence the casts in the expected
        // values.
        Assert.Equal(new[] { (3d, (double?)30, (double?)90), (1d, 100, 100) },
            uretim.Sarflar.Skip(2).Select(x => (x.Miktar, x.BirimMaliyet, x.Maliyet)));
        Assert.Equal(1190, uretim.MaliyetGenelToplam.GetValueOrDefault(), 6);
    }
}
