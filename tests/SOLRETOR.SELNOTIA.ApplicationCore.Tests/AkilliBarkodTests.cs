/*
 * Drives AkilliBarkodOkuyucu.Oku against templates built in memory and checks the overall Basarili
 * flag, the Hata message and the value read for each field. Oku wraps the given fields into a new
 * BarkodSablonu and hands it to a fresh reader, so no test shares state with another. A field that
 * cannot be cut out of the barcode clears Basarili. A value that fails conversion leaves Basarili
 * set and writes its message to that field's entry in Degerler instead.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Text.Barcode;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Tests;

/// <summary>
/// Smart barcode reading as MalzemeService and the template test endpoint use it: a failed field
/// makes the read fall back to plain search, a bad value in a matched field is reported later.
/// </summary>
public class AkilliBarkodTests
{
    /// <summary>
    /// Start positions count from 1: in the first test, start 1 with length 6 cuts "ABC123" from
    /// the front of the barcode.
    /// </summary>
    private static BarkodSablonAlani Indeks(BarkodSablonAlaniVeriTuru veriTuru, int baslangic, int uzunluk) =>
        new() { Tur = BarkodSablonAlanTuru.Indeks, VeriTuru = veriTuru, BaslangicIndeksi = baslangic, Uzunluk = uzunluk };

    private static BarkodSablonAlani OnceSonra(BarkodSablonAlaniVeriTuru veriTuru, string once, string sonra, string format = "") =>
        new() { Tur = BarkodSablonAlanTuru.OnceSonra, VeriTuru = veriTuru, Once = once, Sonra = sonra, Format = format };

    /// <summary>
    /// Fields keep the order in which they are passed, and the Degerler[i] lookups in the tests
    /// rely on that order.
    /// </summary>
    private static AkilliBarkodOkuSonuc Oku(string barkod, params BarkodSablonAlani[] alanlar) =>
        new AkilliBarkodOkuyucu().Oku(barkod, new BarkodSablonu { Alanlar = alanlar.ToList() });

    [Fact]
    public void Oku_IndeksVeOnceSonraAlanlariniAyirir()
    {
        var sonuc = Oku("ABC123|LOT-7|Q:12.5;",
            Indeks(BarkodSablonAlaniVeriTuru.MalzemeKodu, 1, 6),
            OnceSonra(BarkodSablonAlaniVeriTuru.MalzemeSeriLot, "|", "|"),
            OnceSonra(BarkodSablonAlaniVeriTuru.Miktar, "Q:", ";"));

        Assert.True(sonuc.Basarili);
        Assert.Equal("ABC123", sonuc.DegerBul(BarkodSablonAlaniVeriTuru.MalzemeKodu));
        Assert.Equal("LOT-7", sonuc.DegerBul(BarkodSablonAlaniVeriTuru.MalzemeSeriLot));
        // The 'L' of LOT-7 has seven characters before it, so its start position counted from 1 is
        // 8.
        Assert.Equal(8, sonuc.Degerler[1].BaslangicIndeksi);
        Assert.Equal(12.5, AkilliBarkodOkuyucu.ParseNumber(sonuc.DegerBul(BarkodSablonAlaniVeriTuru.Miktar)));
        // A type that the template does not contain is reported as absent, and DegerBul gives an
        // empty string for it instead of failing.
        Assert.False(sonuc.AlanVarMi(BarkodSablonAlaniVeriTuru.SiparisNo));
        Assert.Equal(string.Empty, sonuc.DegerBul(BarkodSablonAlaniVeriTuru.SiparisNo));
    }

    [Theory]
    [InlineData("ABC123", 2, 6)]
    public void Oku_IndeksBarkodtanTasarsaAlanBasarisiz(string barkod, int baslangic, int uzunluk)
    {
        // Start 2 with length 6 needs positions 2 to 7, which is one position past the six
        // characters of "ABC123".
        var sonuc = Oku(barkod, Indeks(BarkodSablonAlaniVeriTuru.MalzemeKodu, baslangic, uzunluk));

        Assert.False(sonuc.Basarili);
        Assert.StartsWith("Barkod indeks tanımı için yeterli uzunlukta değil", sonuc.Hata);
    }

    [Theory]
    [InlineData("X123", "bulunamadı")]
    [InlineData("<a>\n<b>", "birden fazla")]
    public void Oku_OnceSonraTekEslesmeIster(string barkod, string hata)
    {
        // The delimiters must enclose exactly one value: "X123" has none, and "<a>\n<b>" has two.
        var sonuc = Oku(barkod, OnceSonra(BarkodSablonAlaniVeriTuru.MalzemeKodu, "<", ">"));

        Assert.False(sonuc.Basarili);
        Assert.Contains(hata, sonuc.Hata);
    }

    [Theory]
    [InlineData("2712345678901", true)]
    [InlineData("3012345678901", false)]
    [InlineData("271234567890", false)]
    public void Oku_BirimliBarkod27_29IleBaslayan13Hane(string barkod, bool basarili)
    {
        // Because the field takes the whole barcode, only the value rule decides: 13 digits
        // starting with 27 pass, while a 30 prefix or only 12 digits fail.
        var sonuc = Oku(barkod, Indeks(BarkodSablonAlaniVeriTuru.MalzemeBirimliBarkod, 1, barkod.Length));

        Assert.Equal(basarili, sonuc.Basarili);
    }

    [Theory]
    [InlineData(BarkodSablonAlaniVeriTuru.Miktar, "Q:12,5;", "", "sayıya dönüştürülemedi")]
    [InlineData(BarkodSablonAlaniVeriTuru.OnceTarihKontrol, "Q:241399;", "yyMMdd", "(Önce) Tarih kontrolü")]
    public void Oku_DonusmeyenDegerAlanaHataYazarAmaOkumaEslesmisSayilir(BarkodSablonAlaniVeriTuru veriTuru, string barkod, string format, string hata)
    {
        // Both delimiters are found, so the field itself matches. "12,5" fails because of its
        // comma, and 241399 read as yyMMdd gives month 13.
        var sonuc = Oku(barkod, OnceSonra(veriTuru, "Q:", ";", format));

        // The read still matches the template, so the caller does not fall back to plain search
        // and reports the bad value itself.
        Assert.True(sonuc.Basarili);
        Assert.Contains(hata, sonuc.Degerler[0].Hata);
    }

    [Theory]
    [InlineData(" 0.25 ", 0.25)]
    [InlineData("1,5", null)]
    [InlineData("-1", null)]
    public void ParseNumber_NoktaOndalikAyiraciIsaretsiz(string metin, double? beklenen)
    {
        // Spaces around the number are accepted, but a comma as decimal separator or a leading
        // minus sign gives null.
        Assert.Equal(beklenen, AkilliBarkodOkuyucu.ParseNumber(metin));
    }
}
