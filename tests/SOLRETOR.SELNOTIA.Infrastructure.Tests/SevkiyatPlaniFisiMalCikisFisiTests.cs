/*
 * Checks that turning a shipment plan slip into goods issue slips copies a line's components even
 * when the line's serial/lot list is null.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Converters;

namespace SOLRETOR.SELNOTIA.Infrastructure.Tests;

public class SevkiyatPlaniFisiMalCikisFisiTests
{
    private readonly Ortam _ortam = new();

    [Fact]
    public void Components_are_copied_to_the_goods_issue_line_when_the_serial_lot_list_is_null()
    {
        // A null serial/lot list is the case under test, so conversion must not depend on that
        // list existing.
        var satir = new SevkiyatPlaniFisSatiri { SiraNo = 1, Tur = SevkiyatPlaniFisSatiriTuru.Malzeme, UrunId = 501, SeriLotlar = null };
        satir.Bilesenler.Add(new SevkiyatPlaniFisSatiriBilesen { MalzemeId = 601, MalzemeKodu = "B1", BilesenMiktari = 2 });
        var fis = new SevkiyatPlaniFisi { ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, AltGruplar = [new() { Satirlar = [satir] }] };

        // One sub-group with one line gives exactly one goods issue slip.
        var malCikisFisi = Assert.Single(new SevkiyatPlaniFisiMalCikisFisi(_ortam.UnitOfWork(), "LOGODB", 1, 1, 1).SevkiyatFisindenMalCikisFisleriniOlustur(fis));

        var bilesen = Assert.Single(Assert.Single(malCikisFisi.Satirlar).Bilesenler);
        // Id, code and component quantity are copied. The issued quantity starts at 0.
        Assert.Equal((601, "B1", 2d, 0d), (bilesen.MalzemeId, bilesen.MalzemeKodu, bilesen.BilesenMiktari, bilesen.Miktar));
    }
}
