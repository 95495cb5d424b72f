/*
 * Checks that a user whose role is not Yonetici gets BadRequest from KullanicilarController when
 * saving anyone's parameters, his own included, or when changing another user's layout. In each
 * case no SQL reaches the fake server. Each call builds a fresh controller over the same _sunucu,
 * whose Sorgular records every command text.
 */
using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.SELNOTIA.API.Controllers;
using SOLRETOR.SELNOTIA.API.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Tests;

/// <summary>User parameter and layout updates sent by a signed-in user whose role is not Yonetici.</summary>
public class KullanicilarTests
{
    /// <summary>
    /// xUnit makes a new class instance for each test, so Sorgular starts empty in every case.
    /// </summary>
    private readonly SahteSelnotiaSunucusu _sunucu = new([]);

    private KullanicilarController Controller()
    {
        // Both users have role 20, which is not marked Yonetici. The caller is user 4, as set by
        // the NameIdentifier claim.
        SELNOTIACacheManager.Kullanicilar = [new Kullanici { Id = 4, RolId = 20, ERPVeritabani = "LOGODB" }, new Kullanici { Id = 5, RolId = 20, ERPVeritabani = "LOGODB" }];
        SELNOTIACacheManager.Roller = [new Rol { Id = 20 }];
        var kullanici = new ClaimsIdentity([new(ClaimTypes.NameIdentifier, "4"), new("firm", "1"), new("period", "2")], "Bearer");
        return new KullanicilarController(new SELNOTIAUnitOfWork(_sunucu.Baglam(), new SahteErp(), null, NullLoggerFactory.Instance), null!, NullLogger<KullanicilarController>.Instance)
        {
            ControllerContext = new() { HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(kullanici) } }
        };
    }

    /// <summary>
    /// Id 5 is another user and 4 is the caller himself. Both must be refused.
    /// </summary>
    [Theory]
    [InlineData(5)]
    [InlineData(4)]
    public async Task Yonetici_olmayan_kullanici_parametrelerini_kaydedemez(int id)
    {
        var sonuc = await Controller().KullaniciParametreleriniKaydet(id, [new KullaniciParametre { Parametre = "Ambarlar", Deger = "[]" }]);

        Assert.IsType<BadRequestObjectResult>(sonuc);
        Assert.Empty(_sunucu.Sorgular);
    }

    [Fact]
    public async Task Yonetici_olmayan_kullanici_baskasinin_duzenini_degistiremez()
    {
        var sonuc = await Controller().KullaniciDuzenGuncelle(5, new KullaniciDuzen { Tur = "MalKabul", Deger = "{}" });

        Assert.IsType<BadRequestObjectResult>(sonuc);
        Assert.Empty(_sunucu.Sorgular);
    }
}
