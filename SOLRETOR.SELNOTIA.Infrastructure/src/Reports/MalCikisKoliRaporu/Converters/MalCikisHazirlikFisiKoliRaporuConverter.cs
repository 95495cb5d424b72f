/*
 * Builds the same koli report model from a MalCikisHazirlikFisi. Each line of that slip links to a
 * MalCikisFisSatiri, and koli membership is decided by that linked line's SeriLotlar. Header
 * fields such as ERPVeritabani, FirmaNo and DonemNo come from the hazirlik slip. Fisler entries
 * come from each distinct MalCikisFisi reached through a matching linked line. Material entries
 * and their lot-based quantities come from the linked lines themselves. The totals are computed
 * after all entries are added.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisKoliRaporu.Converters;

public class MalCikisHazirlikFisiKoliRaporuConverter
{
    public MalCikisKoliRaporuRM Convert(MalCikisKoliRaporuParametreler parametreler)
    {
        // The checks work as for a plain slip. An exception is thrown when the hazirlik slip is
        // absent or KoliId is not among its Koliler.
        if (parametreler.MalCikisHazirlikFisi is null)
            throw new InvalidOperationException("Mal çıkış hazırlık fiş alanı boş olamaz");

        var fis = parametreler.MalCikisHazirlikFisi;

        var koli = fis.Koliler.FirstOrDefault(x => x.Id == parametreler.KoliId);

        if (koli is null)
            throw new InvalidOperationException($"Koli bulunamadı. Id: {parametreler.KoliId}");

        // The report records MalCikisHazirlikFisiId here and leaves MalCikisFisiId unset, because
        // the report can span several MalCikisFisi records.
        var rapor = new MalCikisKoliRaporuRM
        {
            KoliId = koli.Id,
            KoliNumarasi = koli.Numara,
            Kapandi = koli.Kapandi,
            OlusturmaTarihi = koli.OlusturmaTarihi,

            Modul = parametreler.Modul,
            ModulAdi = parametreler.Modul.ToDisplayString(),

            ERPVeritabani = fis.ERPVeritabani,
            FirmaNo = fis.FirmaNo,
            DonemNo = fis.DonemNo,

            MalCikisHazirlikFisiId = fis.Id
        };

        // This query is lazy and runs when the grouping below enumerates it. It reads
        // MalCikisFisSatiri, its SeriLotlar and, below, its Fis on every hazirlik line, so these
        // must be populated when Convert runs.
        var filteredSatirlar = fis.Satirlar.Where(x => x.MalCikisFisSatiri.SeriLotlar.Any(y => y.KoliId == koli.Id));

        // GroupBy on Id followed by First keeps one Fis object per distinct Id, in order of first
        // appearance. For example, matching lines linked to slips 10, 12 and 10 give Fisler
        // entries for 10 and then 12.
        var gruplanmisFisler = filteredSatirlar
            .Select(x => x.MalCikisFisSatiri.Fis)
            .GroupBy(x => x.Id)
            .Select(x => x.First())
            .ToList();

        // Each distinct linked slip adds one Fisler entry, with header and totals copied from that
        // MalCikisFisi.
        foreach (var orijinalFis in gruplanmisFisler)
        {
            rapor.Fisler.Add(new MalCikisKoliRaporuFisRM
            {
                FisId = orijinalFis.Id,
                FisNo = orijinalFis.FisNo,
                FisTarihi = orijinalFis.FisTarihi,
                BelgeNo = orijinalFis.BelgeNo,
                Aciklama = orijinalFis.Aciklama,
                SevkiyatPlaniKodu = orijinalFis.SevkiyatPlaniKodu,
                SevkiyatAdresiKod = orijinalFis.SevkiyatAdresiKod,
                SevkiyatAdresiAciklama = orijinalFis.SevkiyatAdresiAciklama,
                CariId = orijinalFis.CariId,
                CariKod = orijinalFis.CariKod,
                CariUnvan = orijinalFis.CariUnvan,
                SurucuAdSoyad = orijinalFis.SurucuAd,
                Plaka = orijinalFis.Plaka,
                DorseNo = orijinalFis.DorseNo,
                TasiyiciKodu = orijinalFis.TasiyiciKodu,
                AmbarNo = orijinalFis.AmbarNo,
                AmbarAdi = orijinalFis.AmbarAdi,
                IsyeriNo = orijinalFis.IsyeriNo,
                IsyeriAdi = orijinalFis.IsyeriAdi,
                BrutTutar = orijinalFis.BrutTutar,
                ToplamIndirim = orijinalFis.ToplamIndirim,
                ToplamKdv = orijinalFis.ToplamKdv,
                NetTutar = orijinalFis.NetTutar,
                DovizTuru = orijinalFis.DovizTuru,
                DovizKuru = orijinalFis.DovizKuru,
                KdvDahil = orijinalFis.KdvDahil
            });
        }

        // This applies the same koli filter as the earlier query but projects to the linked
        // MalCikisFisSatiri. Each matching hazirlik line therefore yields one material entry built
        // from its linked line's data.
        var orijinalSatirlar = fis.Satirlar.Where(x => x.MalCikisFisSatiri.SeriLotlar.Any(y => y.KoliId == koli.Id))
                                        .Select(x => x.MalCikisFisSatiri)
                                        .ToList();

        foreach (var orijinalSatir in orijinalSatirlar)
        {
            // Miktar starts at 0 and is accumulated only from the linked line's lots tagged with
            // this koli, not from the line quantity.
            var malzeme = new MalCikisKoliRaporuMalzemeRM
            {
                SiraNo = orijinalSatir.SiraNo,
                MalzemeId = orijinalSatir.UrunId,
                MalzemeKodu = orijinalSatir.Kod,

                MalzemeAciklama = orijinalSatir.Aciklama,
                MalzemeAciklama2 = orijinalSatir.Aciklama2,
                MalzemeAciklama3 = orijinalSatir.Aciklama3,

                BirimSetiId = orijinalSatir.BirimSetiId,
                BirimId = orijinalSatir.BirimId,
                BirimKodu = orijinalSatir.Birim,

                Carpan1 = orijinalSatir.Carpan1,
                Carpan2 = orijinalSatir.Carpan2,

                Miktar = 0,

                Varyantli = orijinalSatir.Varyantli,

                VaryantId = orijinalSatir.VaryantId,
                VaryantKodu = orijinalSatir.VaryantKodu,

                IzlemeTuru = orijinalSatir.Izleme,

                StokYeriTakibi = orijinalSatir.StokYeriTakibi,

                AmbarNo = orijinalSatir.AmbarNo,
                AmbarAdi = orijinalSatir.AmbarAdi
            };

            // This loop reads SeriLotlar of the linked MalCikisFisSatiri, the same collection the
            // selection filter checked. For example, a linked line with lots of 4 in this koli and
            // 6 elsewhere contributes 4.
            foreach (var seriLot in orijinalSatir.SeriLotlar.Where(s => s.KoliId == koli.Id))
            {
                // SELNOTIAStokYeriKodu falls back to an empty string when SELNOTIAStokYeri is
                // null.
                malzeme.SeriLotlar.Add(new MalCikisKoliRaporuSeriLotRM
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
                });

                malzeme.Miktar += seriLot.Miktar;
            }

            rapor.Malzemeler.Add(malzeme);
        }

        // ToplamMiktar sums the per-entry quantities, and ToplamMalzemeSayisi counts entries. Both
        // are 0 when no linked line held a lot in this koli.
        rapor.ToplamMiktar = rapor.Malzemeler.Sum(m => m.Miktar);
        rapor.ToplamMalzemeSayisi = rapor.Malzemeler.Count;

        return rapor;
    }
}
