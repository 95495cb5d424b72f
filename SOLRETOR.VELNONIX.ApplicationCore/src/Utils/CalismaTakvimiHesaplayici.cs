/*
 * Computes a resource's working calendar in memory from an already loaded CalismaTakvimiTanimi.
 * MusaitAraliklariHesapla expands general and special shifts day by day and unions them. It then
 * removes holidays, optionally breaks, and the given operator's leaves, and clips the result to
 * the requested window. NetCalismaSuresiHesapla and SureyiAraliklaraDagit build on that list to
 * total the available time or to use up a required duration from a start instant. The
 * special-shift helpers share one expansion routine that pairs each special shift with its
 * concrete daily interval, used for labelling preview parts, finding an overlapping shift or
 * merging their time. Every day-based interval is built by AraligiKur, so an end at or before the
 * start rolls into the next day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Utils;

// Calisma zamanini motor veritabanina sorgu atmadan; veriyi once service katmani toplar, bu utility saf sekilde
// dilimlenmis hali uzerinden musait/dolu araliklari yeniden hesaplar.
public static class CalismaTakvimiHesaplayici
{
    /// <summary>
    /// Label written into PlanlamaOnizlemeParcasi.Tur for parts that no special shift covers;
    /// TurVardiya below labels parts that one does.
    /// </summary>
    public const string TurCalismaZamani = "Çalışma Zamanı";
    public const string TurVardiya = "Özel Vardiya";

    // Kaynaga gore (istasyon/operator) suzdukten sonra pencere icindeki tum musait araliklari birlestirilip gonderir.
    public static List<ZamanAraligi> MusaitAraliklariHesapla(
        CalismaTakvimiTanimi tanim,
        DateTime pencereBaslangic,
        DateTime pencereBitis,
        int? istasyonId = null,
        int? operatorNo = null)
    {
        // A null definition throws, while an empty or inverted window is not an error and yields
        // an empty list.
        if (tanim == null) throw new ArgumentNullException(nameof(tanim));
        if (pencereBitis <= pencereBaslangic) return new List<ZamanAraligi>();

        var pencere = new ZamanAraligi(pencereBaslangic, pencereBitis);
        // A shift with no stations or no operators listed is kept for any station or operator, so
        // a null id or an empty list both let the shift through.
        var genelVardiyalar = KaynagaGoreSuz(tanim.GenelVardiyalar, istasyonId, operatorNo);
        var ozelVardiyalar = KaynagaGoreSuz(tanim.OzelVardiyalar, istasyonId, operatorNo);
        var vardiyaAraliklari = new List<ZamanAraligi>();
        var molalar = new List<ZamanAraligi>();
        var tatilAraliklari = new List<ZamanAraligi>();

        // Pencerenin bir onceki gunu de taranir: gece yarisini gecen (orn. 22:00-06:00) vardiyanin/ozelin sabah
        // kismi, pencere sadece sonraki gune dayansa bile dilimlemeye yansisin diye dahil edilir; fazlasiyla dusulur.
        for (var gun = pencereBaslangic.Date.AddDays(-1); gun <= pencereBitis.Date; gun = gun.AddDays(1))
        {
            var gunEnum = GunuCevir(gun.DayOfWeek);
            // Computed before the working-day check because special shifts apply even on days the
            // calendar marks as non-working.
            var gununOzelleri = ozelVardiyalar.Where(x => x.Aktif && x.TarihKapsamindaMi(gun)).ToList();

            // General shifts only produce time on days the definition marks as worked; special
            // shifts below are added either way.
            if (tanim.CalisilanGunMu(gunEnum))
            {
                foreach (var vardiya in genelVardiyalar.Where(x => x.Aktif))
                {
                    foreach (var aralik in GenelVardiyaAraliklariniUret(vardiya, gun, gunEnum))
                    {
                        vardiyaAraliklari.Add(aralik);
                        // Breaks are generated per produced shift interval and clipped to it, so a
                        // break outside that interval adds nothing.
                        molalar.AddRange(MolaAraliklariUret(vardiya, aralik));
                    }
                }
            }

            foreach (var ozel in gununOzelleri)
                vardiyaAraliklari.Add(OzelVardiyaAraligiUret(ozel, gun));

            // A holiday is only subtracted on days with no active special shift, so a special
            // shift on a holiday date keeps its time.
            if (gununOzelleri.Count <= 0)
                foreach (var tatil in tanim.Tatiller.Where(x => x.TatilGunuMu(gun)))
                    tatilAraliklari.Add(TatilAraligiUret(tatil, gun));
        }

        // Overlapping general and special intervals are unioned first, so the subtractions below
        // run on one non-overlapping set; breaks are taken out of that merged set.
        var calisilan = ZamanAraligi.Birlestir(vardiyaAraliklari);
        calisilan = ZamanAraligi.Cikar(calisilan, tatilAraliklari);
        if (tanim.MolalariDus)
            calisilan = ZamanAraligi.Cikar(calisilan, molalar);

        // Leaves are only applied when an operator is requested and only that operator's entries
        // are used; leave intervals are taken as stored, without day wrapping.
        if (operatorNo.HasValue && tanim.OperatorIzinleri.Count > 0)
        {
            var izinAraliklari = tanim.OperatorIzinleri
                .Where(x => x.OperatorNo == operatorNo.Value)
                .Select(x => new ZamanAraligi(x.Baslangic, x.Bitis))
                .ToList();
            calisilan = ZamanAraligi.Cikar(calisilan, izinAraliklari);
        }

        // Intervals from the day before the window or reaching past its end are clipped here; ones
        // that miss the window entirely come back null and are dropped.
        return calisilan
            .Select(x => x.Kesistir(pencere))
            .Where(x => x != null)
            .OrderBy(x => x.Baslangic)
            .ToList();
    }

    /// <summary>
    /// Sum of the durations of the clipped available intervals, so time outside the window never
    /// counts.
    /// </summary>
    public static TimeSpan NetCalismaSuresiHesapla(CalismaTakvimiTanimi tanim, DateTime pencereBaslangic, DateTime pencereBitis, int? istasyonId = null, int? operatorNo = null)
        => ZamanAraligi.ToplamSure(MusaitAraliklariHesapla(tanim, pencereBaslangic, pencereBitis, istasyonId, operatorNo));

    // Baslangictan itibaren, verilen gereken sureyi musait araliklara gercek takvim farkindaligiyla dagitir.
    public static List<ZamanAraligi> SureyiAraliklaraDagit(
        CalismaTakvimiTanimi tanim,
        DateTime baslangic,
        TimeSpan gerekliSure,
        int? istasyonId = null,
        int? operatorNo = null,
        TimeSpan? azamiTarama = null)
    {
        // A zero or negative requirement allocates nothing and skips the calendar computation.
        if (gerekliSure <= TimeSpan.Zero) return new List<ZamanAraligi>();

        // Without azamiTarama only 365 days from baslangic are searched; if less time is
        // available, the result covers only what was found and the shortfall is not signalled.
        var tarama = azamiTarama ?? TimeSpan.FromDays(365);
        var musaitAraliklar = MusaitAraliklariHesapla(tanim, baslangic, baslangic.Add(tarama), istasyonId, operatorNo);
        var sonuc = new List<ZamanAraligi>();
        var kalan = gerekliSure;

        foreach (var aralik in musaitAraliklar)
        {
            if (kalan <= TimeSpan.Zero) break;

            // The last used interval is cut to the remaining time. Example: 10h needed with
            // 08:00-12:00 and 13:00-17:00 free, then 08:00 next day: 4h, 4h, then 08:00-10:00 for
            // the last 2h.
            if (aralik.Sure >= kalan)
            {
                sonuc.Add(new ZamanAraligi(aralik.Baslangic, aralik.Baslangic.Add(kalan)));
                kalan = TimeSpan.Zero;
                break;
            }

            // A shorter interval is taken whole and its length deducted from what is left.
            sonuc.Add(aralik);
            kalan -= aralik.Sure;
        }

        return sonuc;
    }

    /// <summary>
    /// Removes occupied time from the available set, splitting any available interval an occupied
    /// one falls inside.
    /// </summary>
    public static List<ZamanAraligi> DoluAraliklariDus(IEnumerable<ZamanAraligi> musaitAraliklar, IEnumerable<ZamanAraligi> doluAraliklar)
        => ZamanAraligi.Cikar(musaitAraliklar, doluAraliklar);

    // Genel vardiyanin bir gundeki calisma araliklari uretilir. Hic calisma saati tanimi yoksa vardiyanin kendi
    // Baslangic/Bitis araligi kullanilir. Varsa, o gune tanimlanmis her calisma saati icin ayri bir aralik uretilir;
    // gece gecisi (bitis baslangictan kucukse bitis bir gun iter) AraligiKur icinde ele alinir.
    private static IEnumerable<ZamanAraligi> GenelVardiyaAraliklariniUret(GenelVardiya vardiya, DateTime gun, Gun gunEnum)
    {
        // With no per-day working hours the shift's own start and end are used on every day it is
        // evaluated for.
        if (vardiya.CalismaSaatleri.Count == 0)
        {
            yield return AraligiKur(gun, vardiya.Baslangic, vardiya.Bitis);
            yield break;
        }

        // Only entries for that weekday count, so a day without entries yields no interval for
        // this shift.
        foreach (var saat in vardiya.CalismaSaatleri.Where(x => x.Gun == gunEnum))
            yield return AraligiKur(gun, saat.Baslangic, saat.Bitis);
    }

    public static bool GenelVardiyaAniKapsiyorMu(GenelVardiya vardiya, DateTime an)
    {
        if (vardiya == null || !vardiya.Aktif) return false;

        // The previous day is also tried because an overnight shift started yesterday (e.g.
        // 22:00-06:00) can contain an instant early today. The calendar's working-day flags are
        // not consulted here.
        foreach (var gun in new[] { an.Date.AddDays(-1), an.Date })
        {
            var gunEnum = GunuCevir(gun.DayOfWeek);
            if (GenelVardiyaAraliklariniUret(vardiya, gun, gunEnum).Any(x => x.Iceriyor(an)))
                return true;
        }
        return false;
    }

    public static bool OzelVardiyaAniKapsiyorMu(OzelVardiya vardiya, DateTime an)
    {
        if (vardiya == null || !vardiya.Aktif) return false;

        foreach (var gun in new[] { an.Date.AddDays(-1), an.Date })
        {
            // Days outside the special shift's date range are skipped, but its overnight tail from
            // an in-range previous day still counts.
            if (!vardiya.TarihKapsamindaMi(gun)) continue;
            if (OzelVardiyaAraligiUret(vardiya, gun).Iceriyor(an))
                return true;
        }
        return false;
    }

    // Pencere icindeki ozel vardiya araliklarini kaynaga gore suzup birlestirilmis halde doner.
    public static List<ZamanAraligi> OzelVardiyaAraliklariniGenislet(
        List<OzelVardiya> ozelVardiyalar,
        DateTime baslangic,
        DateTime bitis,
        int? istasyonId = null,
        int? operatorNo = null)
        => ZamanAraligi.Birlestir(OzelVardiyaAraliklariniKimlikleGenislet(ozelVardiyalar, baslangic, bitis, istasyonId, operatorNo)
            .Select(x => x.Aralik).ToList());

    // Araliklar ozel vardiya sinirlarindan parcalara bolunur; her parca denk geldigi ozel vardiyanin Id'sini tasir,
    // boylece zaman cizelgesinde ekran etiketi uretilebilir. Bitisik ayni-kimlikli parcalar birlestirilir.
    public static List<PlanlamaOnizlemeParcasi> OzelVardiyaSinirlarindanBol(
        List<ZamanAraligi> araliklar,
        List<OzelVardiya> ozelVardiyalar,
        int? istasyonId = null,
        int? operatorNo = null)
    {
        var sonuc = new List<PlanlamaOnizlemeParcasi>();
        if (araliklar == null || araliklar.Count == 0) return sonuc;

        // Special intervals are expanded over the whole span of the input and sorted by start then
        // Id, so when two overlap the earlier-starting one (or lower Id on a tie) labels the time.
        var ofsetler = OzelVardiyaAraliklariniKimlikleGenislet(ozelVardiyalar, araliklar.Min(x => x.Baslangic), araliklar.Max(x => x.Bitis), istasyonId, operatorNo)
            .OrderBy(x => x.Aralik.Baslangic)
            .ThenBy(x => x.Vardiya.Id)
            .ToList();

        foreach (var aralik in araliklar.OrderBy(x => x.Baslangic))
        {
            var imlec = aralik.Baslangic;
            // The cursor always advances, because each part's end is either a special interval
            // end, the next special start or the interval end, all later than the cursor.
            while (imlec < aralik.Bitis)
            {
                var ofset = ofsetler.FirstOrDefault(x => x.Aralik.Baslangic <= imlec && imlec < x.Aralik.Bitis);
                DateTime sigmaBitis;
                if (ofset != null)
                {
                    // Inside a special shift the part ends where that shift or the current
                    // interval ends, whichever comes first.
                    sigmaBitis = ofset.Aralik.Bitis < aralik.Bitis ? ofset.Aralik.Bitis : aralik.Bitis;
                }
                else
                {
                    // Outside any special shift the plain working part runs up to the next special
                    // start within this interval, or to its end.
                    var sonraki = ofsetler.FirstOrDefault(x => x.Aralik.Baslangic > imlec && x.Aralik.Baslangic < aralik.Bitis);
                    sigmaBitis = sonraki != null ? sonraki.Aralik.Baslangic : aralik.Bitis;
                }

                var son = sonuc.LastOrDefault();
                // A part that touches the previous one and carries the same special Id (or both
                // none) extends it instead, so contiguous input intervals like 08:00-12:00 and
                // 12:00-16:00 with no special shift become one 08:00-16:00 part.
                if (son != null && son.Bitis == imlec && son.OzelVardiyaId == ofset?.Vardiya.Id)
                {
                    son.Bitis = sigmaBitis;
                    imlec = sigmaBitis;
                    continue;
                }

                // Example: 08:00-17:00 with special shift 5 at 12:00-14:00 gives part 1
                // 08:00-12:00 working time, part 2 12:00-14:00 labelled with shift 5, part 3
                // 14:00-17:00 working time.
                sonuc.Add(new PlanlamaOnizlemeParcasi
                {
                    ParcaNo = sonuc.Count + 1,
                    Baslangic = imlec,
                    Bitis = sigmaBitis,
                    Tur = ofset != null ? TurVardiya : TurCalismaZamani,
                    OzelVardiyaId = ofset?.Vardiya.Id,
                    OzelVardiyaAdi = ofset?.Vardiya.Aciklama ?? string.Empty
                });
                imlec = sigmaBitis;
            }
        }
        return sonuc;
    }

    // Verilen aralikla cakisan ozel vardiyalardan en erken baslayanini doner; yoksa null.
    public static OzelVardiya CakisanOzelVardiyayiBul(List<OzelVardiya> ozelVardiyalar, ZamanAraligi aralik, int? istasyonId = null, int? operatorNo = null)
    {
        // Expansion starts a day before aralik's date, so an overnight special shift from the
        // previous evening can be the match.
        if (aralik == null) return null;
        return OzelVardiyaAraliklariniKimlikleGenislet(ozelVardiyalar, aralik.Baslangic, aralik.Bitis, istasyonId, operatorNo)
            .Where(x => x.Aralik.Cakisiyor(aralik))
            .OrderBy(x => x.Aralik.Baslangic)
            .Select(x => x.Vardiya)
            .FirstOrDefault();
    }

    /// <summary>
    /// Pairs a special shift with one concrete dated interval it produces; a shift spanning several
    /// days appears once per day.
    /// </summary>
    private sealed class OzelVardiyaAraligi
    {
        public OzelVardiya Vardiya { get; set; }
        public ZamanAraligi Aralik { get; set; }
    }

    // Yukaridaki open-use metodlerin ortak ozu: hangi vardiyanin hangi tarih-araligina denk geldigi. Her pencere
    // sorgusunda ayni Linq filtrelemesi/genisletmesi tekrarlanmasin diye bu ic yardimci paylasilir.
    private static List<OzelVardiyaAraligi> OzelVardiyaAraliklariniKimlikleGenislet(
        List<OzelVardiya> ozelVardiyalar,
        DateTime baslangic,
        DateTime bitis,
        int? istasyonId,
        int? operatorNo)
    {
        // Null or empty input returns an empty list rather than throwing.
        var sonuc = new List<OzelVardiyaAraligi>();
        if (ozelVardiyalar == null || ozelVardiyalar.Count == 0) return sonuc;

        var kaynaktaki = KaynagaGoreSuz(ozelVardiyalar, istasyonId, operatorNo);
        // Scanning starts a day early for overnight intervals; the produced intervals are not
        // clipped to baslangic and bitis, so callers filter or intersect them.
        for (var gun = baslangic.Date.AddDays(-1); gun <= bitis.Date; gun = gun.AddDays(1))
        {
            foreach (var vardiya in kaynaktaki.Where(x => x.Aktif && x.TarihKapsamindaMi(gun)))
                sonuc.Add(new OzelVardiyaAraligi { Vardiya = vardiya, Aralik = OzelVardiyaAraligiUret(vardiya, gun) });
        }
        return sonuc;
    }

    // `gun` o takvim gununun baslangic tarihidir; gece gecislerinde ( < ) bu gun sonraki gune dayanir (bkz. AraligiKur).
    private static ZamanAraligi OzelVardiyaAraligiUret(OzelVardiya ozelVardiya, DateTime gun)
    {
        return AraligiKur(gun, ozelVardiya.BaslangicSaati, ozelVardiya.BitisSaati);
    }

    /// <summary>
    /// Holidays use the same wrap rule, so a holiday whose start and end times are both 00:00
    /// covers the full 24 hours of that day.
    /// </summary>
    private static ZamanAraligi TatilAraligiUret(ResmiTatil tatil, DateTime gun)
        => AraligiKur(gun, tatil.BaslangicSaati, tatil.BitisSaati);

    // bitis <= baslangic olarak gerceklesirse gece gecisi varsayilir (orn. 22:00-06:00 ertesi gun biter), hizlica kaydirilir.
    private static ZamanAraligi AraligiKur(DateTime gun, TimeSpan baslangicSaati, TimeSpan bitisSaati)
    {
        var baslangic = gun.Date.Add(baslangicSaati);
        var bitis = gun.Date.Add(bitisSaati);
        // Equal times count as a wrap too: 08:00-08:00 becomes 08:00 to 08:00 next day, a 24-hour
        // interval, never an empty one.
        if (bitis <= baslangic)
            bitis = bitis.AddDays(1);

        return new ZamanAraligi(baslangic, bitis);
    }

    private static IEnumerable<ZamanAraligi> MolaAraliklariUret(GenelVardiya vardiya, ZamanAraligi vardiyaAraligi)
    {
        foreach (var baglanti in vardiya.CalismaAraliklari)
        {
            var mola = baglanti.CalismaAraligi;
            if (mola == null || !mola.Aktif) continue;

            // Mola vardiyanin gunu ve ertesi gun icin ayri ayri uretilir (vardiya araligi gece gecisli ise molanin yarisina denk gelebilir).
            foreach (var gunOfseti in new[] { 0, 1 })
            {
                // Example: shift 22:00-06:00 and break 02:00-02:30; offset 0 gives a break on the
                // shift's start day that lies before 22:00 and clips to null, while offset 1 gives
                // next day 02:00-02:30 inside the shift.
                var aralik = AraligiKur(vardiyaAraligi.Baslangic.Date.AddDays(gunOfseti), mola.Baslangic, mola.Bitis)
                    .Kesistir(vardiyaAraligi);
                if (aralik != null)
                    yield return aralik;
            }
        }
    }

    /// <summary>
    /// Both the station and operator conditions must hold; within each, a missing id or an empty
    /// list on the shift lets it match.
    /// </summary>
    private static List<GenelVardiya> KaynagaGoreSuz(List<GenelVardiya> vardiyalar, int? istasyonId, int? operatorNo)
        => vardiyalar.Where(vardiya =>
            (!istasyonId.HasValue || vardiya.Istasyonlar.Count == 0 || vardiya.Istasyonlar.Any(x => x.IstasyonId == istasyonId.Value)) &&
            (!operatorNo.HasValue || vardiya.Operatorler.Count == 0 || vardiya.Operatorler.Any(x => x.OperatorNo == operatorNo.Value))).ToList();

    private static List<OzelVardiya> KaynagaGoreSuz(List<OzelVardiya> vardiyalar, int? istasyonId, int? operatorNo)
        => vardiyalar.Where(vardiya =>
            (!istasyonId.HasValue || vardiya.Istasyonlar.Count == 0 || vardiya.Istasyonlar.Any(x => x.IstasyonId == istasyonId.Value)) &&
            (!operatorNo.HasValue || vardiya.Operatorler.Count == 0 || vardiya.Operatorler.Any(x => x.OperatorNo == operatorNo.Value))).ToList();

    /// <summary>
    /// Example: Saturday (6) gives (6+6)%7 = 5, Sunday (0) gives 6.
    /// </summary>
    private static Gun GunuCevir(DayOfWeek dayOfWeek)
        // DayOfWeek (Pazar=0) degeri Pazartesi=0...Pazar=6 eslemesine cevrilir.
        => (Gun)(short)((((int)dayOfWeek) + 6) % 7);
}
