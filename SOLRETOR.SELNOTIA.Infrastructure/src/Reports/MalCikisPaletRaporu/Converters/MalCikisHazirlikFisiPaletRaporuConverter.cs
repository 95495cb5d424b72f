/*
 * Builds the same pallet report from a MalCikisHazirlikFisi. The pallet is looked up in the
 * hazirlik fis's Paletler, but membership is read from the SeriLotlar of each line's linked
 * MalCikisFisSatiri. Fisler collects the distinct MalCikisFisi reached through those linked lines,
 * so a pallet spread over several fis lists each fis once. Materials and totals are then built
 * from the linked lines in the same way as for a single MalCikisFisi.
 */
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisPaletRaporu.Converters;

public class MalCikisHazirlikFisiPaletRaporuConverter
{
    public MalCikisPaletRaporuRM Convert
        (
            MalCikisPaletRaporuParametreler parametreler
        )
    {
        // Only MalCikisHazirlikFisi is read from the parameters. A null value throws before any
        // report object is created.
        if (parametreler.MalCikisHazirlikFisi == null)
        {
            throw new InvalidOperationException("Mal çıkış hazırlık fiş alanı boş olamaz");
        }

        var fis = parametreler.MalCikisHazirlikFisi;

        // The pallet must belong to the hazirlik fis's own Paletler. If it is not found there, the
        // conversion throws, even if linked lines reference the id.
        var palet = fis.Paletler.FirstOrDefault(x => x.Id == parametreler.PaletId);

        if (palet == null)
        {
            throw new InvalidOperationException($"Palet bulunamadı. Id: {parametreler.PaletId}");
        }

        // Only MalCikisHazirlikFisiId is set. MalCikisFisiId stays null even when Fisler holds one
        // or more fis.
        var paletRaporu = new MalCikisPaletRaporuRM
        {
            PaletId = palet.Id,
            PaletNumarasi = palet.Numara,
            Kapandi = palet.Kapandi,
            OlusturmaTarihi = palet.OlusturmaTarihi,
            Modul = parametreler.Modul,
            ModulAdi = parametreler.Modul.ToDisplayString(),
            ERPVeritabani = fis.ERPVeritabani,
            FirmaNo = fis.FirmaNo,
            DonemNo = fis.DonemNo,
            MalCikisHazirlikFisiId = fis.Id
        };

        // Every hazirlik line must have MalCikisFisSatiri and its Fis loaded, since both are
        // dereferenced without null checks. GroupBy on Id followed by First keeps one fis per Id,
        // in order of first appearance. For example, matching lines from fis 10, 10 and 12 give
        // Fisler [10, 12].
        var fisler = fis
            .Satirlar
            .Where
            (
                x => x
                    .MalCikisFisSatiri
                    .SeriLotlar
                    .Any(y => y.PaletId == palet.Id)
            )
            .Select(x => x.MalCikisFisSatiri.Fis)
            .GroupBy(x => x.Id)
            .Select(x => x.First())
            .ToList();

        // One Fisler entry is added per distinct fis, using the same field mapping as for a single
        // MalCikisFisi, including SurucuAd into SurucuAdSoyad.
        foreach (var cikisFisi in fisler)
        {
            paletRaporu
                .Fisler
                .Add
                (
                    new MalCikisPaletRaporuFisRM
                    {
                        FisId = cikisFisi.Id,
                        FisNo = cikisFisi.FisNo,
                        FisTarihi = cikisFisi.FisTarihi,
                        BelgeNo = cikisFisi.BelgeNo,
                        Aciklama = cikisFisi.Aciklama,
                        SevkiyatPlaniKodu = cikisFisi.SevkiyatPlaniKodu,
                        SevkiyatAdresiKod = cikisFisi.SevkiyatAdresiKod,
                        SevkiyatAdresiAciklama = cikisFisi.SevkiyatAdresiAciklama,
                        CariId = cikisFisi.CariId,
                        CariKod = cikisFisi.CariKod,
                        CariUnvan = cikisFisi.CariUnvan,
                        SurucuAdSoyad = cikisFisi.SurucuAd,
                        Plaka = cikisFisi.Plaka,
                        DorseNo = cikisFisi.DorseNo,
                        TasiyiciKodu = cikisFisi.TasiyiciKodu,
                        AmbarNo = cikisFisi.AmbarNo,
                        AmbarAdi = cikisFisi.AmbarAdi,
                        IsyeriNo = cikisFisi.IsyeriNo,
                        IsyeriAdi = cikisFisi.IsyeriAdi,
                        BrutTutar = cikisFisi.BrutTutar,
                        ToplamIndirim = cikisFisi.ToplamIndirim,
                        ToplamKdv = cikisFisi.ToplamKdv,
                        NetTutar = cikisFisi.NetTutar,
                        DovizTuru = cikisFisi.DovizTuru,
                        DovizKuru = cikisFisi.DovizKuru,
                        KdvDahil = cikisFisi.KdvDahil
                    }
                );
        }

        // This repeats the pallet filter above but keeps the MalCikisFisSatiri itself, so material
        // fields come from the issue line and not the hazirlik line. No deduplication is applied
        // here, so each matching hazirlik line yields its own material entry.
        var malzemeler = fis
            .Satirlar
            .Where
            (
                x => x
                    .MalCikisFisSatiri
                    .SeriLotlar
                    .Any(y => y.PaletId == palet.Id)
            )
            .Select(x => x.MalCikisFisSatiri)
            .ToList();

        foreach (var satir in malzemeler)
        {
            // Miktar starts at zero so that only quantities on this pallet are counted. For
            // example, linked entries of 4 here and 6 elsewhere give Miktar 4.
            var malzeme = new MalCikisPaletRaporuMalzemeRM
            {
                SiraNo = satir.SiraNo,
                MalzemeId = satir.UrunId,
                MalzemeKodu = satir.Kod,
                MalzemeAciklama = satir.Aciklama,
                MalzemeAciklama2 = satir.Aciklama2,
                MalzemeAciklama3 = satir.Aciklama3,
                BirimSetiId = satir.BirimSetiId,
                BirimId = satir.BirimId,
                BirimKodu = satir.Birim,
                Carpan1 = satir.Carpan1,
                Carpan2 = satir.Carpan2,
                Miktar = 0,
                Varyantli = satir.Varyantli,
                VaryantId = satir.VaryantId,
                VaryantKodu = satir.VaryantKodu,
                IzlemeTuru = satir.Izleme,
                StokYeriTakibi = satir.StokYeriTakibi,
                AmbarNo = satir.AmbarNo,
                AmbarAdi = satir.AmbarAdi
            };

            // Entries of the linked line on other pallets are excluded from both the list and the
            // sum.
            var paletteki = satir.SeriLotlar.Where(s => s.PaletId == palet.Id);

            foreach (var seriLot in paletteki)
            {
                malzeme.SeriLotlar.Add
                (
                    new MalCikisPaletRaporuSeriLotRM
                    {
                        SeriLotId = seriLot.SeriLotId,
                        SeriLotKodu = seriLot.SeriLotKodu,
                        SeriLotTuru = seriLot.SeriLotTuru,
                        Miktar = seriLot.Miktar,
                        ERPStokYeriId = seriLot.ERPStokYeriId,
                        ERPStokYeriKodu = seriLot.ERPStokYeriKodu,
                        SELNOTIAStokYeriId = seriLot.SELNOTIAStokYeriId,
                        SELNOTIAStokYeriKodu = seriLot.SELNOTIAStokYeri?.Kod ?? string.Empty,
                        CikisIzlemeNumarasi = seriLot.CikisIzlemeNumarasi,
                        SonKullanmaTarihi = seriLot.SonKullanmaTarihi,
                        GirisStokFisSatiriId = seriLot.GirisStokFisSatiriId,
                        GirisSeriLotHareketiId = seriLot.GirisSeriLotHareketiId,
                        MalCikisFisSatiriId = seriLot.MalCikisFisSatiriId
                    }
                );

                // The quantity starts at zero and each pallet entry's quantity is added to it.
                malzeme.Miktar += seriLot.Miktar;
            }

            // The material is added after its loop, so its Miktar is complete before the totals
            // are taken.
            paletRaporu.Malzemeler.Add(malzeme);
        }

        // The total is the sum of the material sums, and it is 0 when no linked line has an entry
        // on the pallet.
        paletRaporu.ToplamMiktar = paletRaporu.Malzemeler.Sum(m => m.Miktar);
        paletRaporu.ToplamMalzemeSayisi = paletRaporu.Malzemeler.Count;

        return paletRaporu;
    }
}
