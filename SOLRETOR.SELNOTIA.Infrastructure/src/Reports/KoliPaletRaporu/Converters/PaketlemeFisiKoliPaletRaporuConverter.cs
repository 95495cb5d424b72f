/*
 * Builds a box and pallet report from the packing slip held in the parameters. It starts the
 * builder with the slip's boxes and pallets plus those referenced by the lines' tracking entries,
 * and adds one header built from the packing slip. Then, for each line, it adds one quantity per
 * tracking entry whose box or pallet the builder accepts. Shipment, driver and document fields are
 * blanked in the header, and the customer fields are copied from the report as the builder set
 * them.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.KoliPaletRaporu.Converters
{
    public class PaketlemeFisiKoliPaletRaporuConverter
    {
        public KoliPaletRaporuRM Convert(KoliPaletRaporuParametreler parametreler)
        {
            // A missing packing slip throws InvalidOperationException before the builder is
            // started.
            if (parametreler.PaketlemeFisi == null)
            {
                throw new InvalidOperationException("Paketleme fiş alanı boş olamaz");
            }

            var paketlemeFisi = parametreler.PaketlemeFisi;

            // The tracking entries are materialized once and reused for both the box and the
            // pallet lists, so boxes and pallets reachable only through entries are also accepted
            // by Icerir.
            var paletIciKolilerIzlemelerden = paketlemeFisi.Satirlar.SelectMany(x => x.Izlemeler).ToList();

            var olusturucu = KoliPaletRaporuOlusturucu.Baslat
            (
                parametreler,
                paketlemeFisi,
                paketlemeFisi.Id,
                paketlemeFisi.FisNo,
                paketlemeFisi.FisTarihi,
                paketlemeFisi.Koliler.Concat(paletIciKolilerIzlemelerden.Select(x => x.Koli)),
                paketlemeFisi.Paletler.Concat(paletIciKolilerIzlemelerden.Select(x => x.Palet))
            );

            olusturucu.FisEkle(new KoliPaletRaporuFisRM()
            {
                FisId = paketlemeFisi.Id,
                FisNo = paketlemeFisi.FisNo,
                FisTarihi = paketlemeFisi.FisTarihi,
                BelgeNo = string.Empty,
                Aciklama = paketlemeFisi.Aciklama,
                CariId = olusturucu.Rapor.CariId,
                CariKod = olusturucu.Rapor.CariKod,
                CariUnvan = olusturucu.Rapor.CariUnvan,
                SevkiyatPlaniKodu = string.Empty,
                SevkiyatAdresiKod = string.Empty,
                SevkiyatAdresiAciklama = string.Empty,
                SurucuAdSoyad = string.Empty,
                Plaka = string.Empty,
                DorseNo = string.Empty,
                TasiyiciKodu = string.Empty,
                AmbarNo = paketlemeFisi.AmbarNo,
                AmbarAdi = paketlemeFisi.AmbarAdi,
                IsyeriNo = paketlemeFisi.IsyeriNo,
                IsyeriAdi = paketlemeFisi.IsyeriAdi
            });

            foreach (var paketlemeFisSatiri in paketlemeFisi.Satirlar)
            {
                // One material record is built per line and shared by all of that line's
                // quantities; a line with no accepted entries builds it but adds nothing.
                var malzemeRM = new KoliPaletRaporuMalzemeRM
                {
                    SiraNo = paketlemeFisSatiri.SiraNo,
                    MalzemeId = paketlemeFisSatiri.MalzemeId,
                    MalzemeKodu = paketlemeFisSatiri.MalzemeKodu,
                    MalzemeAciklama = paketlemeFisSatiri.MalzemeAciklamasi,
                    MalzemeAciklama2 = string.Empty,
                    MalzemeAciklama3 = string.Empty,
                    Varyantli = paketlemeFisSatiri.Varyantli,
                    VaryantId = paketlemeFisSatiri.VaryantId,
                    VaryantKodu = paketlemeFisSatiri.VaryantKodu,
                    IzlemeTuru = paketlemeFisSatiri.Izleme,
                    StokYeriTakibi = paketlemeFisSatiri.StokYeriTakibi,
                    BirimSetiId = paketlemeFisSatiri.BirimSetiId
                };

                // Entries on boxes or pallets the builder does not accept are skipped, so each
                // call adds exactly one tracking entry's quantity.
                foreach (var izleme in paketlemeFisSatiri.Izlemeler.Where(x => olusturucu.Icerir(x.KoliId, x.PaletId)))
                {
                    var miktarRM = new KoliPaletRaporuMiktarRM
                    {
                        FisId = paketlemeFisi.Id,
                        FisNo = paketlemeFisi.FisNo,
                        SiraNo = paketlemeFisSatiri.SiraNo,
                        BirimId = paketlemeFisSatiri.BirimId,
                        BirimKodu = paketlemeFisSatiri.Birim,
                        Carpan1 = paketlemeFisSatiri.Carpan1,
                        Carpan2 = paketlemeFisSatiri.Carpan2,
                        Miktar = izleme.Miktar,
                        AmbarNo = paketlemeFisSatiri.AmbarNo,
                        AmbarAdi = paketlemeFisi.AmbarAdi,
                        SeriLotId = izleme.SeriLotId,
                        SeriLotKodu = izleme.SeriLotKodu,
                        SeriLotTuru = izleme.SeriLotTuru,
                        IzlemeNumarasi = izleme.IzlemeNumarasi,
                        SonKullanmaTarihi = izleme.SonKullanmaTarihi == default ? null : izleme.SonKullanmaTarihi,
                        ERPStokYeriId = izleme.ERPStokYeriId,
                        ERPStokYeriKodu = izleme.ERPStokYeriKodu,
                        SELNOTIAStokYeriId = izleme.SELNOTIAStokYeriId,
                        SELNOTIAStokYeriKodu = izleme.SELNOTIAStokYeri?.Kod ?? string.Empty,
                        GirisStokFisSatiriId = izleme.KaynakStokFisSatiriErpId,
                        GirisSeriLotHareketiId = izleme.KaynakSeriLotHareketiErpId
                    };

                    olusturucu.MiktarEkle(malzemeRM, miktarRM);
                }
            }

            return olusturucu.Rapor;
        }
    }
}
