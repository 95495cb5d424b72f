/*
 * Three converters build a box and pallet report from a parameter object, each from a different
 * kind of outgoing-goods slip: the slip itself, a preparation slip or a loading slip. Each one
 * checks that its slip is set, starts a KoliPaletRaporuOlusturucu with the slip's id, number,
 * date, boxes and pallets, and feeds data through MalCikisFisiKoliPaletDonusumu before returning
 * the builder's Rapor. The plain slip adds one header and then all its lines directly. The
 * preparation and loading slips pass their lines' underlying outgoing-goods lines, so each header
 * comes from that line's own slip and the order-number summary is filled.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.KoliPaletRaporu.Converters
{
    public class MalCikisFisiKoliPaletRaporuConverter
    {
        public KoliPaletRaporuRM Convert(KoliPaletRaporuParametreler parametreler)
        {
            // Only this converter's slip is required; a missing slip throws
            // InvalidOperationException before any report is built.
            if (parametreler.MalCikisFisi == null)
            {
                throw new InvalidOperationException("Mal çıkış fiş alanı boş olamaz");
            }

            var malCikisFisi = parametreler.MalCikisFisi;

            // The lines' serial-lot entries are gathered once so that boxes and pallets referenced
            // only through entries are also passed to the builder alongside the slip's own lists.
            var paletIciKolilerSeriLotlardan = malCikisFisi.Satirlar.SelectMany(x => x.SeriLotlar).ToList();

            var olusturucu = KoliPaletRaporuOlusturucu.Baslat
            (
                parametreler,
                malCikisFisi,
                malCikisFisi.Id,
                malCikisFisi.FisNo,
                malCikisFisi.FisTarihi,
                malCikisFisi.Koliler.Concat(paletIciKolilerSeriLotlardan.Select(x => x.Koli)),
                malCikisFisi.Paletler.Concat(paletIciKolilerSeriLotlardan.Select(x => x.Palet))
            );

            // The single header is added before any line, and SatirEkle then adds the quantities
            // of every line under it.
            MalCikisFisiKoliPaletDonusumu.FisEkle(olusturucu, malCikisFisi);

            foreach (var satir in malCikisFisi.Satirlar)
            {
                MalCikisFisiKoliPaletDonusumu.SatirEkle(olusturucu, malCikisFisi, satir);
            }

            return olusturucu.Rapor;
        }
    }

    public class MalCikisHazirlikFisiKoliPaletRaporuConverter
    {
        public KoliPaletRaporuRM Convert(KoliPaletRaporuParametreler parametreler)
        {
            if (parametreler.MalCikisHazirlikFisi == null)
            {
                throw new InvalidOperationException("Mal çıkış hazırlık fiş alanı boş olamaz");
            }

            var malCikisHazirlikFisi = parametreler.MalCikisHazirlikFisi;

            var olusturucu = KoliPaletRaporuOlusturucu.Baslat
            (
                parametreler,
                malCikisHazirlikFisi,
                malCikisHazirlikFisi.Id,
                malCikisHazirlikFisi.FisNo,
                malCikisHazirlikFisi.FisTarihi,
                malCikisHazirlikFisi.Koliler,
                malCikisHazirlikFisi.Paletler
            );

            // Each preparation line is unwrapped to its outgoing-goods line; SatirlariEkle also
            // sets SiparisNumaralari, which the plain slip path leaves untouched.
            MalCikisFisiKoliPaletDonusumu.SatirlariEkle(olusturucu, malCikisHazirlikFisi.Satirlar.Select(x => x.MalCikisFisSatiri));

            return olusturucu.Rapor;
        }
    }

    public class MalCikisYuklemeFisiKoliPaletRaporuConverter
    {
        public KoliPaletRaporuRM Convert(KoliPaletRaporuParametreler parametreler)
        {
            if (parametreler.MalCikisYuklemeFisi == null)
            {
                throw new InvalidOperationException("Mal çıkış yükleme fiş alanı boş olamaz");
            }

            var malCikisYuklemeFisi = parametreler.MalCikisYuklemeFisi;

            var olusturucu = KoliPaletRaporuOlusturucu.Baslat
            (
                parametreler,
                malCikisYuklemeFisi,
                malCikisYuklemeFisi.Id,
                malCikisYuklemeFisi.FisNo,
                malCikisYuklemeFisi.FisTarihi,
                malCikisYuklemeFisi.Koliler,
                malCikisYuklemeFisi.Paletler
            );

            // Loading lines are unwrapped in the same way as preparation lines, giving the same
            // per-line headers and order-number summary.
            MalCikisFisiKoliPaletDonusumu.SatirlariEkle(olusturucu, malCikisYuklemeFisi.Satirlar.Select(x => x.MalCikisFisSatiri));

            return olusturucu.Rapor;
        }
    }
}
