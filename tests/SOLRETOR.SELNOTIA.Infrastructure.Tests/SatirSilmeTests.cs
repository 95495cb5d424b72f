/*
 * Checks that deleting a promotion line on purchase return and sales return slips removes only
 * that line. In each test a slip holds a material line for item 501 and a promotion line for item
 * 502.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;

namespace SOLRETOR.SELNOTIA.Infrastructure.Tests;

/// <summary>
/// Deleting a promotion line, which the stock-line check accepts, on the purchase return and sales
/// return slips.
/// </summary>
public class SatirSilmeTests
{
    private readonly Ortam _ortam = new();

    [Fact]
    public void SatinAlmaIade_SatirSil_removes_a_promotion_line_and_leaves_the_material_line()
    {
        var fis = new SatinAlmaIadeFisi
        {
            ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1,
            Satirlar = [new() { SiraNo = 1, Tur = SatinAlmaIadeFisSatiriTuru.Malzeme, UrunId = 501 }, new() { SiraNo = 2, Tur = SatinAlmaIadeFisSatiriTuru.Promosyon, UrunId = 502 }],
        };
        var manager = new SatinAlmaIadeFisiManager(_ortam.UnitOfWork(), fis, false, 1);

        // The assertion shows which line this call removes.
        manager.SatirSil(1);

        // Exactly one line remains and it is item 501, so the promotion line for item 502 was
        // removed and the material line kept.
        Assert.Equal(501, Assert.Single(manager.Get().Satirlar).UrunId);
    }

    [Fact]
    public void SatisIade_SatirSil_removes_a_promotion_line_and_leaves_the_material_line()
    {
        // Same pair of lines on a sales return slip: a material line and a promotion line.
        var fis = new SatisIadeFisi
        {
            ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1,
            Satirlar = [new() { SiraNo = 1, Tur = SatisIadeFisSatiriTuru.Malzeme, UrunId = 501 }, new() { SiraNo = 2, Tur = SatisIadeFisSatiriTuru.Promosyon, UrunId = 502 }],
        };
        var manager = new SatisIadeFisiManager(_ortam.UnitOfWork(), fis, false, 1);

        manager.SatirSil(1);

        // The sales return manager must also leave only the material line.
        Assert.Equal(501, Assert.Single(manager.Get().Satirlar).UrunId);
    }
}
