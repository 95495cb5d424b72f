/*
 * Copies outgoing-goods slip headers and lines into a KoliPaletRaporuOlusturucu builder, keeping
 * only the serial-lot entries whose box or pallet the builder accepts through Icerir. FisEkle maps
 * a slip header, and SatirEkle emits one material and quantity pair for each accepted serial-lot
 * entry of a line. SatirlariEkle handles lines that may come from different slips: it adds each
 * line's own slip header before its quantities, then fills the report's order-number summary. The
 * builder must already have been started with its boxes and pallets, because Icerir filtering
 * depends on them.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.KoliPaletRaporu.Converters;

public static class MalCikisFisiKoliPaletDonusumu
{
    /// <summary>
    /// Maps header fields one to one; the only renamed field is the driver name, which goes into
    /// SurucuAdSoyad.
    /// </summary>
    public static void FisEkle(KoliPaletRaporuOlusturucu olusturucu, MalCikisFisi fis)
    {
        olusturucu.FisEkle(new KoliPaletRaporuFisRM
        {
            FisId = fis.Id,
            FisNo = fis.FisNo,
            FisTarihi = fis.FisTarihi,
            BelgeNo = fis.BelgeNo,
            Aciklama = fis.Aciklama,
            CariId = fis.CariId,
            CariKod = fis.CariKod,
            CariUnvan = fis.CariUnvan,
            SevkiyatPlaniKodu = fis.SevkiyatPlaniKodu,
            SevkiyatAdresiKod = fis.SevkiyatAdresiKod,
            SevkiyatAdresiAciklama = fis.SevkiyatAdresiAciklama,
            SurucuAdSoyad = fis.SurucuAd,
            Plaka = fis.Plaka,
            DorseNo = fis.DorseNo,
            TasiyiciKodu = fis.TasiyiciKodu,
            AmbarNo = fis.AmbarNo,
            AmbarAdi = fis.AmbarAdi,
            IsyeriNo = fis.IsyeriNo,
            IsyeriAdi = fis.IsyeriAdi
        });
    }

    public static void SatirEkle(KoliPaletRaporuOlusturucu olusturucu, MalCikisFisi fis, MalCikisFisSatiri satir)
    {
        // Each accepted serial-lot entry yields its own MiktarEkle call, and entries on other
        // boxes or pallets are skipped; a line with three entries, two of them on accepted boxes,
        // adds two quantities.
        foreach (var serilot in satir.SeriLotlar.Where(x => olusturucu.Icerir(x.KoliId, x.PaletId)))
        {
            // The material record is rebuilt for every entry, so each quantity is passed with its
            // own copy of the line's material data.
            var malzemeRM = new KoliPaletRaporuMalzemeRM
            {
                SiraNo = satir.SiraNo,
                MalzemeId = satir.UrunId,
                MalzemeKodu = satir.Kod,
                MalzemeAciklama = satir.Aciklama,
                MalzemeAciklama2 = satir.Aciklama2,
                MalzemeAciklama3 = satir.Aciklama3,
                Varyantli = satir.Varyantli,
                VaryantId = satir.VaryantId,
                VaryantKodu = satir.VaryantKodu,
                IzlemeTuru = satir.Izleme,
                StokYeriTakibi = satir.StokYeriTakibi,
                BirimSetiId = satir.BirimSetiId
            };

            var miktarRM = new KoliPaletRaporuMiktarRM
            {
                FisId = fis.Id,
                FisNo = fis.FisNo,
                SiraNo = satir.SiraNo,
                BirimId = satir.BirimId,
                BirimKodu = satir.Birim,
                Carpan1 = satir.Carpan1,
                Carpan2 = satir.Carpan2,
                Miktar = serilot.Miktar,
                AmbarNo = satir.AmbarNo,
                AmbarAdi = satir.AmbarAdi,
                SeriLotId = serilot.SeriLotId,
                SeriLotKodu = serilot.SeriLotKodu,
                SeriLotTuru = serilot.SeriLotTuru,
                IzlemeNumarasi = serilot.CikisIzlemeNumarasi,
                SonKullanmaTarihi = serilot.SonKullanmaTarihi == default ? null : serilot.SonKullanmaTarihi,
                ERPStokYeriId = serilot.ERPStokYeriId,
                ERPStokYeriKodu = serilot.ERPStokYeriKodu,
                SELNOTIAStokYeriId = serilot.SELNOTIAStokYeriId,
                SELNOTIAStokYeriKodu = serilot.SELNOTIAStokYeri?.Kod ?? string.Empty,
                GirisStokFisSatiriId = serilot.GirisStokFisSatiriId,
                GirisSeriLotHareketiId = serilot.GirisSeriLotHareketiId
            };

            olusturucu.MiktarEkle(malzemeRM, miktarRM);
        }
    }

    public static void SatirlariEkle(KoliPaletRaporuOlusturucu olusturucu, IEnumerable<MalCikisFisSatiri> satirlar)
    {
        // Lines are filtered first, so a line with no entry on an accepted box or pallet
        // contributes neither a header nor an order number; ToList makes the filter run once and
        // lets both the loop and the order-number summary reuse the same list.
        var filtrelenmisSatirlar = satirlar.Where(x => x.SeriLotlar.Any(y => olusturucu.Icerir(y.KoliId, y.PaletId)))
                                            .ToList();
        foreach (var satir in filtrelenmisSatirlar)
        {
            // FisEkle runs once per kept line, so a slip with several kept lines is passed to the
            // builder several times.
            MalCikisFisiKoliPaletDonusumu.FisEkle(olusturucu, satir.Fis);
            MalCikisFisiKoliPaletDonusumu.SatirEkle(olusturucu, satir.Fis, satir);
        }

        // Each kept line's order number is found among its own slip's orders by matching
        // SiparisERPId; unmatched lines and empty numbers are dropped and duplicates removed, so
        // lines on orders S1, S1 and S2 give "S1, S2". This replaces any earlier value.
        olusturucu.Rapor.SiparisNumaralari = string.Join(", ", filtrelenmisSatirlar.Select(x => x.Fis.Siparisler.FirstOrDefault(s => s.SiparisERPId == x.SiparisERPId)?.SiparisNo)
                                                                                   .Where(x => !string.IsNullOrEmpty(x))
                                                                                   .Distinct());
    }
}
