/*
 * Maps template field kinds to Turkish display labels and back, and says which kinds each template
 * type offers. It also gives each kind's default value and whether the value is editable or a
 * date. Labels resolve in three layers: a per-template override for IzlemeNo or OzelVardiya, then
 * the general table, then the enum name. The reverse lookup searches the same tables, so every
 * label must stay unique across all three dictionaries.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Text
{
    public static class SablonVeNumaralarAlanTuruYardimci
    {
        /// <summary>
        /// General labels used when no template-specific override applies; TurAl searches this
        /// table first.
        /// </summary>
        private static readonly Dictionary<SablonVeNumaralarAlanTuru, string> _aciklamalar = new Dictionary<SablonVeNumaralarAlanTuru, string>
        {
            [SablonVeNumaralarAlanTuru.SabitYazi] = "Sabit Yazı",
            [SablonVeNumaralarAlanTuru.MalzemeKodu] = "Malzeme Kodu",
            [SablonVeNumaralarAlanTuru.Tarih] = "Tarih",
            [SablonVeNumaralarAlanTuru.FisTarihi] = "Fiş Tarihi",
            [SablonVeNumaralarAlanTuru.ArtanNumara] = "Artan Numara",
            [SablonVeNumaralarAlanTuru.GunlukArtanNumara] = "Günlük Artan Numara",
            [SablonVeNumaralarAlanTuru.UretimNo] = "Üretim No",
            [SablonVeNumaralarAlanTuru.KayitTarihi] = "Kayıt Tarihi",
            [SablonVeNumaralarAlanTuru.BaslangicTarihi] = "Başlangıç Tarihi",
            [SablonVeNumaralarAlanTuru.TerminTarihi] = "Termin Tarihi",
            [SablonVeNumaralarAlanTuru.BitisTarihi] = "Bitiş Tarihi"
        };

        /// <summary>
        /// Overrides used only when the template type is IzlemeNo.
        /// </summary>
        private static readonly Dictionary<SablonVeNumaralarAlanTuru, string> _izlemeNoAciklamalari = new Dictionary<SablonVeNumaralarAlanTuru, string>
        {
            [SablonVeNumaralarAlanTuru.Tarih] = "İzleme Oluşturma Tarihi"
        };

        /// <summary>
        /// Overrides used only when the template type is OzelVardiya.
        /// </summary>
        private static readonly Dictionary<SablonVeNumaralarAlanTuru, string> _ozelVardiyaAciklamalari = new Dictionary<SablonVeNumaralarAlanTuru, string>
        {
            [SablonVeNumaralarAlanTuru.Tarih] = "Oluşturma Tarihi",
            [SablonVeNumaralarAlanTuru.BaslangicTarihi] = "Vardiya Başlangıç Tarihi",
            [SablonVeNumaralarAlanTuru.BitisTarihi] = "Vardiya Bitiş Tarihi"
        };

        /// <summary>
        /// Kinds offered to every template type other than IzlemeNo and OzelVardiya.
        /// </summary>
        private static readonly IReadOnlyList<SablonVeNumaralarAlanTuru> _seriLotTurleri = new SablonVeNumaralarAlanTuru[]
        {
            SablonVeNumaralarAlanTuru.SabitYazi,
            SablonVeNumaralarAlanTuru.MalzemeKodu,
            SablonVeNumaralarAlanTuru.Tarih,
            SablonVeNumaralarAlanTuru.FisTarihi,
            SablonVeNumaralarAlanTuru.ArtanNumara,
            SablonVeNumaralarAlanTuru.GunlukArtanNumara
        };

        private static readonly IReadOnlyList<SablonVeNumaralarAlanTuru> _izlemeNoTurleri = new SablonVeNumaralarAlanTuru[]
        {
            SablonVeNumaralarAlanTuru.SabitYazi,
            SablonVeNumaralarAlanTuru.UretimNo,
            SablonVeNumaralarAlanTuru.Tarih,
            SablonVeNumaralarAlanTuru.KayitTarihi,
            SablonVeNumaralarAlanTuru.BaslangicTarihi,
            SablonVeNumaralarAlanTuru.TerminTarihi,
            SablonVeNumaralarAlanTuru.BitisTarihi,
            SablonVeNumaralarAlanTuru.ArtanNumara,
            SablonVeNumaralarAlanTuru.GunlukArtanNumara
        };

        private static readonly IReadOnlyList<SablonVeNumaralarAlanTuru> _ozelVardiyaTurleri = new SablonVeNumaralarAlanTuru[]
        {
            SablonVeNumaralarAlanTuru.SabitYazi,
            SablonVeNumaralarAlanTuru.Tarih,
            SablonVeNumaralarAlanTuru.BaslangicTarihi,
            SablonVeNumaralarAlanTuru.BitisTarihi,
            SablonVeNumaralarAlanTuru.ArtanNumara,
            SablonVeNumaralarAlanTuru.GunlukArtanNumara
        };

        /// <summary>
        /// Builds a new list on each access, in the enum's underlying-value order, including kinds
        /// that no template type offers.
        /// </summary>
        public static IReadOnlyList<SablonVeNumaralarAlanTuru> TumTurler =>
            Enum.GetValues(typeof(SablonVeNumaralarAlanTuru)).Cast<SablonVeNumaralarAlanTuru>().ToList();

        /// <summary>
        /// Each call returns the same shared static array, and any unlisted template type falls
        /// back to the serial/lot list.
        /// </summary>
        public static IReadOnlyList<SablonVeNumaralarAlanTuru> TurleriAl(SablonVeNumaralarTuru sablonTuru)
        {
            switch (sablonTuru)
            {
                case SablonVeNumaralarTuru.IzlemeNo:
                    return _izlemeNoTurleri;
                case SablonVeNumaralarTuru.OzelVardiya:
                    return _ozelVardiyaTurleri;
                default:
                    return _seriLotTurleri;
            }
        }

        /// <summary>
        /// A null template type skips both override checks. A kind without a label falls back to
        /// its enum name, for example "SabitYazi".
        /// </summary>
        public static string AciklamaAl(SablonVeNumaralarAlanTuru tur, SablonVeNumaralarTuru? sablonTuru = null)
        {
            if (sablonTuru == SablonVeNumaralarTuru.IzlemeNo &&
                _izlemeNoAciklamalari.TryGetValue(tur, out string izlemeAciklama))
            {
                return izlemeAciklama;
            }

            return sablonTuru == SablonVeNumaralarTuru.OzelVardiya &&
                _ozelVardiyaAciklamalari.TryGetValue(tur, out string ozelVardiyaAciklama)
                    ? ozelVardiyaAciklama
                    : _aciklamalar.TryGetValue(tur, out string genelAciklama) ? genelAciklama : tur.ToString();
        }

        /// <summary>
        /// Uses exact, case-sensitive matching. "Vardiya Bitiş Tarihi" maps back to BitisTarihi,
        /// while a label produced by AciklamaAl's enum-name fallback is not found and yields null.
        /// </summary>
        public static SablonVeNumaralarAlanTuru? TurAl(string aciklama)
        {
            foreach (KeyValuePair<SablonVeNumaralarAlanTuru, string> item in _aciklamalar)
            {
                if (item.Value == aciklama)
                {
                    return item.Key;
                }
            }

            foreach (KeyValuePair<SablonVeNumaralarAlanTuru, string> item in _izlemeNoAciklamalari)
            {
                if (item.Value == aciklama)
                {
                    return item.Key;
                }
            }

            foreach (KeyValuePair<SablonVeNumaralarAlanTuru, string> item in _ozelVardiyaAciklamalari)
            {
                if (item.Value == aciklama)
                {
                    return item.Key;
                }
            }

            return null;
        }

        /// <summary>
        /// The six date kinds here must match TarihAlaniMi. Counter kinds get "15", and all other
        /// kinds get an empty string.
        /// </summary>
        public static string VarsayilanDegerAl(SablonVeNumaralarAlanTuru tur)
        {
            switch (tur)
            {
                case SablonVeNumaralarAlanTuru.Tarih:
                case SablonVeNumaralarAlanTuru.FisTarihi:
                case SablonVeNumaralarAlanTuru.KayitTarihi:
                case SablonVeNumaralarAlanTuru.BaslangicTarihi:
                case SablonVeNumaralarAlanTuru.TerminTarihi:
                case SablonVeNumaralarAlanTuru.BitisTarihi:
                    return "yyyyMMdd";
                case SablonVeNumaralarAlanTuru.ArtanNumara:
                case SablonVeNumaralarAlanTuru.GunlukArtanNumara:
                    return "15";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns false only for MalzemeKodu and UretimNo.
        /// </summary>
        public static bool DegerDuzenlenebilirMi(SablonVeNumaralarAlanTuru tur)
        {
            return tur != SablonVeNumaralarAlanTuru.MalzemeKodu && tur != SablonVeNumaralarAlanTuru.UretimNo;
        }

        public static bool TarihAlaniMi(SablonVeNumaralarAlanTuru tur)
        {
            return tur == SablonVeNumaralarAlanTuru.Tarih ||
                tur == SablonVeNumaralarAlanTuru.FisTarihi ||
                tur == SablonVeNumaralarAlanTuru.KayitTarihi ||
                tur == SablonVeNumaralarAlanTuru.BaslangicTarihi ||
                tur == SablonVeNumaralarAlanTuru.TerminTarihi ||
                tur == SablonVeNumaralarAlanTuru.BitisTarihi;
        }
    }
}
