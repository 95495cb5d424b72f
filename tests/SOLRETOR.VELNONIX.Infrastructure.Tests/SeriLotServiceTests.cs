/*
 * Checks two SeriLotService rules that work on in-memory rows. The first picks, for each movement,
 * whether the production quantity comes from the planned or the actual serial/lot rows. The second
 * validates the input for creating acceptance lots under each tracking type. The helpers build a
 * planned row and its actual copy, so both share a record type and a movement id.
 */
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.Services;

namespace SOLRETOR.VELNONIX.Infrastructure.Tests;

// Serial/lot rules of SeriLotService that decide without the database.
public class SeriLotServiceTests
{
    /// <summary>
    /// Shared by every test; built with a null first argument and a no-op logger factory.
    /// </summary>
    static readonly SeriLotService Servis = new SeriLotService(null, NullLoggerFactory.Instance);

    /// <summary>
    /// Mamul rows keep the movement id in UretimMamulId and Sarf and Fire rows keep it in
    /// UretimSarfId, so Sarf 1 and Fire 1 count as different movements.
    /// </summary>
    static SeriLotPlanlanan Plan(UretimSeriLotKayitTuru tur, int hareketId, double miktar) => new SeriLotPlanlanan
    {
        KayitTuru = tur, Miktar = miktar,
        UretimMamulId = tur == UretimSeriLotKayitTuru.Mamul ? hareketId : null,
        UretimSarfId = tur == UretimSeriLotKayitTuru.Mamul ? null : hareketId
    };

    static UretimSeriLot Gercek(UretimSeriLotKayitTuru tur, int hareketId, double miktar) => Plan(tur, hareketId, miktar).GerceklesenKopyaOlustur();

    [Fact]
    public void ActualLotsReplacePlannedOnesPerMovement()
    {
        var plan = new List<ISeriLotSatiri> { Plan(UretimSeriLotKayitTuru.Sarf, 1, 5), Plan(UretimSeriLotKayitTuru.Sarf, 2, 7), Plan(UretimSeriLotKayitTuru.Fire, 1, 1) };
        // Consumption 1 gets actual lots of 4 and 0; consumption 2 gets only one lot, of 0.
        var gercek = new List<ISeriLotSatiri> { Gercek(UretimSeriLotKayitTuru.Sarf, 1, 4), Gercek(UretimSeriLotKayitTuru.Sarf, 1, 0), Gercek(UretimSeriLotKayitTuru.Sarf, 2, 0) };

        var sonuc = Servis.UretimMiktarKaynagiLotlariniSec(plan, gercek);

        // Consumption 1 is realised (both its actual lots are taken); consumption 2 has only a zero
        // actual lot, so its plan stays; scrap 1 is a different record type and keeps its plan.
        Assert.Equal(new[] { gercek[0], gercek[1], plan[1], plan[2] }, sonuc);
    }

    [Theory]
    [InlineData(MalzemeIzlemeTuru.IzlemeYapilmayacak, 1, 1, "ABCD", "Bu malzeme için seri/lot izlemesi yapılmıyor")]
    [InlineData(MalzemeIzlemeTuru.LotNumarasi, 51, 1, "ABCD", "Tek kabulde en fazla 50 adet")]
    [InlineData(MalzemeIzlemeTuru.LotNumarasi, 1, 0, "ABCD", "içerik miktarı")]
    [InlineData(MalzemeIzlemeTuru.SeriNumarasi, 1, 0, "ABC ", "Başlangıç numarası")]
    [InlineData(MalzemeIzlemeTuru.SeriNumarasi, 1, 0, "A001", "")]
    public void AcceptanceLotInputIsChecked(MalzemeIzlemeTuru izleme, int adet, double icerik, string baslangicNo, string hata)
    {
        var sonuc = Servis.UretimGerceklesmeSeriLotGirdiHatasiAl(
            new UretimGerceklesmeSeriLotOlusturParametreler { Adet = adet, IcerikMiktari = icerik, BaslangicNo = baslangicNo }, izleme);
        // An empty expectation means valid input must return exactly the empty string; otherwise
        // the message only has to contain the given fragment.
        if (hata == "") Assert.Equal("", sonuc);
        else Assert.Contains(hata, sonuc);
    }
}
