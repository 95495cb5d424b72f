/*
 * Builds the pallet report for one pallet of a MalCikisFisi. It finds the pallet by PaletId,
 * copies the pallet and fis header into the report, and adds the fis as the single Fisler entry.
 * It then adds one Malzemeler entry for each Satirlar line that has any SeriLotlar entry on that
 * pallet, and derives the totals last. A missing fis or pallet throws InvalidOperationException
 * instead of producing an empty report.
 */
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisPaletRaporu.Converters;

public class MalCikisFisiPaletRaporuConverter
{
    public MalCikisPaletRaporuRM Convert
        (
            MalCikisPaletRaporuParametreler parametreler
        )
    {
        // Only MalCikisFisi is read from the parameters. A null value stops the conversion before
        // any report object is created.
        if (parametreler.MalCikisFisi == null)
        {
            throw new InvalidOperationException("Mal çıkış fiş alanı boş olamaz");
        }

        var fis = parametreler.MalCikisFisi;

        // If several pallets share the id, the first match wins. If none matches, palet is null
        // and the check below throws with the requested id.
        var palet = fis.Paletler.FirstOrDefault(x => x.Id == parametreler.PaletId);

        if (palet == null)
        {
            throw new InvalidOperationException($"Palet bulunamadı. Id: {parametreler.PaletId}");
        }

        // Only MalCikisFisiId is set among the source ids, so MalCikisHazirlikFisiId and
        // MalCikisYuklemeFisiId stay null in this report.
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
            MalCikisFisiId = fis.Id
        };

        // The report's Fisler list gets exactly one entry here, the source fis itself. Note that
        // SurucuAd is copied into SurucuAdSoyad.
        paletRaporu
            .Fisler
            .Add
            (
                new MalCikisPaletRaporuFisRM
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
                }
            );

        // A line is kept when at least one of its SeriLotlar entries has this pallet's id. Lines
        // with no entries on the pallet are left out, so Malzemeler can end up empty.
        var palettekiSatirlar = fis.Satirlar.Where
        (
            x => x
                .SeriLotlar.Any
                (
                    y => y.PaletId == palet.Id
                )
        ).ToList();

        // Each kept line becomes its own material entry, in Satirlar order. Two lines for the same
        // UrunId stay separate.
        foreach (var satir in palettekiSatirlar)
        {
            // Miktar starts at zero instead of taking the line's quantity, because only the part
            // on this pallet counts. For example, entries of 5 on this pallet and 3 on another
            // give Miktar 5.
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

            // The same pallet filter is applied again per line, so entries on other pallets are
            // neither listed nor summed.
            var paletteki = satir.SeriLotlar.Where(s => s.PaletId == palet.Id);

            foreach (var seriLot in paletteki)
            {
                // SELNOTIAStokYeriKodu falls back to an empty string when the entry has no linked
                // SELNOTIAStokYeri.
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

                // Miktar starts from zero, and the quantity of each pallet entry is
                // added to it.
                malzeme.Miktar += seriLot.Miktar;
            }

            // The material is added only after its SeriLotlar loop, so its Miktar is already final
            // when the totals below read it.
            paletRaporu.Malzemeler.Add(malzeme);
        }

        // The total is the sum of the per-material sums, which equals the sum of every pallet
        // entry. For example, materials of 5 and 2.5 give 7.5, and an empty list gives 0.
        paletRaporu.ToplamMiktar = paletRaporu.Malzemeler.Sum(m => m.Miktar);
        // This counts material entries, that is kept lines, not distinct UrunId values.
        paletRaporu.ToplamMalzemeSayisi = paletRaporu.Malzemeler.Count;

        return paletRaporu;
    }
}
