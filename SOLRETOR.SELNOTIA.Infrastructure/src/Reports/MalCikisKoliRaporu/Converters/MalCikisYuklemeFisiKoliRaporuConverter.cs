/*
 * Builds the report model for one box of a MalCikisYuklemeFisi. The report lists the outgoing
 * slips and the slip lines that have serial/lot records placed in that box. Each material's
 * quantity counts only that box's records, and report totals are then summed from the materials.
 * Missing input fails at once with InvalidOperationException instead of yielding a partial report.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisKoliRaporu.Converters;

public class MalCikisYuklemeFisiKoliRaporuConverter
{
    /// <summary>
    /// Needs both MalCikisYuklemeFisi and a KoliId that belongs to it, or it throws.
    /// </summary>
    public MalCikisKoliRaporuRM Convert(MalCikisKoliRaporuParametreler parametreler)
    {
        if (parametreler.MalCikisYuklemeFisi == null)
        {
            throw new InvalidOperationException("Mal çıkış yükleme fiş alanı boş olamaz");
        }

        MalCikisYuklemeFisi fis = parametreler.MalCikisYuklemeFisi;

        // Looks the box up among the load slip's own boxes, so an id from another slip is not
        // found.
        Koli? koli = fis.Koliler
            .FirstOrDefault(x => x.Id == parametreler.KoliId);

        if (koli == null)
            throw new InvalidOperationException($"Koli bulunamadı. Id: {parametreler.KoliId}");

        var rm = new MalCikisKoliRaporuRM()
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

            MalCikisYuklemeFisiId = fis.Id
        };

        // A slip is listed when any of its lines has a serial/lot record in this box. Grouping by
        // Id keeps the first occurrence, so a slip reached through three lines appears once.
        var fisler = fis.Satirlar
            .Where(x => x.MalCikisFisSatiri.SeriLotlar.Any(y => y.KoliId == koli.Id))
            .Select(x => x.MalCikisFisSatiri.Fis)
            .GroupBy(x => x.Id)
            .Select(x => x.First())
            .ToList();

        foreach (MalCikisFisi item in fisler)
        {
            rm.Fisler.Add(new MalCikisKoliRaporuFisRM
            {
                FisId = item.Id,
                FisNo = item.FisNo,
                FisTarihi = item.FisTarihi,
                BelgeNo = item.BelgeNo,
                Aciklama = item.Aciklama,
                SevkiyatPlaniKodu = item.SevkiyatPlaniKodu,
                SevkiyatAdresiKod = item.SevkiyatAdresiKod,
                SevkiyatAdresiAciklama = item.SevkiyatAdresiAciklama,
                CariId = item.CariId,
                CariKod = item.CariKod,
                CariUnvan = item.CariUnvan,
                SurucuAdSoyad = item.SurucuAd,
                Plaka = item.Plaka,
                DorseNo = item.DorseNo,
                TasiyiciKodu = item.TasiyiciKodu,
                AmbarNo = item.AmbarNo,
                AmbarAdi = item.AmbarAdi,
                IsyeriNo = item.IsyeriNo,
                IsyeriAdi = item.IsyeriAdi,
                BrutTutar = item.BrutTutar,
                ToplamIndirim = item.ToplamIndirim,
                ToplamKdv = item.ToplamKdv,
                NetTutar = item.NetTutar,
                DovizTuru = item.DovizTuru,
                DovizKuru = item.DovizKuru,
                KdvDahil = item.KdvDahil
            });
        }

        // Not grouped, so each load slip line with a record in the box adds its own material
        // entry.
        var malzemeler = fis.Satirlar
            .Where(x => x.MalCikisFisSatiri.SeriLotlar.Any(y => y.KoliId == koli.Id))
            .Select(x => x.MalCikisFisSatiri)
            .ToList();

        foreach (MalCikisFisSatiri item in malzemeler)
        {
            // Miktar starts at 0 and is built only from this box's records below.
            var rm_malzeme = new MalCikisKoliRaporuMalzemeRM
            {
                SiraNo = item.SiraNo,
                MalzemeId = item.UrunId,
                MalzemeKodu = item.Kod,
                MalzemeAciklama = item.Aciklama,
                MalzemeAciklama2 = item.Aciklama2,
                MalzemeAciklama3 = item.Aciklama3,
                BirimSetiId = item.BirimSetiId,
                BirimId = item.BirimId,
                BirimKodu = item.Birim,
                Carpan1 = item.Carpan1,
                Carpan2 = item.Carpan2,
                Miktar = 0,
                Varyantli = item.Varyantli,
                VaryantId = item.VaryantId,
                VaryantKodu = item.VaryantKodu,
                IzlemeTuru = item.Izleme,
                StokYeriTakibi = item.StokYeriTakibi,
                AmbarNo = item.AmbarNo,
                AmbarAdi = item.AmbarAdi
            };

            // Filters to this box's records; the line's records in other boxes are ignored.
            var seriLotlar = item.SeriLotlar.Where(s => s.KoliId == koli.Id);
            foreach (MalCikisFisSatiriSeriLot seriLot in seriLotlar)
            {
                // SELNOTIAStokYeriKodu falls back to an empty string when the location object is
                // not loaded.
                rm_malzeme.SeriLotlar.Add(new MalCikisKoliRaporuSeriLotRM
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

                // Records of 4 and 6 in the box give this material 10, even if the slip line holds
                // more.
                rm_malzeme.Miktar += seriLot.Miktar;
            }

            rm.Malzemeler.Add(rm_malzeme);
        }

        // Materials of 10 and 2 give ToplamMiktar 12 and ToplamMalzemeSayisi 2; an empty box gives
        // 0 and 0.
        rm.ToplamMiktar = rm.Malzemeler.Sum(m => m.Miktar);
        rm.ToplamMalzemeSayisi = rm.Malzemeler.Count;

        return rm;
    }

}
