/*
 * Builds numbers such as serial/lot and tracking numbers from ordered template parts and a context
 * of values, checks templates and shows previews. Olustur sorts the parts by Sira and joins the
 * text of each part, which is fixed text, a context code, a date in the part's format, or a
 * counter padded or cut to the part's length. Dogrula collects every broken rule as a message
 * instead of stopping at the first one. For tracking-number templates that are otherwise valid and
 * come with a context, it also builds a sample to check the length limit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Text
{
    public static class SablonVeNumaralarMotoru
    {
        // İzleme numarası en fazla 21 karakter olabilir.
        public const int IzlemeNoMaxUzunluk = 21;

        /// <summary>
        /// The parts are sorted by Sira, so input order does not matter, and parts with the same
        /// Sira keep their input order because OrderBy is stable. An empty part list gives an empty
        /// string.
        /// </summary>
        public static string Olustur(
            IEnumerable<SablonVeNumaralarDetay> parcalar,
            SablonVeNumaralarOlusturmaBaglami baglam)
        {
            if (parcalar is null) throw new ArgumentNullException(nameof(parcalar));
            if (baglam is null) throw new ArgumentNullException(nameof(baglam));

            StringBuilder sonuc = new();
            foreach (SablonVeNumaralarDetay parca in parcalar.OrderBy(x => x.Sira))
            {
                sonuc.Append(ParcaDegeriAl(parca, baglam));
            }
            return sonuc.ToString();
        }

        /// <summary>
        /// Uses a built-in sample context when none is given, so a template can be shown without
        /// real production data.
        /// </summary>
        public static string OnizlemeOlustur(
            IEnumerable<SablonVeNumaralarDetay> parcalar,
            SablonVeNumaralarTuru sablonTuru = SablonVeNumaralarTuru.SeriLot,
            SablonVeNumaralarOlusturmaBaglami? baglam = null)
        {
            return Olustur(parcalar, baglam ?? OnizlemeBaglamiOlustur());
        }

        /// <summary>
        /// An empty list means the template is valid. A null or empty part list returns at once
        /// with a single message, because no other rule can apply.
        /// </summary>
        public static List<string> Dogrula(
            IEnumerable<SablonVeNumaralarDetay> parcalar,
            SablonVeNumaralarTuru sablonTuru = SablonVeNumaralarTuru.SeriLot,
            SablonVeNumaralarOlusturmaBaglami? baglam = null)
        {
            List<string> hatalar = new();

            if (parcalar is null || !parcalar.Any())
            {
                hatalar.Add("En az bir alan eklenmelidir.");
                return hatalar;
            }

            List<SablonVeNumaralarDetay> parcaListesi = parcalar.OrderBy(x => x.Sira).ToList();

            // The allowed field kinds come from the helper for each template kind; any number of
            // parts outside that set adds only one message.
            HashSet<SablonVeNumaralarAlanTuru> izinliTurler = new(
                SablonVeNumaralarAlanTuruYardimci.TurleriAl(sablonTuru));

            if (parcaListesi.Any(x => !izinliTurler.Contains(x.Tur)))
            {
                hatalar.Add("Şablonda bu tür için kullanılamayan alan bulunmaktadır.");
            }

            if (sablonTuru == SablonVeNumaralarTuru.SeriLot ||
                sablonTuru == SablonVeNumaralarTuru.OzelVardiya)
            {
                if (!parcaListesi.Any(x =>
                    x.Tur == SablonVeNumaralarAlanTuru.ArtanNumara ||
                    x.Tur == SablonVeNumaralarAlanTuru.GunlukArtanNumara))
                {
                    hatalar.Add("Numara oluşturulabilmesi için şablonda Artan Numara veya Günlük Artan Numara alanlarından en az biri bulunmalıdır.");
                }
            }

            if (sablonTuru == SablonVeNumaralarTuru.IzlemeNo)
            {
                if (!parcaListesi.Any(x => x.Tur == SablonVeNumaralarAlanTuru.UretimNo))
                {
                    hatalar.Add("İzleme numarası oluşturulabilmesi için şablonda Üretim No alanı bulunmalıdır.");
                }
            }

            // Rows are counted from 1 in sorted order, so messages name the row by its position
            // after sorting, not by its Sira value.
            int sira = 1;
            foreach (SablonVeNumaralarDetay parca in parcaListesi)
            {
                if (parca.Tur == SablonVeNumaralarAlanTuru.SabitYazi)
                {
                    if (string.IsNullOrWhiteSpace(parca.Deger))
                    {
                        hatalar.Add($"{sira}. satır: Sabit yazı değeri boş olamaz.");
                    }
                }
                else if (SablonVeNumaralarAlanTuruYardimci.TarihAlaniMi(parca.Tur))
                {
                    TarihFormatiDogrula(parca.Deger, sira, hatalar);
                }
                else if (parca.Tur == SablonVeNumaralarAlanTuru.ArtanNumara ||
                         parca.Tur == SablonVeNumaralarAlanTuru.GunlukArtanNumara)
                {
                    // The counter length must parse as an integer above zero, e.g. "6" passes,
                    // while "0" or "abc" adds a message.
                    if (!int.TryParse(parca.Deger, out int uzunluk) || uzunluk <= 0)
                    {
                        hatalar.Add($"{sira}. satır: Artan numara uzunluğu pozitif bir sayı olmalıdır.");
                    }
                }

                sira++;
            }

            // The sample is built only from a template that passed every earlier rule; without a
            // context the length limit is not checked.
            if (sablonTuru == SablonVeNumaralarTuru.IzlemeNo &&
                hatalar.Count == 0 &&
                baglam is not null)
            {
                string ornek = Olustur(parcaListesi, baglam);
                if (ornek.Length > IzlemeNoMaxUzunluk)
                {
                    hatalar.Add($"Oluşturulan izleme numarası {ornek.Length} karakter olup maksimum {IzlemeNoMaxUzunluk} karakter sınırını aşıyor. Örnek: {ornek}");
                }
            }

            return hatalar;
        }

        private static SablonVeNumaralarOlusturmaBaglami OnizlemeBaglamiOlustur()
        {
            return new SablonVeNumaralarOlusturmaBaglami
            {
                MalzemeKodu = "MAMUL01",
                Tarih = new DateTime(2026, 6, 5),
                ArtanNumara = "1"
            };
        }

        /// <summary>
        /// Tests the format by formatting the current time with it; an invalid pattern raises
        /// FormatException, which becomes a message for that row.
        /// </summary>
        private static void TarihFormatiDogrula(string? format, int sira, List<string> hatalar)
        {
            if (string.IsNullOrWhiteSpace(format))
            {
                hatalar.Add($"{sira}. satır: Tarih formatı boş olamaz.");
                return;
            }

            try
            {
                _ = DateTime.Now.ToString(format, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                hatalar.Add($"{sira}. satır: Geçersiz tarih formatı.");
            }
        }

        /// <summary>
        /// Chooses the value of one part by its kind; fixed text and codes fall back to empty on
        /// null, and any kind not listed here gives an empty string, so that part adds nothing.
        /// </summary>
        private static string ParcaDegeriAl(
            SablonVeNumaralarDetay parca,
            SablonVeNumaralarOlusturmaBaglami baglam)
        {
            switch (parca.Tur)
            {
                case SablonVeNumaralarAlanTuru.SabitYazi:
                    return parca.Deger ?? string.Empty;
                case SablonVeNumaralarAlanTuru.MalzemeKodu:
                    return baglam.MalzemeKodu ?? string.Empty;
                case SablonVeNumaralarAlanTuru.UretimNo:
                    return baglam.UretimNo ?? string.Empty;
                case SablonVeNumaralarAlanTuru.Tarih:
                    return TarihFormatla(baglam.Tarih, parca.Deger);
                case SablonVeNumaralarAlanTuru.FisTarihi:
                    return TarihFormatla(baglam.FisTarihi, parca.Deger);
                case SablonVeNumaralarAlanTuru.KayitTarihi:
                    return TarihFormatla(baglam.KayitTarihi, parca.Deger);
                case SablonVeNumaralarAlanTuru.BaslangicTarihi:
                    return TarihFormatla(baglam.BaslangicTarihi, parca.Deger);
                case SablonVeNumaralarAlanTuru.TerminTarihi:
                    return TarihFormatla(baglam.TerminTarihi, parca.Deger);
                case SablonVeNumaralarAlanTuru.BitisTarihi:
                    return TarihFormatla(baglam.BitisTarihi, parca.Deger);
                case SablonVeNumaralarAlanTuru.ArtanNumara:
                    return NumaraFormatla(baglam.ArtanNumara, parca.Deger);
                case SablonVeNumaralarAlanTuru.GunlukArtanNumara:
                    return NumaraFormatla(baglam.GunlukArtanNumara, parca.Deger);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// A blank format falls back to dd.MM.yyyy; the invariant culture keeps names and
        /// separators the same on every machine.
        /// </summary>
        private static string TarihFormatla(DateTime tarih, string? format)
        {
            if (string.IsNullOrWhiteSpace(format))
            {
                format = "dd.MM.yyyy";
            }

            return tarih.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The length comes from the part's value and is 15 when that value is missing, not a
        /// number or not positive. Longer numbers keep only their last digits and shorter ones are
        /// padded with zeros on the left: with length 3, "7" gives "007" and "12345" gives "345".
        /// </summary>
        private static string NumaraFormatla(string numara, string? uzunlukDegeri)
        {
            if (!int.TryParse(uzunlukDegeri, out int uzunluk) || uzunluk <= 0)
            {
                uzunluk = 15;
            }

            string numaraMetni = numara ?? string.Empty;
            if (numaraMetni.Length > uzunluk)
            {
                return numaraMetni.Substring(numaraMetni.Length - uzunluk);
            }

            return numaraMetni.PadLeft(uzunluk, '0');
        }
    }
}
