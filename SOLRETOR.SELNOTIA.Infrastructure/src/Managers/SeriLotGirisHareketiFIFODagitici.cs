/*
 * Assigns a requested quantity of one serial or lot to its entry movements, oldest first. The
 * first overload loads the entry movements for a material, unit and warehouse and passes them to
 * the second. The second keeps only movements for the given lot, variant and, when the stock place
 * id is positive, that stock place. From each movement it takes what remains after quantities
 * already assigned in the document. It throws if the movements cannot cover the whole request.
 */
using SOLRETOR.Logo;
using SOLRETOR.Logo.Views;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers;

public static class SeriLotGirisHareketiFIFODagitici
{
    private const double Tolerans = 1e-6;

    public static List<(SeriLotGirisHareketi Hareket, double Miktar)> Dagit(
        PeriodContext periodContext,
        int malzemeId,
        int birimId,
        double carpan1,
        double carpan2,
        short ambarNo,
        int varyantId,
        int? erpStokYeriId,
        int seriLotId,
        double miktar,
        IEnumerable<(int WavesTransactionLineId, double FistekiMiktar)> fistekiAtamalar)
    {
        var girisHareketleri = periodContext.Services.SeriLot.SeriLotStokYeriGirisHareketleriniBul(
            malzemeId: malzemeId,
            birimId: birimId,
            ambarNo: ambarNo,
            minimumLotMiktari: 0,
            netMaliyet: false);

        return Dagit(girisHareketleri, carpan1, carpan2, varyantId, erpStokYeriId, seriLotId, miktar, fistekiAtamalar);
    }

    public static List<(SeriLotGirisHareketi Hareket, double Miktar)> Dagit(
        List<SeriLotGirisHareketi> girisHareketleri,
        double carpan1,
        double carpan2,
        int varyantId,
        int? erpStokYeriId,
        int seriLotId,
        double miktar,
        IEnumerable<(int WavesTransactionLineId, double FistekiMiktar)> fistekiAtamalar)
    {
        // Assignments with a non-positive line id are ignored, and several assignments to the same
        // line are summed.
        var fistekiMiktarlari = fistekiAtamalar
            .Where(x => x.WavesTransactionLineId > 0)
            .GroupBy(x => x.WavesTransactionLineId)
            .ToDictionary(x => x.Key, x => x.Sum(y => y.FistekiMiktar));

        // Sorting by entry date and then by Id gives a fixed FIFO order even when dates are equal.
        var fifoKuyrugu = girisHareketleri
            .Where(x => x.SeriLotId == seriLotId && x.VaryantId == varyantId)
            .Where(x => erpStokYeriId is > 0 ? x.StokYeriId == erpStokYeriId.Value : true)
            .OrderBy(x => x.GirisFisTarihi)
            .ThenBy(x => x.Id)
            .ToList();

        var sonuc = new List<(SeriLotGirisHareketi Hareket, double Miktar)>();
        var kalanMiktar = miktar;

        foreach (var fifoHareketi in fifoKuyrugu)
        {
            if (kalanMiktar <= Tolerans)
                break;

            // Assignments are looked up by the movement's Id. With 10 remaining, 4 assigned,
            // carpan1 1 and carpan2 2, the usable amount is (10 − 4) × 1 / 2 = 3.
            var fistekiliKalan = fifoHareketi.AnaBirimKalanMiktari - fistekiMiktarlari.GetValueOrDefault(fifoHareketi.Id);
            var kullanilabilirKalan = fistekiliKalan * carpan1 / carpan2;
            if (kullanilabilirKalan <= Tolerans)
                continue;

            // Each movement gives at most its usable amount, so a request of 5 takes 3 here and
            // leaves 2 for later movements.
            var dagitilan = Math.Min(kullanilabilirKalan, kalanMiktar);
            sonuc.Add((fifoHareketi, dagitilan));
            kalanMiktar -= dagitilan;
        }

        // When the request is not fully covered, the partial assignments are not returned.
        if (kalanMiktar > Tolerans)
        {
            throw new InvalidOperationException(
                $"Seri/lota ait giriş hareketlerinde yeterli kalan miktar yok. Seri/Lot Id: {seriLotId}, İstenen: {miktar}, Eksik: {kalanMiktar}");
        }

        return sonuc;
    }
}
