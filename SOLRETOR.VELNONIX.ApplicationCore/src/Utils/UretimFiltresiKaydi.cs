/*
 * Converts a saved production-list filter between a typed DTO and flat FILTRE rows keyed by a
 * group/order pair, and also stores two list-display settings. Yaz turns a filter into one row per
 * cell in Hucreler, all stamped with the user, the slot number and a description. Oku collects the
 * rows of one slot into a dictionary and parses each cell back into dates, numbers, enums and
 * warehouse lists. GosterimYaz and GosterimOku do the same for the display settings under group
 * "100" with NO 0. The same helpers are used in both directions, so the written text is always in
 * a form the reader parses.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Utils
{
    public static class UretimFiltresiKaydi
    {
        public const string Tip = "urt";
        public const string GosterimGrubu = "100";
        public const short GenelNo = 1;
        public const short SonNo = 10;
        public const string GenelAciklama = "Genel";

        /// <summary>
        /// Fixed list of (group, order) cells that Yaz emits, in this order; there are 39. Yaz
        /// looks up every cell in its dictionary, so adding a cell here without a matching entry
        /// there throws KeyNotFoundException. A dictionary entry with no cell here is never
        /// written.
        /// </summary>
        private static readonly int[][] Hucreler = new[]
        {
            new[] {0, 0}, new[] {0, 1},
            new[] {1, 0}, new[] {1, 1},
            new[] {2, 0}, new[] {2, 1},
            new[] {3, 0}, new[] {3, 1},
            new[] {4, 0}, new[] {4, 1}, new[] {4, 2}, new[] {4, 3},
            new[] {5, 0}, new[] {5, 1},
            new[] {6, 0}, new[] {6, 1},
            new[] {7, 0}, new[] {7, 1}, new[] {7, 2},
            new[] {8, 0}, new[] {9, 0}, new[] {9, 1},
            new[] {10, 0}, new[] {11, 0}, new[] {12, 0},
            new[] {13, 0}, new[] {13, 1}, new[] {13, 2},
            new[] {14, 0}, new[] {15, 0}, new[] {15, 1}, new[] {15, 2},
            new[] {16, 0}, new[] {16, 1}, new[] {16, 2}, new[] {16, 3}, new[] {16, 4},
            new[] {17, 0}, new[] {18, 0}
        };

        /// <summary>
        /// Only rows whose NO equals the slot are read. If there are none, Kayitli is false, the
        /// default description is used and every field stays empty or null.
        /// </summary>
        public static KayitliUretimFiltresiDTO Oku(short no, IEnumerable<FILTRE> satirlar)
        {
            var kayit = (satirlar ?? Enumerable.Empty<FILTRE>()).Where(x => x.NO == no).ToList();
            var degerler = new Dictionary<string, string>();

            foreach (var satir in kayit)
            {
                // Anahtar trims both parts, so "4 " and "4" hit the same key. When duplicate rows
                // exist for a cell, the last one wins, and a null value is stored as empty.
                degerler[Anahtar(satir.grup, satir.sira)] = satir.deger ?? string.Empty;
            }

            // A missing cell and a blank cell both read as an empty string, so the parsers below
            // only have to handle text.
            Func<int, int, string> oku = delegate(int grup, int sira)
            {
                string deger;
                return degerler.TryGetValue(Anahtar(grup, sira), out deger) ? (deger ?? string.Empty).Trim() : string.Empty;
            };

            // The description comes from the first row that has a non-blank ACK.
            var ack = kayit.Select(x => x.ACK).FirstOrDefault(x => !string.IsNullOrWhiteSpace(x));
            var sonuc = new KayitliUretimFiltresiDTO
            {
                No = no,
                Aciklama = string.IsNullOrWhiteSpace(ack) ? VarsayilanAciklama(no) : ack.Trim(),
                Kayitli = kayit.Count > 0,
                Gruplama = oku(13, 0) == "0" ? string.Empty : oku(13, 0),
                GruplamaOperasyonIdleri = SayilariAyir(oku(13, 1)),
                GruplamaIstasyonIdleri = SayilariAyir(oku(13, 2))
            };

            // Start bounds become midnight and end bounds become 23:59:59 of the stored day, so a
            // one-day range covers that whole day.
            sonuc.Filtre.KayitTarihiIlk = GunBasi(oku(0, 0));
            sonuc.Filtre.KayitTarihiSon = GunSonu(oku(0, 1));
            sonuc.Filtre.BaslangicTarihiIlk = GunBasi(oku(1, 0));
            sonuc.Filtre.BaslangicTarihiSon = GunSonu(oku(1, 1));
            sonuc.Filtre.BitisTarihiIlk = GunBasi(oku(2, 0));
            sonuc.Filtre.BitisTarihiSon = GunSonu(oku(2, 1));
            sonuc.Filtre.TerminTarihiIlk = GunBasi(oku(3, 0));
            sonuc.Filtre.TerminTarihiSon = GunSonu(oku(3, 1));
            sonuc.Filtre.UretimNo = oku(4, 0);
            sonuc.Filtre.UretimAciklamasi = oku(4, 1);
            sonuc.Filtre.AnaUretimNo = oku(4, 2);
            // Yaz strips the stars before storing, and IcindeGecen adds them back for contains
            // matching.
            sonuc.Filtre.ProjeKodu = IcindeGecen(oku(4, 3));
            // Numbers that are not defined UretimDurumu values are dropped rather than failing the
            // read.
            sonuc.Filtre.Durumlar = SayilariAyir(oku(5, 0))
                .Where(x => Enum.IsDefined(typeof(UretimDurumu), (short)x))
                .Select(x => (UretimDurumu)(short)x)
                .ToList();
            sonuc.Filtre.StatuId = Sayi(oku(5, 1));
            sonuc.Filtre.ReceteKodu = oku(6, 0);
            sonuc.Filtre.ReceteAciklamasi = oku(6, 1);
            sonuc.Filtre.MamulKodu = oku(7, 0);
            sonuc.Filtre.MamulAciklamasi = IcindeGecen(oku(7, 1));
            // Only the first warehouse number in the stored text is used, and it is null if none
            // parses. For "007, Depo" the result is 7.
            sonuc.Filtre.UretimAmbariNo = AmbarNolari(oku(7, 2)).Cast<short?>().FirstOrDefault();
            sonuc.Filtre.SiparisNo = oku(8, 0);
            sonuc.Filtre.CariKod = oku(9, 0);
            sonuc.Filtre.CariUnvan = IcindeGecen(oku(9, 1));
            sonuc.Filtre.ERPFisiIslendi = EvetHayir(oku(10, 0));
            // Only "1" gives true; any other value, including "0", gives null, never false.
            sonuc.Filtre.TekliftenGelenler = oku(11, 0) == "1" ? true : (bool?)null;
            sonuc.Filtre.SarfSatiriAmbarNolari = AmbarNolari(oku(12, 0));

            // Non-numeric values and numbers that are not defined enum members both become null.
            var planlamaDurumu = Sayi(oku(14, 0));
            sonuc.Filtre.PlanlamaDurumu = planlamaDurumu.HasValue &&
                                          Enum.IsDefined(typeof(UretimPlanlamaDurumu), planlamaDurumu.Value)
                ? (UretimPlanlamaDurumu?)planlamaDurumu.Value
                : null;
            sonuc.Filtre.OzelKod1 = oku(15, 0);
            sonuc.Filtre.OzelKod2 = oku(15, 1);
            sonuc.Filtre.OzelKod3 = oku(15, 2);
            sonuc.Filtre.IsEmriRotaId = Sayi(oku(16, 0));
            sonuc.Filtre.IsEmriOperasyonId = Sayi(oku(16, 1));
            sonuc.Filtre.IsEmriIstasyonId = Sayi(oku(16, 2));
            sonuc.Filtre.IsEmriMakineId = Sayi(oku(16, 3));
            sonuc.Filtre.IsEmriOperatorNo = Sayi(oku(16, 4));
            sonuc.Filtre.IsEmriIstasyondaGoruntuleniyor = EvetHayir(oku(17, 0));
            var tur = Sayi(oku(18, 0));
            sonuc.Filtre.UretimTuru = tur.HasValue && Enum.IsDefined(typeof(VarsayilanUretimTuru), tur.Value)
                ? (VarsayilanUretimTuru?)tur.Value
                : null;

            return sonuc;
        }

        /// <summary>
        /// Settings rows are picked by group only, regardless of NO. For each order, the last
        /// matching row wins.
        /// </summary>
        public static UretimListeGosterimiDTO GosterimOku(IEnumerable<FILTRE> satirlar)
        {
            var kayitlar = (satirlar ?? Enumerable.Empty<FILTRE>())
                .Where(x => (x.grup ?? string.Empty).Trim() == GosterimGrubu)
                .ToList();

            var sonKayittanIlkKayda = kayitlar
                .Where(x => (x.sira ?? string.Empty).Trim() == "0")
                .Select(x => (x.deger ?? string.Empty).Trim())
                .LastOrDefault();
            var kayitSayisi = kayitlar
                .Where(x => (x.sira ?? string.Empty).Trim() == "1")
                .Select(x => Sayi(x.deger))
                .LastOrDefault();

            // Only "2" means newest first. A count that is missing, non-numeric or not positive
            // becomes 0.
            return new UretimListeGosterimiDTO
            {
                SonKayittanIlkKayda = sonKayittanIlkKayda == "2",
                KayitSayisi = kayitSayisi.HasValue && kayitSayisi.Value > 0 ? kayitSayisi.Value : 0
            };
        }

        public static List<FILTRE> Yaz(string kullanici, KayitliUretimFiltresiDTO kayit, Func<short, string> ambarAdi = null)
        {
            if (kayit == null)
            {
                throw new ArgumentNullException(nameof(kayit));
            }
            // Slots are limited to GenelNo..SonNo (1 to 10). NO 0 is kept for the display-settings
            // rows.
            if (kayit.No < GenelNo || kayit.No > SonNo)
            {
                throw new ArgumentOutOfRangeException(nameof(kayit), $"Filtre kayıt yeri 1 ile 10 arasında olmalı: {kayit.No}");
            }

            // A null filter is written as a default UretimFiltre, so every cell is still emitted.
            var filtre = kayit.Filtre ?? new UretimFiltre();
            var aciklama = string.IsNullOrWhiteSpace(kayit.Aciklama) ? VarsayilanAciklama(kayit.No) : kayit.Aciklama.Trim();
            // Without a name callback, or when it returns null, warehouses are written as codes
            // only.
            Func<short, string> ad = delegate(short no) { return ambarAdi == null ? string.Empty : (ambarAdi(no) ?? string.Empty); };
            var degerler = new Dictionary<string, string>();

            degerler[Anahtar(0, 0)] = Tarih(filtre.KayitTarihiIlk);
            degerler[Anahtar(0, 1)] = Tarih(filtre.KayitTarihiSon);
            degerler[Anahtar(1, 0)] = Tarih(filtre.BaslangicTarihiIlk);
            degerler[Anahtar(1, 1)] = Tarih(filtre.BaslangicTarihiSon);
            degerler[Anahtar(2, 0)] = Tarih(filtre.BitisTarihiIlk);
            degerler[Anahtar(2, 1)] = Tarih(filtre.BitisTarihiSon);
            degerler[Anahtar(3, 0)] = Tarih(filtre.TerminTarihiIlk);
            degerler[Anahtar(3, 1)] = Tarih(filtre.TerminTarihiSon);
            degerler[Anahtar(4, 0)] = Metin(filtre.UretimNo);
            degerler[Anahtar(4, 1)] = Metin(filtre.UretimAciklamasi);
            degerler[Anahtar(4, 2)] = Metin(filtre.AnaUretimNo);
            degerler[Anahtar(4, 3)] = Metin(filtre.ProjeKodu).Trim('*');
            // Statuses are deduplicated and sorted, then written as numbers joined with ", ".
            // SayilariAyir splits them back on the commas.
            degerler[Anahtar(5, 0)] = string.Join(", ", filtre.Durumlar.Distinct().OrderBy(x => x).Select(x => ((short)x).ToString(CultureInfo.InvariantCulture)));
            degerler[Anahtar(5, 1)] = Sayi(filtre.StatuId);
            degerler[Anahtar(6, 0)] = Metin(filtre.ReceteKodu);
            degerler[Anahtar(6, 1)] = Metin(filtre.ReceteAciklamasi);
            degerler[Anahtar(7, 0)] = Metin(filtre.MamulKodu);
            degerler[Anahtar(7, 1)] = Metin(filtre.MamulAciklamasi).Trim('*');
            // Written as the zero-padded code, then ", " and the name. For example, warehouse 7
            // named "Depo" gives "007, Depo", and AmbarNolari reads 7 back because the digits are
            // followed by a comma.
            degerler[Anahtar(7, 2)] = filtre.UretimAmbariNo.HasValue ? AmbarMetni(filtre.UretimAmbariNo.Value, ad(filtre.UretimAmbariNo.Value), ", ") : string.Empty;
            degerler[Anahtar(8, 0)] = Metin(filtre.SiparisNo);
            degerler[Anahtar(9, 0)] = Metin(filtre.CariKod);
            degerler[Anahtar(9, 1)] = Metin(filtre.CariUnvan).Trim('*');
            degerler[Anahtar(10, 0)] = EvetHayir(filtre.ERPFisiIslendi);
            degerler[Anahtar(11, 0)] = filtre.TekliftenGelenler == true ? "1" : string.Empty;
            // Entries are joined with ", " and each code is separated from its name by ": ". For
            // example, 3 named "A" and 12 with no name give "003: A, 012", which AmbarNolari reads
            // as 3 and 12.
            degerler[Anahtar(12, 0)] = string.Join(", ", filtre.SarfSatiriAmbarNolari.Distinct().OrderBy(x => x).Select(x => AmbarMetni(x, ad(x), ": ")));
            degerler[Anahtar(13, 0)] = Metin(kayit.Gruplama);
            // Grouping ids are deduplicated but keep their order; they are not sorted.
            degerler[Anahtar(13, 1)] = string.Join(", ", kayit.GruplamaOperasyonIdleri.Distinct());
            degerler[Anahtar(13, 2)] = string.Join(", ", kayit.GruplamaIstasyonIdleri.Distinct());
            degerler[Anahtar(14, 0)] = filtre.PlanlamaDurumu.HasValue ? ((int)filtre.PlanlamaDurumu.Value).ToString(CultureInfo.InvariantCulture) : string.Empty;
            degerler[Anahtar(15, 0)] = Metin(filtre.OzelKod1);
            degerler[Anahtar(15, 1)] = Metin(filtre.OzelKod2);
            degerler[Anahtar(15, 2)] = Metin(filtre.OzelKod3);
            degerler[Anahtar(16, 0)] = Sayi(filtre.IsEmriRotaId);
            degerler[Anahtar(16, 1)] = Sayi(filtre.IsEmriOperasyonId);
            degerler[Anahtar(16, 2)] = Sayi(filtre.IsEmriIstasyonId);
            degerler[Anahtar(16, 3)] = Sayi(filtre.IsEmriMakineId);
            degerler[Anahtar(16, 4)] = Sayi(filtre.IsEmriOperatorNo);
            degerler[Anahtar(17, 0)] = EvetHayir(filtre.IsEmriIstasyondaGoruntuleniyor);
            degerler[Anahtar(18, 0)] = filtre.UretimTuru.HasValue ? ((int)filtre.UretimTuru.Value).ToString(CultureInfo.InvariantCulture) : string.Empty;

            // One row per cell in Hucreler order. Every row shares the user, Tip, slot number and
            // description, so Oku can find the whole set by NO.
            return Hucreler.Select(h => new FILTRE
            {
                user_ = kullanici ?? string.Empty,
                grup = h[0].ToString(CultureInfo.InvariantCulture),
                sira = h[1].ToString(CultureInfo.InvariantCulture),
                deger = degerler[Anahtar(h[0], h[1])],
                tip = Tip,
                NO = kayit.No,
                ACK = aciklama
            }).ToList();
        }

        /// <summary>
        /// Always two rows with NO 0, which is outside the filter slots 1 to 10.
        /// </summary>
        public static List<FILTRE> GosterimYaz(string kullanici, UretimListeGosterimiDTO gosterim)
        {
            if (gosterim == null)
            {
                throw new ArgumentNullException(nameof(gosterim));
            }

            return new List<FILTRE>
            {
                new FILTRE
                {
                    user_ = kullanici ?? string.Empty,
                    grup = GosterimGrubu,
                    sira = "0",
                    deger = gosterim.SonKayittanIlkKayda ? "2" : "1",
                    tip = Tip,
                    NO = 0
                },
                new FILTRE
                {
                    user_ = kullanici ?? string.Empty,
                    grup = GosterimGrubu,
                    sira = "1",
                    deger = gosterim.KayitSayisi > 0
                        ? gosterim.KayitSayisi.ToString(CultureInfo.InvariantCulture)
                        : string.Empty,
                    tip = Tip,
                    NO = 0
                }
            };
        }

        /// <summary>
        /// Slot 1 is "Genel"; any other slot is named by its number minus one, so slot 4 gives "3".
        /// </summary>
        public static string VarsayilanAciklama(short no)
        {
            return no == GenelNo ? GenelAciklama : (no - 1).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Existing stars are stripped before wrapping, so " *abc " gives "*abc*". Text made only
        /// of stars or spaces gives an empty string.
        /// </summary>
        public static string IcindeGecen(string metin)
        {
            var deger = (metin ?? string.Empty).Trim().Trim('*');
            return deger.Length == 0 ? string.Empty : "*" + deger + "*";
        }

        public static List<short> AmbarNolari(string metin)
        {
            if (string.IsNullOrWhiteSpace(metin))
            {
                return new List<short>();
            }

            var sonuc = new List<short>();
            // A number counts only at the start of the text or after a comma, and only when it is
            // followed by ":", "," or the end. This keeps digits inside a name that follows a
            // colon from being taken. Duplicates are skipped and the first-seen order is kept.
            foreach (Match eslesme in Regex.Matches(metin, @"(?:^|,)\s*(\d{1,4})\s*(?=[:,]|$)"))
            {
                short no;
                if (short.TryParse(eslesme.Groups[1].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out no) && !sonuc.Contains(no))
                {
                    sonuc.Add(no);
                }
            }
            short kayitli;
            // Used only when the pattern found nothing. It accepts a plain number the pattern
            // rejects, such as 12345 (five digits) or a signed value.
            if (sonuc.Count == 0 && short.TryParse(metin.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out kayitli))
            {
                sonuc.Add(kayitli);
            }
            return sonuc;
        }

        private static string Anahtar(object grup, object sira)
        {
            // Takes objects so that int cells from Hucreler and string cells from rows build the
            // same key, for example "4/0".
            return Convert.ToString(grup, CultureInfo.InvariantCulture).Trim() + "/" +
                   Convert.ToString(sira, CultureInfo.InvariantCulture).Trim();
        }

        private static string AmbarMetni(short no, string ad, string ayirici)
        {
            // Pads the code to at least three digits, so 7 becomes "007" and 1234 stays "1234".
            var kod = no.ToString("000", CultureInfo.InvariantCulture);
            return string.IsNullOrWhiteSpace(ad) ? kod : kod + ayirici + ad.Trim();
        }

        private static string Metin(string deger)
        {
            return (deger ?? string.Empty).Trim();
        }

        private static string Sayi(int? deger)
        {
            return deger.HasValue ? deger.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
        }

        private static int? Sayi(string deger)
        {
            int sonuc;
            // Blank or non-numeric text gives null, which callers turn into an empty field.
            return int.TryParse((deger ?? string.Empty).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out sonuc)
                ? (int?)sonuc
                : null;
        }

        private static List<int> SayilariAyir(string metin)
        {
            // Accepts commas or semicolons and skips pieces that are not numbers. For example, "3;
            // x, 3,5" gives [3, 5].
            return (metin ?? string.Empty)
                .Split(new[] {',', ';'}, StringSplitOptions.RemoveEmptyEntries)
                .Select(Sayi)
                .Where(x => x.HasValue)
                .Select(x => x.Value)
                .Distinct()
                .ToList();
        }

        private static string EvetHayir(bool? deger)
        {
            return deger.HasValue ? (deger.Value ? "1" : "0") : string.Empty;
        }

        private static bool? EvetHayir(string deger)
        {
            // Matches exactly, so callers must pass trimmed text, as oku does.
            if (deger == "1") return true;
            return deger == "0" ? (bool?)false : null;
        }

        private static string Tarih(DateTime? tarih)
        {
            if (!tarih.HasValue) return string.Empty;
            // Writes only the date part in the current culture's short date pattern. TarihOku
            // tries the current culture first, so text written and read under the same culture
            // round-trips.
            return tarih.Value.Date.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, CultureInfo.CurrentCulture);
        }

        private static DateTime? TarihOku(string metin)
        {
            if (string.IsNullOrWhiteSpace(metin)) return null;
            DateTime tarih;
            if (DateTime.TryParse(metin, CultureInfo.CurrentCulture, DateTimeStyles.None, out tarih)) return tarih;
            // Falls back to the invariant culture when the current culture cannot parse the text;
            // null if both fail.
            return DateTime.TryParse(metin, CultureInfo.InvariantCulture, DateTimeStyles.None, out tarih) ? tarih : (DateTime?)null;
        }

        private static DateTime? GunBasi(string metin)
        {
            var tarih = TarihOku(metin);
            return tarih.HasValue ? tarih.Value.Date : (DateTime?)null;
        }

        private static DateTime? GunSonu(string metin)
        {
            var tarih = TarihOku(metin);
            // Midnight of the next day minus one second gives the last second of the stored day.
            return tarih.HasValue ? tarih.Value.Date.AddDays(1).AddSeconds(-1) : (DateTime?)null;
        }
    }
}
