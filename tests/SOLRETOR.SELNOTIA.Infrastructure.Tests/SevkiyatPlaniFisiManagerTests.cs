/*
 * Checks that deleting a line from a shipment-plan sub-group recomputes that group's totals from
 * the lines that remain.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;

namespace SOLRETOR.SELNOTIA.Infrastructure.Tests;

public class SevkiyatPlaniFisiManagerTests
{
    private readonly Ortam _ortam = new();

    [Fact]
    public void SatirSil_recomputes_the_totals_of_the_sub_group_it_leaves()
    {
        var altGrup = new SevkiyatPlaniFisiAltGrup
        {
            BrutTutar = 300,
            Satirlar =
            [
                new() { SiraNo = 1, Tur = SevkiyatPlaniFisSatiriTuru.Malzeme, Tutar = 100, NetTutar = 100 },
                new() { SiraNo = 2, Tur = SevkiyatPlaniFisSatiriTuru.Malzeme, Tutar = 200, NetTutar = 200 },
            ]
        };
        var fis = new SevkiyatPlaniFisi { ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, AltGruplar = [altGrup] };
        var manager = new SevkiyatPlaniFisiManager(_ortam.UnitOfWork(), null!, fis, 1);

        manager.SatirSil(0, 0);

        Assert.Equal((200d, 200d), (altGrup.BrutTutar, altGrup.ToplamTutar));
    }
}
