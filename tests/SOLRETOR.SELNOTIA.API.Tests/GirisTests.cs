/*
 * Tests web login through SistemController.GirisYap against an in-memory SELNOTIA user store and a
 * fake ERP that holds firms 1 and 3 with periods 2 and 4. The GirisYap helper sets the static JWT
 * secret and cache lists before it builds the unit of work and controller, so each test reseeds
 * that shared static state. Rejected logins surface as InvalidOperationException with a Turkish
 * message. The last test checks token bookkeeping when tokens are created in parallel.
 */
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.API.Auth;
using SOLRETOR.SELNOTIA.API.Controllers;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.API.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Tests;

/// <summary>
/// Web login (POST api/Sistem/GirisYap), which the API serves only after its licence check passed:
/// the user from the SELNOTIA database, the firm and period from Logo.
/// </summary>
public class GirisTests
{
    private static readonly Kullanici Depocu = new() { Id = 4, KullaniciAdi = "DEPO", Parola = "Parola1", Tur = KullaniciTuru.Web, RolId = 1, ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 2 };

    /// <summary>
    /// A firm or period of zero means the request chose none, so the user's own FirmaNo and DonemNo
    /// apply.
    /// </summary>
    private static GirisYapSonuc GirisYap(Kullanici kullanici, string parola, short firmaNo = 0, short donemNo = 0)
    {
        // The secret, cached users and roles are static and shared across tests, so every call
        // sets them again before the controller reads them.
        JwtAuthHelper.SECRET_KEY = new string('g', 48);
        SELNOTIACacheManager.Kullanicilar = [kullanici];
        SELNOTIACacheManager.Roller = [new Rol { Id = 1, Ad = "Depo" }];
        // Firm 5 is in neither list, and the rules test relies on that to reach the lookup
        // failure.
        var erp = new SahteErp(
            new L_CAPIFIRM { NR = 1, NAME = "Merkez" }, new L_CAPIFIRM { NR = 3, NAME = "Şube" },
            new L_CAPIPERIOD { FIRMNR = 1, NR = 2 }, new L_CAPIPERIOD { FIRMNR = 3, NR = 4 });
        var selnotia = new SELNOTIAUnitOfWork(new SahteSelnotiaSunucusu([kullanici]).Baglam(), erp, null, NullLoggerFactory.Instance);
        var sistem = new SistemController(selnotia, null, NullLogger<SistemController>.Instance);

        return sistem.GirisYap(new GirisYapIstek { KullaniciAdi = "DEPO", Parola = parola, FirmaNo = firmaNo, DonemNo = donemNo }, new Configs()).Value;
    }

    [Theory]
    [InlineData(0, 0, 1, 2)]   // the user's own firm and period
    [InlineData(3, 4, 3, 4)]   // the request's choice wins
    public void Giris_token_ve_firma_donem_verir(short firmaNo, short donemNo, short beklenenFirma, short beklenenDonem)
    {
        var sonuc = GirisYap(Depocu, "Parola1", firmaNo, donemNo);

        Assert.Equal((beklenenFirma, beklenenDonem), (sonuc.FirmaNo, sonuc.DonemNo));
        Assert.Equal("LOGODB", sonuc.ERPVeritabani);
        Assert.False(string.IsNullOrEmpty(sonuc.Token));
        Assert.False(sonuc.IntegrationVELNONIX);
    }

    /// <summary>
    /// The last row keeps the right type and password, so only the request for firm 5 with period 0
    /// can fail.
    /// </summary>
    [Theory]
    [InlineData(KullaniciTuru.Mobil, "Parola1", 0, "Kullanıcı türü uygun değil")]
    [InlineData(KullaniciTuru.WebMobil, "parola1", 0, "Kullanıcı bilgileri hatalı")]   // plain, case-sensitive compare
    [InlineData(KullaniciTuru.Web, "Parola1", 5, "Firma/Dönem bulunamadı")]
    public void Giris_kurallari(KullaniciTuru tur, string parola, short firmaNo, string hata)
    {
        var kullanici = new Kullanici { Id = 4, KullaniciAdi = "DEPO", Parola = "Parola1", Tur = tur, RolId = 1, ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 2 };

        Assert.Equal(hata, Assert.Throws<InvalidOperationException>(() => GirisYap(kullanici, parola, firmaNo)).Message);
    }

    [Fact]
    public void Firmasi_olmayan_kullanici_firma_secmeden_giremez()
    {
        // The user has no FirmaNo or DonemNo, and the helper sends zeros, so the login has nothing
        // to fall back on.
        var kullanici = new Kullanici { Id = 4, KullaniciAdi = "DEPO", Parola = "Parola1", Tur = KullaniciTuru.Web, RolId = 1, ERPVeritabani = "LOGODB" };

        Assert.Equal("Firma seçimi gereklidir", Assert.Throws<InvalidOperationException>(() => GirisYap(kullanici, "Parola1")).Message);
    }

    [Fact]
    public void Ayni_anda_giren_kullanicilarin_her_birinin_son_tokeni_gecerli_kalir()
    {
        JwtAuthHelper.SECRET_KEY = new string('g', 48);
        // Range(1000, 2000) yields 2000 ids, from 1000 through 2999, all with role 1.
        SELNOTIACacheManager.Kullanicilar = [.. Enumerable.Range(1000, 2000).Select(id => new Kullanici { Id = id, RolId = 1 })];
        SELNOTIACacheManager.Roller = [new Rol { Id = 1, Ad = "Depo" }];

        // Tokens are created concurrently, so writes to the shared JwtCache.UserLastTokenGuids
        // race, and every user id must still end up as a key.
        Parallel.ForEach(SELNOTIACacheManager.Kullanicilar, k => JwtAuthHelper.CreateToken(k, 1, 2, false, "1"));

        Assert.All(SELNOTIACacheManager.Kullanicilar, k => Assert.True(JwtCache.UserLastTokenGuids.ContainsKey(k.Id)));
    }
}
