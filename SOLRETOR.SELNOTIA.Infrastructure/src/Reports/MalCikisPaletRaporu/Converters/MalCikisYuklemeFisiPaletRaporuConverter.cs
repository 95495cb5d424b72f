/*
 * Builds the pallet report record for one pallet of a loading fiş. Convert checks that the loading
 * fiş is present and that PaletId names one of its pallets, then fills the header from both. It
 * then walks the fiş lines twice: first to collect the distinct exit fişler that have a serial/lot
 * on this pallet, then to build one material entry per matching line, keeping only that pallet's
 * serial/lots. Totals are summed last from the material entries.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisPaletRaporu.Converters
{
    public class MalCikisYuklemeFisiPaletRaporuConverter
    {
        public MalCikisPaletRaporuRM Convert(MalCikisPaletRaporuParametreler parametreler)
        {
            // A missing loading fiş throws instead of producing an empty report, because every
            // later step reads from it.
            if (parametreler.MalCikisYuklemeFisi == null)
            {
                throw new InvalidOperationException("Mal çıkış yükleme fiş alanı boş olamaz");
            }

            var malCikisYuklemeFisi = parametreler.MalCikisYuklemeFisi;
            // The pallet is looked up only among this fiş's own pallets; an id that is not among
            // them throws below.
            var palet = malCikisYuklemeFisi.Paletler.FirstOrDefault(x => x.Id == parametreler.PaletId);

            if (palet == null)
            {
                throw new InvalidOperationException($"Palet bulunamadı. Id: {parametreler.PaletId}");
            }

            // ModulAdi comes from the module's display string, and of the three fiş ids only
            // MalCikisYuklemeFisiId is set here.
            var rm = new MalCikisPaletRaporuRM()
            {
                PaletId = palet.Id,
                PaletNumarasi = palet.Numara,
                Kapandi = palet.Kapandi,
                OlusturmaTarihi = palet.OlusturmaTarihi,
                Modul = parametreler.Modul,
                ModulAdi = parametreler.Modul.ToDisplayString(),
                ERPVeritabani = malCikisYuklemeFisi.ERPVeritabani,
                FirmaNo = malCikisYuklemeFisi.FirmaNo,
                DonemNo = malCikisYuklemeFisi.DonemNo,
                MalCikisYuklemeFisiId = malCikisYuklemeFisi.Id
            };

            // Paletteki fişleri bul
            var paletteyeAitFisler = malCikisYuklemeFisi.Satirlar
                .Where(x => x.MalCikisFisSatiri.SeriLotlar.Any(y => y.PaletId == palet.Id))
                .Select(x => x.MalCikisFisSatiri.Fis)
                .GroupBy(x => x.Id)
                .Select(x => x.First())
                .ToList();

            // The fiş list keeps a loading line when any serial/lot of its exit fiş line carries
            // this pallet's id, takes that line's fiş, and keeps one fiş per Id through GroupBy
            // and First; two lines of fiş 7 on the pallet give one entry for fiş 7.
            foreach (var fis in paletteyeAitFisler)
            {
                rm.Fisler.Add(new()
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
            }

            // Paletteki malzemeler
            var paletteyeAitSatirlar = malCikisYuklemeFisi.Satirlar
                .Where(x => x.MalCikisFisSatiri.SeriLotlar.Any(y => y.PaletId == palet.Id))
                .Select(x => x.MalCikisFisSatiri)
                .ToList();

            // The same pallet filter is used here, but each matching exit fiş line is kept itself,
            // so a line with no serial/lot on this pallet gets no material entry.
            foreach (var satir in paletteyeAitSatirlar)
            {
                var malzeme = new MalCikisPaletRaporuMalzemeRM()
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
                    Miktar = satir.Miktar,
                    Varyantli = satir.Varyantli,
                    VaryantId = satir.VaryantId,
                    VaryantKodu = satir.VaryantKodu,
                    IzlemeTuru = satir.Izleme,
                    StokYeriTakibi = satir.StokYeriTakibi,
                    AmbarNo = satir.AmbarNo,
                    AmbarAdi = satir.AmbarAdi,
                };

                // Fiş satırındaki seri/lotlardan PaletId'si bu palete ait olanları topla
                var paletteYer = satir.SeriLotlar.Where(s => s.PaletId == palet.Id).ToList();
                // Only serial/lots with this PaletId are copied, so parts of the same line on
                // other pallets stay out.
                foreach (var s in paletteYer)
                {
                    // SELNOTIAStokYeriKodu becomes an empty string when the serial/lot has no
                    // SELNOTIA stock location, since the field is a required string.
                    malzeme.SeriLotlar.Add(new MalCikisPaletRaporuSeriLotRM()
                    {
                        SeriLotId = s.SeriLotId,
                        SeriLotKodu = s.SeriLotKodu,
                        SeriLotTuru = s.SeriLotTuru,
                        Miktar = s.Miktar,
                        ERPStokYeriId = s.ERPStokYeriId,
                        ERPStokYeriKodu = s.ERPStokYeriKodu,
                        SELNOTIAStokYeriId = s.SELNOTIAStokYeriId,
                        SELNOTIAStokYeriKodu = s.SELNOTIAStokYeri?.Kod ?? string.Empty,
                        CikisIzlemeNumarasi = s.CikisIzlemeNumarasi,
                        SonKullanmaTarihi = s.SonKullanmaTarihi,
                        GirisStokFisSatiriId = s.GirisStokFisSatiriId,
                        GirisSeriLotHareketiId = s.GirisSeriLotHareketiId,
                        MalCikisFisSatiriId = s.MalCikisFisSatiriId
                    });
                }


                // The Miktar set from the line above is replaced by the sum of its serial/lots on
                // this pallet; a line of 10 with lots of 4 and 3 here and 3 on another pallet gets
                // 7.
                malzeme.Miktar = paletteYer.Sum(s => s.Miktar);
                rm.Malzemeler.Add(malzeme);
            }

            // Toplam hesaplama
            rm.ToplamMiktar = rm.Malzemeler.Sum(m => m.Miktar);
            // ToplamMiktar adds these pallet quantities and ToplamMalzemeSayisi counts the
            // material entries, so lines with 7 and 5 give 12 and 2.
            rm.ToplamMalzemeSayisi = rm.Malzemeler.Count;            

            return rm;
        }
    }
}
