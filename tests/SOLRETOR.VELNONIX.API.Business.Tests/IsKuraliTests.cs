using SOLRETOR.VELNONIX.API.Core.Entity;

namespace SOLRETOR.VELNONIX.API.Business.Tests;

/// <summary>
/// Rules of 019 that decide before anything reaches SQL Server. The connection strings point at a
/// local server that is never opened.
/// </summary>
public class IsKuraliTests
{
    public IsKuraliTests()
    {
        DatabaseBase.SOLRETORUretim3_CS = "Server=127.0.0.1;Initial Catalog=VELNONIX;User Id=sa;Password=x;Connect Timeout=1";
        DatabaseBase.LOGO_CS = "Server=127.0.0.1;Initial Catalog=LOGO;User Id=sa;Password=x;Connect Timeout=1";
    }

    [Theory]
    [InlineData(0, 5, 1, "urtroyId")]
    [InlineData(3, 0, 1, "malzemeId")]
    [InlineData(3, 5, -1, "kullaniciId")]
    public void ParcaliUretimEkle_GecersizReferansiSqlOncesiReddeder(int urtroyId, int malzemeId, int kullaniciId, string parametre)
    {
        var database = new ParcaliUretimDatabase("VELNONIX_2024");

        var hata = Assert.Throws<ArgumentOutOfRangeException>(() => database.Ekle(ApplicationCore.Models.ParcaliUretimTur.Mamul, ParcaliUretimSevkTuru.Operasyon,
            malzemeId, urtroyId, DateTime.Now, null, 10, 0, null, null, kullaniciId, null, null));
        Assert.Equal(parametre, hata.ParamName);
    }

    [Theory]
    [InlineData(-1)]
    [InlineData(1000)]
    public void LogoCari_TabloAdinaGirmeyecekFirmaNumarasiniReddeder(int firmaNumarasi)
    {
        var database = new LOGOCariDatabase("VELNONIX_2024");

        Assert.Throws<ArgumentOutOfRangeException>(() => database.ToList(firmaNumarasi, null));
    }

    [Fact]
    public void RetSebebi_OperasyonListesiniBosluklariAtarakAyirir()
    {
        Assert.Equal(new[] { 3, 7, 12 }, new OperasyonRetSebep { Operasyonlar = " 3, 7,12" }.OperasyonReferanslariniAl());
        Assert.Empty(new OperasyonRetSebep { Operasyonlar = " " }.OperasyonReferanslariniAl());
    }
}
