/*
 * Builds the field-level difference list for revision records by reflecting over a type's simple
 * public properties and comparing two states of a record. Karsilastir handles one record: a null
 * old state yields Eklendi entries, a null new state yields Silindi entries, and two states yield
 * Degistirildi entries only for fields that differ under AyniMi. ListeKarsilastir pairs child
 * records by their id and sends each pair through Karsilastir. Property metadata is read once per
 * type and kept in a locked static cache. DegerMetni turns each value into the stored text and
 * masks fields whose names look like secrets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Utils {
    /// <summary>Kaydedilen iki hâlin alanlarını karşılaştırıp revizyon kayıtlarındaki farkları üretir.</summary>
    public static class DegisiklikKarsilastirici {
        /// <summary>
        /// Written in place of any non-empty value of a hidden field, so the revision shows that
        /// something was set without showing what.
        /// </summary>
        public const string GizliDeger = "***";

        /// <summary>
        /// Cached metadata for one compared property: the PropertyInfo used to read values, the
        /// code stored in AlanKodu, the display name and whether values are masked.
        /// </summary>
        private class AlanTanimi {
            public PropertyInfo Ozellik { get; set; }
            public string Kod { get; set; }
            public string Ad { get; set; }
            public bool Gizli { get; set; }
        }

        /// <summary>Şifre benzeri alan adlarını tanır; bu alanların değerleri gizlenir.</summary>
        private static readonly Regex GizliAlanDeseni = new Regex("parola|sifre|şifre|password|token|secret", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>
        /// Keyed by the generic type T, not by the runtime type of the objects, so properties
        /// declared only on a derived class are not compared when T is the base type.
        /// </summary>
        private static readonly Dictionary<Type, List<AlanTanimi>> AlanOnbellegi = new Dictionary<Type, List<AlanTanimi>>();

        /// <summary>İlk kayıt ekleme olayında, son kayıt silme olayında kullanılır.</summary>
        public static List<AlanFarki> Karsilastir<T>(T eski, T yeni, string altKayitTuru = "", int? altKayitId = null, IEnumerable<string> haricAlanlar = null) where T : class {
            var sonuc = new List<AlanFarki>();
            // Two nulls mean nothing existed before or after, so an empty list is returned.
            if (eski == null && yeni == null) return sonuc;
            // Exclusions are matched against the C# property name, not against the column code.
            var haric = new HashSet<string>(haricAlanlar ?? Enumerable.Empty<string>());
            foreach (var alan in AlanlariAl(typeof(T)).Where(x => !haric.Contains(x.Ozellik.Name))) {
                var eskiDeger = eski == null ? null : alan.Ozellik.GetValue(eski);
                var yeniDeger = yeni == null ? null : alan.Ozellik.GetValue(yeni);
                RevizyonDetayIslemTuru? islemTuru;
                // On insert, empty values are skipped (null, "", false, zero, enum 0,
                // DateTime.MinValue), so a new record only lists the fields that were actually
                // filled.
                if (eski == null) {
                    if (BosMu(yeniDeger)) continue;
                    islemTuru = RevizyonDetayIslemTuru.Eklendi;
                } else if (yeni == null) {
                    if (BosMu(eskiDeger)) continue;
                    islemTuru = RevizyonDetayIslemTuru.Silindi;
                } else {
                    // With both states present, every difference is recorded, including a change
                    // to or from an empty value.
                    if (AyniMi(eskiDeger, yeniDeger)) continue;
                    islemTuru = RevizyonDetayIslemTuru.Degistirildi;
                }
                sonuc.Add(new AlanFarki {
                    AltKayitTuru = altKayitTuru ?? string.Empty,
                    AltKayitId = altKayitId,
                    AlanKodu = alan.Kod,
                    AlanAdi = alan.Ad,
                    VeriTuru = alan.Gizli ? "Gizli" : VeriTuruAl(alan.Ozellik.PropertyType),
                    EskiDeger = eski == null ? string.Empty : DegerMetni(eskiDeger, alan.Gizli),
                    YeniDeger = yeni == null ? string.Empty : DegerMetni(yeniDeger, alan.Gizli),
                    DetayIslemTuru = islemTuru.Value
                });
            }
            return sonuc;
        }

        /// <summary>Kalıcı kimliği olan alt kayıtlar ortak kimlikleriyle eşlenir; böylece sıra değişikliği veri değişikliği sayılmaz.</summary>
        public static List<AlanFarki> ListeKarsilastir<T>(IEnumerable<T> eskiler, IEnumerable<T> yeniler, Func<T, int> kimlik, string altKayitTuru, IEnumerable<string> haricAlanlar = null) where T : class {
            var sonuc = new List<AlanFarki>();
            var haric = (haricAlanlar ?? Enumerable.Empty<string>()).ToList();
            // Records with an id of zero or less are left out, since they have no id to pair by.
            // When an id repeats, only the first record is kept. For example, old ids {3, 5} and
            // new ids {5, 7} give a deletion for 3, a comparison for 5 and an insertion for 7.
            var mevcut = (eskiler ?? Enumerable.Empty<T>()).Where(x => kimlik(x) > 0).GroupBy(kimlik).ToDictionary(x => x.Key, x => x.First());
            var yeni = (yeniler ?? Enumerable.Empty<T>()).Where(x => kimlik(x) > 0).GroupBy(kimlik).ToDictionary(x => x.Key, x => x.First());
            // Ids are processed in ascending order, so the output order does not depend on the
            // order of the lists.
            foreach (var kayitId in mevcut.Keys.Union(yeni.Keys).OrderBy(x => x)) {
                mevcut.TryGetValue(kayitId, out var eski);
                yeni.TryGetValue(kayitId, out var simdiki);
                // A missing side reaches Karsilastir as null, which turns the pair into an
                // insertion or a deletion, and the id is stored as AltKayitId.
                sonuc.AddRange(Karsilastir(eski, simdiki, altKayitTuru, kayitId, haric));
            }
            return sonuc;
        }

        public static bool AyniMi(object eski, object yeni) {
            // If either side is a string, null and "" count as equal. The comparison is ordinal,
            // so a change in letter case is a change.
            if (eski is string || yeni is string) return string.Equals((eski as string) ?? string.Empty, (yeni as string) ?? string.Empty, StringComparison.Ordinal);
            if (eski == null || yeni == null) return eski == null && yeni == null;
            if (eski is double || eski is float || eski is decimal) {
                var sol = Convert.ToDouble(eski, CultureInfo.InvariantCulture);
                var sag = Convert.ToDouble(yeni, CultureInfo.InvariantCulture);
                // The tolerance is relative: for 1000 and 1000.0000001 the difference is 1e-7 and
                // the allowed gap is 1e-9 × 1000 = 1e-6, so the two count as equal. Below
                // magnitude 1 the gap stays 1e-9. The branch is chosen by the old value's type
                // only.
                return Math.Abs(sol - sag) <= 1e-9 * Math.Max(1, Math.Max(Math.Abs(sol), Math.Abs(sag)));
            }
            // Sub-second parts are ignored, so 10:00:00.400 and 10:00:00.900 count as the same
            // time.
            if (eski is DateTime) return SaniyeyeKirp((DateTime)eski) == SaniyeyeKirp((DateTime)yeni);
            return eski.Equals(yeni);
        }

        /// <summary>Gizli alanların değeri yazılmaz; yalnızca dolu ya da boş olduğu ayrılır.</summary>
        public static string DegerMetni(object deger, bool gizli = false) {
            // Hidden fields become "***" when filled and "" when empty, using the same emptiness
            // rule as for insert and delete.
            if (gizli) return BosMu(deger) ? string.Empty : GizliDeger;
            if (deger == null) return string.Empty;
            if (deger is string) return (string)deger;
            // Booleans are written in Turkish, and dates use a fixed day.month.year pattern, so
            // the stored text does not depend on the server culture.
            if (deger is bool) return (bool)deger ? "Evet" : "Hayır";
            if (deger is DateTime) return ((DateTime)deger).ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            // The custom format drops trailing zeros and keeps up to ten decimals, so 2.50 becomes
            // "2.5".
            if (deger is double) return ((double)deger).ToString("0.##########", CultureInfo.InvariantCulture);
            if (deger is float) return ((float)deger).ToString("0.######", CultureInfo.InvariantCulture);
            if (deger is decimal) return ((decimal)deger).ToString("0.##########", CultureInfo.InvariantCulture);
            // An enum value with no matching member, such as an int cast to the enum, is written
            // as its number. Defined members go through ToDisplayString.
            if (deger is Enum enumDeger) return Enum.IsDefined(deger.GetType(), deger) == false ? Convert.ToInt64(deger, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) : enumDeger.ToDisplayString();
            return Convert.ToString(deger, CultureInfo.InvariantCulture);
        }

        /// <summary>Alan adı şifre, parola, token ya da secret içeriyorsa alan gizli sayılır.</summary>
        public static bool GizliAlanMi(string ad) => !string.IsNullOrEmpty(ad) && GizliAlanDeseni.IsMatch(ad);

        private static bool BosMu(object deger) {
            if (deger == null) return true;
            if (deger is string) return ((string)deger).Length == 0;
            // False counts as empty, so a boolean left false on a new record produces no entry.
            if (deger is bool) return !(bool)deger;
            if (deger is DateTime) return (DateTime)deger == DateTime.MinValue;
            if (deger is Enum) return Convert.ToInt64(deger, CultureInfo.InvariantCulture) == 0;
            if (deger is char) return (char)deger == '\0';
            // Numeric primitives and decimal are empty only at zero. Any other type, such as Guid,
            // is empty only when null.
            return (deger.GetType().IsPrimitive || deger is decimal) && Convert.ToDouble(deger, CultureInfo.InvariantCulture) == 0;
        }

        /// <summary>
        /// Drops the remainder below one second (TicksPerSecond is 10,000,000 ticks) and keeps the
        /// original Kind.
        /// </summary>
        private static DateTime SaniyeyeKirp(DateTime tarih) => new DateTime(tarih.Ticks - tarih.Ticks % TimeSpan.TicksPerSecond, tarih.Kind);

        private static string VeriTuruAl(Type tur) {
            // Nullable types are unwrapped first, so int? and int get the same label. Char, being
            // primitive, falls into "Tamsayı", and Guid keeps its type name.
            tur = Nullable.GetUnderlyingType(tur) ?? tur;
            if (tur == typeof(string)) return "Metin";
            if (tur == typeof(bool)) return "Mantıksal";
            if (tur == typeof(DateTime)) return "Tarih";
            if (tur.IsEnum) return "Seçenek";
            if (tur == typeof(double) || tur == typeof(float) || tur == typeof(decimal)) return "Ondalık";
            if (tur.IsPrimitive) return "Tamsayı";
            return tur.Name;
        }

        private static List<AlanTanimi> AlanlariAl(Type tur) {
            // The lock covers both the lookup and the fill, so concurrent first calls for a type
            // build the list only once. The returned list is shared and is only read by callers
            // here.
            lock (AlanOnbellegi) {
                if (AlanOnbellegi.TryGetValue(tur, out var alanlar)) return alanlar;
                // Only readable and writable, non-indexer, mapped properties of simple types are
                // compared. The key property named "Id" is skipped because it identifies the
                // record rather than describing it.
                alanlar = tur.GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(x => x.CanRead && x.CanWrite && x.GetIndexParameters().Length == 0).Where(x => x.GetCustomAttribute<NotMappedAttribute>() == null).Where(x => BasitTurMu(x.PropertyType)).Where(x => x.Name != "Id").Select(x => new AlanTanimi {
                    Ozellik = x,
                    Kod = x.GetCustomAttribute<ColumnAttribute>()?.Name ?? x.Name,
                    Ad = x.GetCustomAttribute<DisplayAttribute>()?.Name ?? OkunurAd(x.Name),
                    Gizli = GizliAlanMi(x.Name)
                }).ToList();
                AlanOnbellegi[tur] = alanlar;
                return alanlar;
            }
        }

        private static bool BasitTurMu(Type tur) {
            tur = Nullable.GetUnderlyingType(tur) ?? tur;
            // Navigation properties and collections fail this test, so related entities are never
            // compared field by field.
            return tur.IsPrimitive || tur.IsEnum || tur == typeof(string) || tur == typeof(decimal) || tur == typeof(DateTime) || tur == typeof(Guid);
        }

        /// <summary>
        /// Puts a space between a lowercase letter and an uppercase one, and before the last
        /// capital of an acronym that starts a word: "BirimFiyat" becomes "Birim Fiyat" and
        /// "KDVOrani" becomes "KDV Orani". Turkish letters are included.
        /// </summary>
        private static string OkunurAd(string ad) => Regex.Replace(ad, "(?<=[a-zçğıöşü])(?=[A-ZÇĞİÖŞÜ])|(?<=[A-ZÇĞİÖŞÜ])(?=[A-ZÇĞİÖŞÜ][a-zçğıöşü])", " ");
    }
}
