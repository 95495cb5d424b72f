/*
 * Builds a three-line packing slip in memory, serialises the report parameters to JSON and checks
 * what KoliPaletRaporuProvider.GenerateReportData produces from them. Provider calls
 * LoadParameters before returning, because the slip reaches the provider only through that JSON.
 * The slip's Koliler list is empty, so box 5 can be found only through the tracking entries.
 */
using System.Text.Json;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.KoliPaletRaporu;

namespace SOLRETOR.SELNOTIA.Infrastructure.Tests;

/// <summary>
/// The box/pallet report as 002 and 017 run it: parameters arrive as JSON carrying the slip, and
/// the provider shapes one report per copy.
/// </summary>
public class KoliPaletRaporuTests
{
    private static readonly Koli Koli5 = new() { Id = 5, Numara = "K0005", CariKod = "C1", CariUnvan = "Cari Bir" };

    // Entries in box 5 carry the box object, as the client sends them; others carry none.
    private static PaketlemeFisSatiri Satir(short siraNo, int malzemeId, int birimId, string birim, params (int? KoliId, double Miktar)[] izlemeler)
    {
        var satir = new PaketlemeFisSatiri { SiraNo = siraNo, MalzemeId = malzemeId, MalzemeKodu = "M" + malzemeId, BirimId = birimId, Birim = birim, Carpan1 = 1, Carpan2 = 1 };
        satir.Izlemeler.AddRange(izlemeler.Select(x => new PaketlemeFisSatiriIzleme { KoliId = x.KoliId, Koli = x.KoliId == 5 ? Koli5 : null, Miktar = x.Miktar }));
        return satir;
    }

    private static KoliPaletRaporuProvider Provider(int koliId, int adet)
    {
        var fis = new PaketlemeFisi
        {
            Id = 40, ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, FisNo = "PK-40", AmbarAdi = "Merkez",
            Koliler = [],
            Satirlar =
            [
                Satir(1, 501, 7, "AD", (6, 2), (5, 4)),
                Satir(2, 501, 7, "AD", (5, 1)),
                Satir(3, 502, 8, "PK", (5, 3)),
            ]
        };
        var provider = new KoliPaletRaporuProvider(new Ortam().UnitOfWork());
        provider.LoadParameters(JsonSerializer.Serialize(new KoliPaletRaporuParametreler
        {
            Modul = KoliPaletRaporuModul.Paketleme, Adet = adet, KoliId = koliId, PaketlemeFisi = fis
        }));
        return provider;
    }

    [Fact]
    public void Box_report_finds_the_box_through_the_entries_and_merges_its_entries_per_material_and_unit()
    {
        // Adet 2 asks for two copies, and they are expected as two separate objects.
        var raporlar = Assert.IsType<List<KoliPaletRaporuRM>>(Provider(5, 2).GenerateReportData());

        Assert.Equal(2, raporlar.Count);
        Assert.NotSame(raporlar[0], raporlar[1]);
        var rapor = raporlar[0];
        Assert.Equal((KoliPaletTuru.Koli, "K0005", "C1", "PK-40"), (rapor.Tur, rapor.Numara, rapor.CariKod, rapor.FisNo));
        Assert.Equal("Merkez", Assert.Single(rapor.Fisler).AmbarAdi);
        Assert.Equal(2, rapor.ToplamMalzemeSayisi);
        var malzeme = rapor.Malzemeler.Single(x => x.MalzemeId == 501);
        // The material keeps one quantity per entry, 4 and then 1, while its unit total merges
        // them to 5.
        Assert.Equal([4d, 1d], malzeme.Miktarlar.Select(x => x.Miktar));
        Assert.Equal(("AD", 5d), (Assert.Single(malzeme.Birimler).BirimKodu, malzeme.Birimler[0].Miktar));
        // The unit totals for the whole report are AD 4+1=5 and PK 3.
        Assert.Equal([("AD", 5d), ("PK", 3d)], rapor.Birimler.Select(x => (x.BirimKodu, x.Miktar)));
    }

    [Fact]
    public void Box_report_refuses_a_box_the_slip_does_not_hold()
    {
        // No entry refers to box 9, so the box lookup fails with this message.
        var hata = Assert.Throws<InvalidOperationException>(() => Provider(9, 1).GenerateReportData());

        Assert.Equal("Koli bulunamadı. Id: 9", hata.Message);
    }
}
