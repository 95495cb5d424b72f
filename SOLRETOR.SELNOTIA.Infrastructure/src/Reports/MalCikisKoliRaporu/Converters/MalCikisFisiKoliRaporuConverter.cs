/*
 * Builds a MalCikisKoliRaporuRM for one koli of a MalCikisFisi. It validates the input, finds the
 * koli in fis.Koliler and copies koli and slip header data into the report. It then adds one
 * material entry for each slip line that has at least one SeriLot tagged with that koli. Each
 * entry's quantity is the sum of only those tagged SeriLot quantities. The report totals are
 * computed from the finished entries, so they must come after the loop.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisKoliRaporu.Converters;

public class MalCikisFisiKoliRaporuConverter
{
    public MalCikisKoliRaporuRM Convert(MalCikisKoliRaporuParametreler parametreler)
    {
        // Both checks throw InvalidOperationException instead of returning an empty report, so
        // callers get an exception when the slip is missing or KoliId is not among fis.Koliler.
        if (parametreler.MalCikisFisi is null)
            throw new InvalidOperationException("Mal çıkış fiş alanı boş olamaz");

        var fis = parametreler.MalCikisFisi;

        // FirstOrDefault takes the first koli whose Id matches and yields null when there is none,
        // which the next check turns into an exception.
        var koli = fis.Koliler.FirstOrDefault(x => x.Id == parametreler.KoliId);

        if (koli is null)
            throw new InvalidOperationException($"Koli bulunamadı. Id: {parametreler.KoliId}");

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

            MalCikisFisiId = fis.Id
        };

        // A report built from a single MalCikisFisi gets exactly one Fisler entry, holding that
        // slip's header and totals.
        rapor.Fisler.Add(new MalCikisKoliRaporuFisRM
        {
            FisId = fis.Id,
            FisNo = fis.FisNo,
            FisTarihi = fis.FisTarihi,
            BelgeNo = fis.BelgeNo,
            Aciklama = fis.Aciklama,
            SevkiyatPlaniKodu = fis.SevkiyatPlaniKodu,
            SevkiyatAdresiKod = fis.SevkiyatAdresiKod,
            SevkiyatAdresiAciklama = fis.SevkiyatAdresiAciklama,
            CariId = fis.CariId,
            CariKod = fis.CariKod,
            CariUnvan = fis.CariUnvan,
            SurucuAdSoyad = fis.SurucuAd,
            Plaka = fis.Plaka,
            DorseNo = fis.DorseNo,
            TasiyiciKodu = fis.TasiyiciKodu,
            AmbarNo = fis.AmbarNo,
            AmbarAdi = fis.AmbarAdi,
            IsyeriNo = fis.IsyeriNo,
            IsyeriAdi = fis.IsyeriAdi,
            BrutTutar = fis.BrutTutar,
            ToplamIndirim = fis.ToplamIndirim,
            ToplamKdv = fis.ToplamKdv,
            NetTutar = fis.NetTutar,
            DovizTuru = fis.DovizTuru,
            DovizKuru = fis.DovizKuru,
            KdvDahil = fis.KdvDahil
        });

        // A line is kept if any of its SeriLotlar carries this koli's Id, and lines with none are
        // skipped. For example, a line with lots in koli 5 and koli 7 appears in the reports for
        // both koli 5 and koli 7.
        var koliSatirlari = fis.Satirlar.Where(x => x.SeriLotlar.Any(y => y.KoliId == koli.Id)).ToList();

        foreach (var satir in koliSatirlari)
        {
            // Miktar starts at 0 instead of the line's own quantity, because it is rebuilt below
            // from the lots in this koli only.
            var malzeme = new MalCikisKoliRaporuMalzemeRM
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

            // This uses the same KoliId filter as the line selection, so every kept line
            // contributes at least one lot. For example, lots of 3 (koli 5) and 2 (koli 7) give a
            // Miktar of 3 in koli 5's report.
            foreach (var seriLot in satir.SeriLotlar.Where(s => s.KoliId == koli.Id))
            {
                // When SELNOTIAStokYeri is not loaded or is null, SELNOTIAStokYeriKodu becomes an
                // empty string instead of throwing.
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

        // These totals are taken over the finished entries. If no line matched, both are 0.
        rapor.ToplamMiktar = rapor.Malzemeler.Sum(m => m.Miktar);
        rapor.ToplamMalzemeSayisi = rapor.Malzemeler.Count;

        return rapor;
    }
}
