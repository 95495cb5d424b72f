/*
 * Holds one time span and the set operations on lists of spans. Birlestir sorts the spans and
 * merges overlapping or touching ones into a disjoint, ordered list. Cikar runs both of its inputs
 * through Birlestir, then walks each source span with a cursor across the merged spans to remove,
 * so both of its loops rely on that sorted, disjoint order. ToplamSure adds up Sure and skips null
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    /// <summary>
    /// Yari acik zaman araligi [Baslangic, Bitis); takvim hesaplarinda birlestirme/cikarma icin kullanilir.
    /// </summary>
    public class ZamanAraligi
    {
        public ZamanAraligi(DateTime baslangic, DateTime bitis)
        {
            Baslangic = baslangic;
            Bitis = bitis;
        }

        public DateTime Baslangic { get; set; }

        public DateTime Bitis { get; set; }

        /// <summary>
        /// A span whose Bitis is at or before Baslangic counts as zero length, so ToplamSure never
        /// subtracts.
        /// </summary>
        public TimeSpan Sure => Bitis > Baslangic ? Bitis - Baslangic : TimeSpan.Zero;

        public bool Iceriyor(DateTime an) => Baslangic <= an && an < Bitis;

        /// <summary>
        /// Strict comparisons follow the half-open rule: 09:00–10:00 and 10:00–11:00 touch but do
        /// not overlap.
        /// </summary>
        public bool Cakisiyor(ZamanAraligi diger) => diger != null && Baslangic < diger.Bitis && diger.Baslangic < Bitis;

        // Iki araligin ortak kismi; ortak sure yoksa null.
        public ZamanAraligi Kesistir(ZamanAraligi diger)
        {
            if (diger == null) return null;
            var baslangic = Baslangic > diger.Baslangic ? Baslangic : diger.Baslangic;
            var bitis = Bitis < diger.Bitis ? Bitis : diger.Bitis;
            return bitis > baslangic ? new ZamanAraligi(baslangic, bitis) : null;
        }

        // Cakisan ya da bitisik araliklar tek aralikta toplanir; sonuc baslangica gore siralidir.
        public static List<ZamanAraligi> Birlestir(IEnumerable<ZamanAraligi> araliklar)
        {
            var sonuc = new List<ZamanAraligi>();
            foreach (var aralik in (araliklar ?? Enumerable.Empty<ZamanAraligi>())
                         .Where(x => x != null && x.Bitis > x.Baslangic)
                         .OrderBy(x => x.Baslangic))
            {
                var son = sonuc.LastOrDefault();
                // Using <= joins touching spans: 08:00–10:00 followed by 10:00–12:00 becomes one
                // 08:00–12:00 span.
                if (son != null && aralik.Baslangic <= son.Bitis)
                {
                    // son is the copy added below, so extending it leaves the caller's span
                    // untouched; a span lying wholly inside son changes nothing.
                    if (aralik.Bitis > son.Bitis) son.Bitis = aralik.Bitis;
                    continue;
                }
                sonuc.Add(new ZamanAraligi(aralik.Baslangic, aralik.Bitis));
            }
            return sonuc;
        }

        // Kaynak araliklardan cikarilacak araliklarin kapladigi kisimlar dusulur.
        public static List<ZamanAraligi> Cikar(IEnumerable<ZamanAraligi> kaynak, IEnumerable<ZamanAraligi> cikarilacak)
        {
            var dusulecek = Birlestir(cikarilacak);
            var sonuc = new List<ZamanAraligi>();
            foreach (var aralik in Birlestir(kaynak))
            {
                // Example: source 08:00–12:00 minus 09:00–10:00 adds 08:00–09:00, moves the cursor
                // to 10:00, and after the loop adds 10:00–12:00.
                var imlec = aralik.Baslangic;
                foreach (var dus in dusulecek)
                {
                    if (dus.Bitis <= imlec) continue;
                    // Because dusulecek is sorted, once one span starts at or past this span's
                    // end, no later one can touch it.
                    if (dus.Baslangic >= aralik.Bitis) break;
                    if (dus.Baslangic > imlec)
                        sonuc.Add(new ZamanAraligi(imlec, dus.Baslangic));
                    imlec = dus.Bitis;
                    if (imlec >= aralik.Bitis) break;
                }
                if (imlec < aralik.Bitis)
                    sonuc.Add(new ZamanAraligi(imlec, aralik.Bitis));
            }
            return sonuc;
        }

        public static TimeSpan ToplamSure(IEnumerable<ZamanAraligi> araliklar)
            => (araliklar ?? Enumerable.Empty<ZamanAraligi>())
                .Where(x => x != null)
                .Aggregate(TimeSpan.Zero, (toplam, x) => toplam + x.Sure);
    }
}
