/*
 * Builds working-calendar definitions (weekly calendar, general and special shifts, holidays and,
 * for operator-dependent operations, operator leaves) from the unit of work. It hands them to
 * CalismaTakvimiHesaplayici to get available intervals, net working time and date layouts for work
 * orders. Booked planning pieces are subtracted from available time to find free slots. A preview
 * spreads a required duration over those slots, and saving writes a planning group plus numbered
 * pieces inside one transaction. IsEmriTarihleriniHesapla loads calendar data once for a whole
 * batch and recomputes each order's dates, optionally chaining them so each order starts no
 * earlier than the previous one ended.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// Keeps no calendar data between calls; each public method queries the unit of work again, and
    /// only IsEmriTarihleriniHesapla reuses loaded lists, and only within one call.
    /// </summary>
    public class PlanlamaTakvimiService
    {
        /// <summary>
        /// Shared by every read, by the SaveChanges calls and by the transaction opened in
        /// ParcalariKaydet.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<PlanlamaTakvimiService> _logger;

        /// <summary>
        /// Uygun bir zaman aralığı bulunamazsa sırayla kaç gün ileri bakılacağı.
        /// </summary>
        private static readonly int[] TaramaPencereleri = { 90, 400, 3660 };

        /// <summary>SQL Server'ın DATETIME minimum değeri, 1753-01-01.</summary>
        private static readonly DateTime SqlMinDate = new DateTime(1753, 1, 1);

        /// <summary>
        /// Gece yarısını geçen çalışma saatlerinin bölündüğü gün sonu (24:00).
        /// </summary>
        private static readonly TimeSpan GunSonu = new TimeSpan(24, 0, 0);

        /// <summary>
        /// The logger is created from the factory rather than injected as a typed logger.
        /// </summary>
        public PlanlamaTakvimiService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<PlanlamaTakvimiService>();
        }

        /// <summary>
        /// Verilen tarih aralığı için haftalık takvimi, vardiyaları ve tatilleri içeren takvim tanımını yükler.
        /// </summary>
        public CalismaTakvimiTanimi TakvimTaniminiYukle(DateTime baslangic, DateTime bitis, bool molalariDus = true)
        {
            // The weekly calendar and general shifts are not date-limited. Special shifts and
            // holidays are fetched from one day before baslangic, so a record dated the previous
            // day is also in the definition; with hours that cross midnight (see GunAsimindanBol)
            // such a record can reach into the range.
            return new CalismaTakvimiTanimi
            {
                HaftalikTakvim = _velnonix.CalismaTakvimiGunuDb.TamHaftayiListele(),
                GenelVardiyalar = _velnonix.GenelVardiyaDb.AktifOlanlariDetayliListele(),
                OzelVardiyalar = _velnonix.OzelVardiyaDb.TarihAraligiIleBul(baslangic.AddDays(-1), bitis),
                Tatiller = _velnonix.ResmiTatilDb.TarihAraligiIleBul(baslangic.AddDays(-1), bitis),
                MolalariDus = molalariDus,
            };
        }

        /// <summary>
        /// Operasyon çalışma aralarını süreye dahil etmiyorsa molalar düşülür.
        /// Operatöre bağımlı operasyonlarda operatör izinleri de tanıma eklenir.
        /// </summary>
        public CalismaTakvimiTanimi TakvimTaniminiYukle(DateTime baslangic, DateTime bitis, Operasyon operasyon)
        {
            // With no operation, breaks are deducted. If the operation counts its breaks as
            // working time (CalismaAralariniSureyeDahilEt true), molalariDus becomes false and
            // breaks stay inside the available time.
            bool molalariDus = operasyon is null || !operasyon.CalismaAralariniSureyeDahilEt;
            var tanim = TakvimTaniminiYukle(baslangic, bitis, molalariDus);

            // Leaves are attached only for operator-dependent operations; otherwise
            // OperatorIzinleri is not set here.
            if (operasyon is not null && operasyon.OperatorBagimli)
            {
                // Leaves use the same one-day-earlier lower bound as shifts and holidays, so a
                // leave that starts the day before can still block time in the range.
                tanim.OperatorIzinleri = _velnonix.OperatorIzinDb
                    .TarihAraligiIleBul(baslangic.AddDays(-1), bitis)
                    .Select(x => new OperatorIzinAraligi
                    {
                        OperatorNo = x.OperatorNo,
                        Baslangic = x.IzinBaslamaTarih,
                        Bitis = x.IzinBitisTarih
                    })
                    .ToList();
            }

            return tanim;
        }

        /// <summary>
        /// Planlama seçeneklerine göre özel vardiyaları tamamen çıkarır ya da hariç tutulanları süzer.
        /// </summary>
        public CalismaTakvimiTanimi TakvimTaniminiYukle(DateTime baslangic, DateTime bitis, Operasyon operasyon, PlanlamaSecenekleri secenekler)
        {
            var tanim = TakvimTaniminiYukle(baslangic, bitis, operasyon);

            // Null options leave the definition exactly as the operation overload built it.
            if (secenekler is null)
                return tanim;

            // Turning special shifts off empties the list entirely; the exclusion-id list is
            // consulted only when special shifts are in use and the list is non-empty.
            if (!secenekler.OzelVardiyalariKullan)
            {
                tanim.OzelVardiyalar = new List<OzelVardiya>();
            }
            else if (secenekler.HaricTutulacakOzelVardiyaIdleri != null &&
                     secenekler.HaricTutulacakOzelVardiyaIdleri.Count > 0)
            {
                // Removes by Id only the special shifts named in the exclusion list; the others
                // stay.
                tanim.OzelVardiyalar = tanim.OzelVardiyalar
                    .Where(x => !secenekler.HaricTutulacakOzelVardiyaIdleri.Contains(x.Id))
                    .ToList();
            }

            return tanim;
        }

        #region Çalışma Takvimi ve Vardiya Yardımcıları

        /// <summary>
        /// Tüm istasyonlar için, molalar düşülmeden haftalık çalışma saatlerini listeler.
        /// </summary>
        public List<CalismaSaati> CalismaSaatleriniDuzlestir()
        {
            // No station filter and no break deduction, so every active shift's raw hours are
            // returned.
            return CalismaSaatleriniDuzlestir(null, false);
        }

        /// <summary>
        /// Aktif vardiyaların çalışılan günlerdeki saatlerini gece yarısından bölerek ve istenirse
        /// molaları düşerek gün ve başlangıç saatine göre sıralı listeler.
        /// </summary>
        public List<CalismaSaati> CalismaSaatleriniDuzlestir(int? istasyonId, bool molalariDus)
        {
            var tum = _velnonix.CalismaTakvimiGunuDb.TamHaftayiListele();
            // Only weekdays flagged CalisilirMi contribute hours; a shift's hours on a non-working
            // weekday are dropped below.
            var calisilanGunler = tum.Where(x => x.CalisilirMi).Select(x => x.Gun).ToList();

            var sonuc = new List<CalismaSaati>();
            // A shift with no station links applies to every station. With istasyonId null, all
            // active shifts are kept.
            var vardiyalar = _velnonix.GenelVardiyaDb.AktifOlanlariDetayliListele()
                .Where(v => !istasyonId.HasValue || v.Istasyonlar.Count == 0 || v.Istasyonlar.Any(x => x.IstasyonId == istasyonId.Value))
                .ToList();

            foreach (var vardiya in vardiyalar)
            {
                // Break ranges come from the shift's linked intervals, skipping null links and
                // inactive ones; when breaks are not deducted an empty list makes MolalariDus
                // return each slice unchanged.
                var molalar = molalariDus
                    ? vardiya.CalismaAraliklari
                        .Select(c => c.CalismaAraligi)
                        .Where(a => a != null && a.Aktif)
                        .ToList()
                    : new List<CalismaAraligi>();

                IEnumerable<CalismaSaati> saatler;
                // Per-day hours on the shift take precedence over its single Baslangic/Bitis; they
                // are still filtered to working weekdays. Without them, the shift's default hours
                // are applied to every working weekday.
                if (vardiya.CalismaSaatleri.Count > 0)
                {
                    saatler = vardiya.CalismaSaatleri
                        .Where(x => calisilanGunler.Contains(x.Gun))
                        .Select(x => new CalismaSaati(x.Gun, x.Baslangic, x.Bitis));
                }
                else
                {
                    saatler = calisilanGunler.Select(gun => new CalismaSaati(gun, vardiya.Baslangic, vardiya.Bitis));
                }

                foreach (var saat in saatler)
                {
                    // Each day's hours are first split at midnight and then have breaks cut out,
                    // so breaks are matched against slices that lie within one day.
                    foreach (var dilim in GunAsimindanBol(saat))
                        sonuc.AddRange(MolalariDus(dilim, molalar));
                }
            }

            // Output from several shifts is only sorted, not merged, so overlapping shifts produce
            // overlapping entries.
            return sonuc.OrderBy(x => x.Gun).ThenBy(x => x.Baslangic).ToList();
        }

        /// <summary>Tarih aralığındaki resmi tatilleri, istenirse yalnızca tam gün olanları, başlangıca göre sıralı listeler.</summary>
        public List<TatilGunu> TatilGunleriniDuzlestir(DateTime baslangic, DateTime bitis, bool yalnizcaTamGun = false)
        {
            // Each holiday becomes absolute times by adding its start and end times of day to its
            // date; for example, a holiday on day D with 13:00 and 18:00 becomes D 13:00 to D
            // 18:00.
            return _velnonix.ResmiTatilDb.TarihAraligiIleBul(baslangic, bitis)
                .Where(x => !yalnizcaTamGun || x.TumGunMu)
                .Select(x => new TatilGunu
                {
                    Baslangic = x.Tarih.Date.Add(x.BaslangicSaati),
                    Bitis = x.Tarih.Date.Add(x.BitisSaati),
                    Aciklama = x.Aciklama,
                })
                .OrderBy(x => x.Baslangic)
                .ToList();
        }

        #endregion

        /// <summary>
        /// Recomputes BaslangicTarihi and BitisTarihi for each order in list order. With
        /// sureleriHesapla, the stored end is kept and the duration fields are rewritten from net
        /// working time; otherwise the planned duration is laid out from the start. With surecli,
        /// an order cannot start before the previous order in the list ended.
        /// </summary>
        public void IsEmriTarihleriniHesapla(List<IsEmri> isEmirleri, bool surecli, bool sureleriHesapla = false, bool? ozelVardiyalariDahilEt = null)
        {
            // Null or empty input returns without touching the database.
            if (isEmirleri == null || isEmirleri.Count == 0) return;

            // An explicit argument overrides the system setting; null falls back to it.
            bool ozelVardiyaDahil = ozelVardiyalariDahilEt ?? _velnonix.SistemAyarlari.IsEmriTarihHesabindaOzelVardiyalarDahil;

            var erkeninMi = isEmirleri.Min(x => GecerliTarih(x.BaslangicTarihi)).Date;
            // The load window runs one day past the largest scan window counted from the earliest
            // start, that is 3660 + 1 = 3661 days.
            var bitisMi = erkeninMi.AddDays(TaramaPencereleri[TaramaPencereleri.Length - 1] + 1);

            var haftalikTakvim = _velnonix.CalismaTakvimiGunuDb.TamHaftayiListele();
            var genelVardiyalar = _velnonix.GenelVardiyaDb.AktifOlanlariDetayliListele();
            var ozelVardiyalar = ozelVardiyaDahil
                ? _velnonix.OzelVardiyaDb.TarihAraligiIleBul(erkeninMi.AddDays(-1), bitisMi)
                : new List<OzelVardiya>();
            var tatiller = _velnonix.ResmiTatilDb.TarihAraligiIleBul(erkeninMi.AddDays(-1), bitisMi);

            // Grouping by Id before ToDictionary keeps the first operation of any duplicate Id
            // instead of letting ToDictionary throw on a repeated key.
            var operasyonlar = _velnonix.OperasyonDb.Listele()
                .GroupBy(x => x.Id)
                .ToDictionary(g => g.Key, g => g.First());

            // Loaded lazily on the first order that needs operator leaves, then the same list is
            // reused for the rest of the batch.
            List<OperatorIzinAraligi> operatorIzinleri = null;
            DateTime oncekiBitis = DateTime.MinValue;

            foreach (var isEmri in isEmirleri)
            {
                // An unknown OperasyonId leaves operasyon null, which means breaks are deducted
                // and no operator filtering is applied.
                operasyonlar.TryGetValue(isEmri.OperasyonId, out var operasyon);
                int? istasyonId = isEmri.IstasyonId > 0 ? isEmri.IstasyonId : (int?)null;
                int? operatorNo = null;

                // A new definition object is built per order over the shared lists, so replacing
                // its properties in the fallback branch below does not affect later orders.
                var tanim = new CalismaTakvimiTanimi
                {
                    HaftalikTakvim = haftalikTakvim,
                    GenelVardiyalar = genelVardiyalar,
                    OzelVardiyalar = ozelVardiyalar,
                    Tatiller = tatiller,
                    MolalariDus = operasyon is null || !operasyon.CalismaAralariniSureyeDahilEt,
                };

                if (operasyon is not null && operasyon.OperatorBagimli)
                {
                    var operatorNolar = isEmri.OperatorReferanslariniAl();
                    // Operator leaves apply only when exactly one positive operator reference
                    // exists; zero or several references leave operatorNo null.
                    if (operatorNolar.Count == 1 && operatorNolar[0] > 0)
                    {
                        operatorNo = operatorNolar[0];
                        operatorIzinleri ??= _velnonix.OperatorIzinDb
                            .TarihAraligiIleBul(erkeninMi.AddDays(-1), bitisMi)
                            .Select(x => new OperatorIzinAraligi { OperatorNo = x.OperatorNo, Baslangic = x.IzinBaslamaTarih, Bitis = x.IzinBitisTarih })
                            .ToList();
                        tanim.OperatorIzinleri = operatorIzinleri;
                    }
                }

                // When no active general or special shift covers the station, the calendar is
                // replaced by one active general shift named "24 Saat" with start and end both at
                // midnight. The weekly calendar and special shifts are cleared and breaks are not
                // deducted. Holidays and operator leaves are kept.
                if (!IstasyonaVardiyaTanimliMi(tanim, istasyonId))
                {
                    tanim.HaftalikTakvim = new List<CalismaTakvimiGunu>();
                    tanim.GenelVardiyalar = new List<GenelVardiya>
                    {
                        new GenelVardiya { Ad = "24 Saat", Baslangic = TimeSpan.Zero, Bitis = TimeSpan.Zero, Aktif = true }
                    };
                    tanim.OzelVardiyalar = new List<OzelVardiya>();
                    tanim.MolalariDus = false;
                }

                var baslangic = GecerliTarih(isEmri.BaslangicTarihi);
                // In chained mode, an order whose stored start is earlier than the previous
                // order's end is pushed to that end.
                if (surecli && baslangic < oncekiBitis)
                    baslangic = oncekiBitis;

                if (sureleriHesapla)
                {
                    // The start is moved to the first working moment. The stored end is kept
                    // unless it now lies before the start, in which case the order becomes
                    // zero-length.
                    baslangic = IlkCalismaAni(tanim, baslangic, istasyonId, operatorNo);
                    var bitis = isEmri.BitisTarihi < baslangic ? baslangic : isEmri.BitisTarihi;
                    isEmri.BaslangicTarihi = baslangic;
                    isEmri.BitisTarihi = bitis;
                    SureyiYaz(isEmri, CalismaTakvimiHesaplayici.NetCalismaSuresiHesapla(tanim, baslangic, bitis, istasyonId, operatorNo));
                }
                else
                {
                    var sure = isEmri.PlanlananSureAl();
                    // A zero or negative planned duration yields a zero-length order placed at the
                    // first working moment.
                    if (sure <= TimeSpan.Zero)
                    {
                        isEmri.BaslangicTarihi = IlkCalismaAni(tanim, baslangic, istasyonId, operatorNo);
                        isEmri.BitisTarihi = isEmri.BaslangicTarihi;
                    }
                    else
                    {
                        // SureyiDagit throws rather than returning an empty list, so indexing the
                        // first and last pieces is safe here; the order spans from the first
                        // piece's start to the last piece's end, gaps included.
                        var aralik = SureyiDagit(tanim, baslangic, sure, istasyonId, operatorNo);
                        isEmri.BaslangicTarihi = aralik[0].Baslangic;
                        isEmri.BitisTarihi = aralik[aralik.Count - 1].Bitis;
                    }
                }

                // Updated for every order, but only read when surecli is true.
                oncekiBitis = isEmri.BitisTarihi;
            }
        }

        /// <summary>
        /// Any date before SQL Server's minimum, such as an unset DateTime.MinValue, is replaced by
        /// today's date at midnight.
        /// </summary>
        private static DateTime GecerliTarih(DateTime tarih)
        {
            return tarih >= SqlMinDate ? tarih : DateTime.Today;
        }

        /// <summary>
        /// A station is covered by an active general or special shift that has no station links or
        /// includes the station; with no station given, any active shift counts.
        /// </summary>
        private static bool IstasyonaVardiyaTanimliMi(CalismaTakvimiTanimi tanim, int? istasyonId)
        {
            bool Kapsar(IEnumerable<int> istasyonlar)
            {
                var liste = istasyonlar.ToList();
                return !istasyonId.HasValue || liste.Count == 0 || liste.Contains(istasyonId.Value);
            }

            return tanim.GenelVardiyalar.Any(x => x.Aktif && Kapsar(x.Istasyonlar.Select(i => i.IstasyonId))) ||
                   tanim.OzelVardiyalar.Any(x => x.Aktif && Kapsar(x.Istasyonlar.Select(i => i.IstasyonId)));
        }

        /// <summary>
        /// Tries 90, then 400, then 3660 days ahead and returns the start of the first available
        /// interval found. Each wider window is recomputed from scratch, and an exception is thrown
        /// if even 3660 days yield nothing.
        /// </summary>
        private static DateTime IlkCalismaAni(CalismaTakvimiTanimi tanim, DateTime baslangic, int? istasyonId, int? operatorNo)
        {
            foreach (var gun in TaramaPencereleri)
            {
                var ilk = CalismaTakvimiHesaplayici
                    .MusaitAraliklariHesapla(tanim, baslangic, baslangic.AddDays(gun), istasyonId, operatorNo)
                    .FirstOrDefault();
                if (ilk != null) return ilk.Baslangic;
            }
            throw new VELNONIXException(TarihHesabiSinirMesaji);
        }

        /// <summary>
        /// A window is accepted only when its pieces add up to at least the requested duration;
        /// otherwise the next, wider window is tried, and after the last one an exception is
        /// thrown.
        /// </summary>
        private static List<ZamanAraligi> SureyiDagit(CalismaTakvimiTanimi tanim, DateTime baslangic, TimeSpan sure, int? istasyonId, int? operatorNo)
        {
            foreach (var gun in TaramaPencereleri)
            {
                var parcalar = CalismaTakvimiHesaplayici.SureyiAraliklaraDagit(tanim, baslangic, sure, istasyonId, operatorNo, TimeSpan.FromDays(gun));
                if (parcalar.Count > 0 && ZamanAraligi.ToplamSure(parcalar) >= sure)
                    return parcalar;
            }
            throw new VELNONIXException(TarihHesabiSinirMesaji);
        }

        private const string TarihHesabiSinirMesaji =
            "İş emri süresi çalışma takvimine yerleştirilemedi. Vardiya çalışma saatlerini ve tatil tanımlarını kontrol edin.";

        /// <summary>
        /// Splits the TimeSpan into components; for example, 1 day 2 h 30 min gives SureGun 1,
        /// SureSaat 2, SureDakika 30, SureSaniye 0. Milliseconds are dropped.
        /// </summary>
        private static void SureyiYaz(IsEmri isEmri, TimeSpan sure)
        {
            isEmri.SureGun = sure.Days;
            isEmri.SureSaat = sure.Hours;
            isEmri.SureDakika = sure.Minutes;
            isEmri.SureSaniye = sure.Seconds;
        }

        /// <summary>
        /// Clamps the times to 00:00 to 24:00. A start at or after 24:00 yields nothing, and an end
        /// after the start yields one slice. Otherwise it yields start to 24:00 plus 00:00 to end
        /// on the next day, where the day value is (value + 1) mod 7, so 6 becomes 0. For example,
        /// 22:00 to 06:00 gives 22:00 to 24:00 and 00:00 to 06:00 next day, and 08:00 to 08:00
        /// gives a 24-hour span.
        /// </summary>
        private static IEnumerable<CalismaSaati> GunAsimindanBol(CalismaSaati saat)
        {
            var baslangic = saat.Baslangic < TimeSpan.Zero ? TimeSpan.Zero : saat.Baslangic;
            var bitis = saat.Bitis > GunSonu ? GunSonu : saat.Bitis;

            if (baslangic >= GunSonu)
                yield break;

            if (bitis > baslangic)
            {
                yield return new CalismaSaati(saat.Gun, baslangic, bitis);
                yield break;
            }

            yield return new CalismaSaati(saat.Gun, baslangic, GunSonu);
            if (bitis > TimeSpan.Zero)
                yield return new CalismaSaati((Gun)(((short)saat.Gun + 1) % 7), TimeSpan.Zero, bitis);
        }

        /// <summary>
        /// Each break cuts every current slice, keeping the parts before and after it; for example,
        /// 08:00 to 17:00 with a 12:00 to 13:00 break gives 08:00 to 12:00 and 13:00 to 17:00.
        /// Breaks compare by time of day only and apply to every day. A break whose end is not
        /// after its start is skipped, and a break that only touches a slice's edge leaves it
        /// intact.
        /// </summary>
        private static List<CalismaSaati> MolalariDus(CalismaSaati calismaSaati, List<CalismaAraligi> molalar)
        {
            var sonuc = new List<CalismaSaati> { calismaSaati };
            if (molalar.Count == 0 || calismaSaati.Bitis <= calismaSaati.Baslangic)
                return sonuc;

            foreach (var mola in molalar)
            {
                if (mola.Bitis <= mola.Baslangic)
                    continue;

                var kalan = new List<CalismaSaati>();
                foreach (var dilim in sonuc)
                {
                    if (mola.Bitis <= dilim.Baslangic || dilim.Bitis <= mola.Baslangic)
                    {
                        kalan.Add(dilim);
                        continue;
                    }

                    if (dilim.Baslangic < mola.Baslangic)
                        kalan.Add(new CalismaSaati(dilim.Gun, dilim.Baslangic, mola.Baslangic));

                    if (mola.Bitis < dilim.Bitis)
                        kalan.Add(new CalismaSaati(dilim.Gun, mola.Bitis, dilim.Bitis));
                }

                sonuc = kalan;
            }

            return sonuc;
        }

        /// <summary>
        /// Loads a definition for exactly this range and delegates; no operation-specific break or
        /// leave rules apply.
        /// </summary>
        public List<ZamanAraligi> MusaitAraliklariAl(
            DateTime baslangic,
            DateTime bitis,
            int? istasyonId = null,
            int? operatorNo = null,
            bool molalariDus = true)
        {
            var tanim = TakvimTaniminiYukle(baslangic, bitis, molalariDus);
            return CalismaTakvimiHesaplayici.MusaitAraliklariHesapla(tanim, baslangic, bitis, istasyonId, operatorNo);
        }

        /// <summary>Operasyonun mola ayarına ve planlama seçeneklerine göre hesaplar.</summary>
        public List<ZamanAraligi> MusaitAraliklariAl(
            DateTime baslangic,
            DateTime bitis,
            Operasyon operasyon,
            int? istasyonId = null,
            int? operatorNo = null,
            PlanlamaSecenekleri secenekler = null)
        {
            // Unlike the overload above, the operation decides break deduction and operator
            // leaves, and the options may drop or filter special shifts.
            var tanim = TakvimTaniminiYukle(baslangic, bitis, operasyon, secenekler);
            return CalismaTakvimiHesaplayici.MusaitAraliklariHesapla(tanim, baslangic, bitis, istasyonId, operatorNo);
        }

        /// <summary>
        /// Booked pieces come from stored planning data; a group or a work order can be excluded so
        /// that its own pieces do not count as occupied.
        /// </summary>
        public List<ZamanAraligi> DoluAraliklariAl(
            DateTime baslangic,
            DateTime bitis,
            int? istasyonId = null,
            int? makineId = null,
            int? operatorNo = null,
            int? haricTutulacakGrupId = null,
            int? haricTutulacakIsEmriId = null)
        {
            return _velnonix.IsEmriPlanlamaDb
                .DoluParcalariBul(baslangic, bitis, istasyonId, makineId, operatorNo, haricTutulacakGrupId, haricTutulacakIsEmriId)
                .Select(x => new ZamanAraligi(x.Baslangic, x.Bitis))
                .ToList();
        }

        public List<ZamanAraligi> UygunAraliklariBul(
            DateTime baslangic,
            DateTime bitis,
            int? istasyonId = null,
            int? makineId = null,
            int? operatorNo = null,
            bool molalariDus = true,
            int? haricTutulacakGrupId = null)
        {
            // Available working time minus booked pieces. When nothing is available, the booking
            // query is skipped and the empty list is returned.
            var musait = MusaitAraliklariAl(baslangic, bitis, istasyonId, operatorNo, molalariDus);
            if (musait.Count == 0)
                return musait;

            var dolu = DoluAraliklariAl(baslangic, bitis, istasyonId, makineId, operatorNo, haricTutulacakGrupId);
            return CalismaTakvimiHesaplayici.DoluAraliklariDus(musait, dolu);
        }

        /// <summary> Faz uygunluk aralığını planlama seçenekleri ile daraltılmış takvim tanımından hesaplar. </summary>

        public List<ZamanAraligi> UygunAraliklariBul(
            DateTime baslangic,
            DateTime bitis,
            Operasyon operasyon,
            int? istasyonId = null,
            int? makineId = null,
            int? operatorNo = null,
            int? haricTutulacakGrupId = null,
            PlanlamaSecenekleri secenekler = null)
        {
            var musait = MusaitAraliklariAl(baslangic, bitis, operasyon, istasyonId, operatorNo, secenekler);
            if (musait.Count == 0)
                return musait;

            // The work order to exclude is taken from the options; with null options, nothing is
            // excluded by order.
            var dolu = DoluAraliklariAl(baslangic, bitis, istasyonId, makineId, operatorNo, haricTutulacakGrupId,
                haricTutulacakIsEmriId: secenekler?.HaricTutulacakIsEmriId);
            return CalismaTakvimiHesaplayici.DoluAraliklariDus(musait, dolu);
        }

        /// <summary>
        /// True only when no booked piece for the given resource filters falls in the range; the
        /// conflicting pieces are returned through the out parameter for error messages.
        /// </summary>
        public bool KaynakMusaitMi(
            DateTime baslangic,
            DateTime bitis,
            out List<IsEmriPlanlamaParca> cakisanParcalar,
            int? istasyonId = null,
            int? makineId = null,
            int? operatorNo = null,
            int? haricTutulacakGrupId = null,
            int? haricTutulacakIsEmriId = null)
        {
            cakisanParcalar = _velnonix.IsEmriPlanlamaDb.DoluParcalariBul(
                baslangic, bitis, istasyonId, makineId, operatorNo, haricTutulacakGrupId, haricTutulacakIsEmriId);
            return cakisanParcalar.Count == 0;
        }

        /// <summary>
        /// Sums calendar working time only; booked pieces are not subtracted.
        /// </summary>
        public TimeSpan NetCalismaSuresiHesapla(
            DateTime baslangic,
            DateTime bitis,
            int? istasyonId = null,
            int? operatorNo = null,
            bool molalariDus = true)
        {
            var araliklar = MusaitAraliklariAl(baslangic, bitis, istasyonId, operatorNo, molalariDus);
            return ZamanAraligi.ToplamSure(araliklar);
        }

        public IsEmriPlanlamaGrup IsEmriniPlanla(
            int isEmriId,
            DateTime enErkenBaslangic,
            TimeSpan gerekliSure,
            int? istasyonId = null,
            int? makineId = null,
            int? operatorNo = null,
            bool molalariDus = true,
            string aciklama = null)
        {
            // Zero or negative durations are rejected before any lookup.
            if (gerekliSure <= TimeSpan.Zero)
                throw new VELNONIXException("Planlanacak süre sıfırdan büyük olmalıdır.");

            if (_velnonix.IsEmriDb.IdIleBul(isEmriId) == null)
                throw new VELNONIXException($"İş emri bulunamadı (Id: {isEmriId})");

            // The preview searches one year ahead and returns an empty list when the duration does
            // not fit, which is turned into an exception here.
            var ozeler = OnizlemeOlustur(enErkenBaslangic, gerekliSure, istasyonId, makineId, operatorNo, molalariDus);
            if (ozeler.Count == 0)
                throw new VELNONIXException("Verilen tarihten itibaren çalışma takviminde uygun zaman aralığı bulunamadı. Çalışma takvimi, vardiya tanımları veya kaynak doluluk durumunu kontrol edin.");

            // Special shifts are loaded from one day before the earliest piece, matching the
            // one-day-earlier bound used elsewhere, so the pieces can be split at special-shift
            // boundaries before saving.
            var ozelVardiyalar = _velnonix.OzelVardiyaDb.TarihAraligiIleBul(
                ozeler.Min(x => x.Baslangic).AddDays(-1),
                ozeler.Max(x => x.Bitis));

            var parcalar = CalismaTakvimiHesaplayici.OzelVardiyaSinirlarindanBol(ozeler, ozelVardiyalar, istasyonId, operatorNo);

            return ParcalariKaydet(isEmriId, parcalar, istasyonId, makineId, operatorNo, molalariDus, aciklama);
        }

        /// <summary>
        /// Saves pieces chosen earlier from a preview. Each one is rechecked against current
        /// bookings because other planning may have filled the slot since then.
        /// </summary>
        public IsEmriPlanlamaGrup IsEmriniPlanla(
            int isEmriId,
            List<PlanlamaOnizlemeParcasi> onaylanmisParcalar,
            int? istasyonId = null,
            int? makineId = null,
            int? operatorNo = null,
            bool molalariDus = true,
            string aciklama = null,
            int? haricTutulacakIsEmriId = null,
            bool mevcutPlanlariSil = false)
        {
            if (onaylanmisParcalar == null || onaylanmisParcalar.Count == 0)
                throw new VELNONIXException("Kaydedilecek planlama parçası bulunamadı.");

            foreach (var dilim in onaylanmisParcalar)
            {
                // The first piece with a conflict aborts the whole save before anything is
                // written; the message lists that piece's conflicting bookings.
                if (!KaynakMusaitMi(dilim.Baslangic, dilim.Bitis, out var cakisanlar,
                        istasyonId, makineId, operatorNo, haricTutulacakIsEmriId: haricTutulacakIsEmriId))
                {
                    var detay = string.Join(Environment.NewLine, cakisanlar.Select(x => x.ToString()));
                    throw new VELNONIXException("Önizlemeden bu yana seçilen aralıklardan biri başka bir planlamayla dolmuş. Lütfen yeniden önizleyin." + Environment.NewLine + detay);
                }
            }

            return ParcalariKaydet(isEmriId, onaylanmisParcalar, istasyonId, makineId, operatorNo, molalariDus, aciklama, mevcutPlanlariSil);
        }

        /// <summary>
        /// Everything runs in one transaction: optional deletion of existing planning, then the
        /// group, then its pieces. Any exception rolls back all of it.
        /// </summary>
        private IsEmriPlanlamaGrup ParcalariKaydet(
            int isEmriId,
            List<PlanlamaOnizlemeParcasi> parcalar,
            int? istasyonId,
            int? makineId,
            int? operatorNo,
            bool molalariDus,
            string aciklama,
            bool mevcutPlanlariSil = false)
        {
            // Checked again here because the confirmed-pieces overload reaches this method without
            // its own existence check.
            if (_velnonix.IsEmriDb.IdIleBul(isEmriId) == null)
                throw new VELNONIXException($"İş emri bulunamadı (Id: {isEmriId})");

            using (_velnonix.BeginTransaction())
            {
                try
                {
                    if (mevcutPlanlariSil)
                    {
                        // Existing planning for the order is removed and saved before the next
                        // group number is read.
                        _velnonix.IsEmriPlanlamaDb.IsEmriPlanlamasiniSil(isEmriId);
                        _velnonix.SaveChanges();
                    }

                    var grup = new IsEmriPlanlamaGrup
                    {
                        IsEmriId = isEmriId,
                        GrupNo = _velnonix.IsEmriPlanlamaDb.SonrakiGrupNo(isEmriId),
                        Aciklama = aciklama ?? string.Empty,
                        OlusturmaTarihi = DateTime.Now,
                    };

                    // The group is saved before pieces are added because each piece references
                    // grup.Id.
                    _velnonix.IsEmriPlanlamaDb.GrupEkle(grup);
                    _velnonix.SaveChanges();

                    // Pieces are numbered from 1 in list order and all carry the same resource ids
                    // and break flag.
                    int parcaNo = 1;
                    foreach (var dilim in parcalar)
                    {
                        _velnonix.IsEmriPlanlamaDb.ParcaEkle(new IsEmriPlanlamaParca
                        {
                            PlanlamaGrupId = grup.Id,
                            IsEmriId = isEmriId,
                            ParcaNo = parcaNo++,
                            Baslangic = dilim.Baslangic,
                            Bitis = dilim.Bitis,
                            IstasyonId = istasyonId,
                            MakineId = makineId,
                            OperatorNo = operatorNo,
                            OzelVardiyaId = dilim.OzelVardiyaId,
                            MolalarDusuldu = molalariDus,
                        });
                    }

                    _velnonix.SaveChanges();
                    _velnonix.CommitTransaction();

                    _logger.LogInformation("İş emri planlandı. IsEmriId: {IsEmriId}, GrupNo: {GrupNo}, Parça: {ParcaAdedi}",
                        isEmriId, grup.GrupNo, parcalar.Count);

                    // The group is read back after commit rather than returning the in-memory
                    // object.
                    return _velnonix.IsEmriPlanlamaDb.GrupIdIleBul(grup.Id);
                }
                catch (Exception ex)
                {
                    // Rollback happens before logging, and the original exception is rethrown
                    // unchanged.
                    _velnonix.RollbackTransaction();
                    _logger.LogError(ex, "İş emri planlanırken hata oluştu. IsEmriId: {IsEmriId}", isEmriId);
                    throw;
                }
            }
        }

        /// <summary>
        /// Moves one piece while keeping its duration. Only overlap with booked pieces is checked,
        /// and the piece's own group is excluded so it cannot conflict with itself.
        /// </summary>
        public void ParcayiTasi(int parcaId, DateTime yeniBaslangic)
        {
            var parca = _velnonix.IsEmriPlanlamaDb.ParcaIdIleBul(parcaId);
            if (parca == null)
                throw new VELNONIXException($"Planlama parçası bulunamadı (Id: {parcaId})");

            var sure = parca.Sure;
            var yeniBitis = yeniBaslangic.Add(sure);

            if (!KaynakMusaitMi(yeniBaslangic, yeniBitis, out var cakisanlar,
                    parca.IstasyonId, parca.MakineId, parca.OperatorNo,
                    haricTutulacakGrupId: parca.PlanlamaGrupId))
            {
                var detay = string.Join(Environment.NewLine, cakisanlar.Select(x => x.ToString()));
                throw new VELNONIXException("Seçilen zaman aralığında kaynak dolu:" + Environment.NewLine + detay);
            }

            parca.Baslangic = yeniBaslangic;
            parca.Bitis = yeniBitis;
            _velnonix.IsEmriPlanlamaDb.ParcaGuncelle(parca);
            _velnonix.SaveChanges();
        }

        public List<IsEmriPlanlamaGrup> IsEmriPlanlamasiniAl(int isEmriId)
        {
            return _velnonix.IsEmriPlanlamaDb.IsEmriIdIleBul(isEmriId);
        }

        public void PlanlamaGrubunuSil(int grupId)
        {
            // Deletes the group and saves immediately, outside any transaction.
            _velnonix.IsEmriPlanlamaDb.GrupSil(grupId);
            _velnonix.SaveChanges();
        }

        public List<ZamanAraligi> OnizlemeOlustur(
            DateTime baslangic,
            TimeSpan gerekliSure,
            int? istasyonId = null,
            int? makineId = null,
            int? operatorNo = null,
            bool molalariDus = true)
        {
            // The search is capped at one year after baslangic; a duration that does not fit
            // within it yields an empty list.
            var bitis = baslangic.AddYears(1);
            var uygunAraliklar = UygunAraliklariBul(baslangic, bitis, istasyonId, makineId, operatorNo, molalariDus);

            return AraliklaraDagit(uygunAraliklar, gerekliSure);
        }

        /// <summary>Operasyonun mola ayarına ve planlama seçeneklerine göre önizleme oluşturur.</summary>
        public List<ZamanAraligi> OnizlemeOlustur(
            DateTime baslangic,
            TimeSpan gerekliSure,
            Operasyon operasyon,
            int? istasyonId = null,
            int? makineId = null,
            int? operatorNo = null,
            PlanlamaSecenekleri secenekler = null)
        {
            var bitis = baslangic.AddYears(1);
            var uygunAraliklar = UygunAraliklariBul(baslangic, bitis, operasyon, istasyonId, makineId, operatorNo, secenekler: secenekler);
            return AraliklaraDagit(uygunAraliklar, gerekliSure);
        }

        public List<ZamanAraligi> CalisilmayanAraliklariBul(
            DateTime baslangic,
            DateTime bitis,
            int? istasyonId = null)
        {
            // Breaks are not deducted, so breaks count as working time here and do not appear as
            // non-working gaps.
            var musait = MusaitAraliklariAl(baslangic, bitis, istasyonId, molalariDus: false);
            var talepEdilen = new List<ZamanAraligi> { new ZamanAraligi(baslangic, bitis) };

            // Subtracting working intervals from the requested range leaves the non-working parts;
            // zero-length remnants are dropped.
            var calisilmayan = ZamanAraligi.Cikar(talepEdilen, musait);

            return calisilmayan
                .Where(x => x.Sure > TimeSpan.Zero)
                .OrderBy(x => x.Baslangic)
                .ToList();
        }

        /// <summary>
        /// Fills intervals greedily in input order. For example, 5 h over intervals of 3 h and 4 h
        /// takes all of the first and the first 2 h of the second. If the total falls short, an
        /// empty list is returned instead of a partial fill; a zero duration also returns an empty
        /// list.
        /// </summary>
        private static List<ZamanAraligi> AraliklaraDagit(
            List<ZamanAraligi> uygunAraliklar,
            TimeSpan gerekliSure)
        {
            var sonuc = new List<ZamanAraligi>();
            var kalan = gerekliSure;

            foreach (var aralik in uygunAraliklar)
            {
                if (kalan <= TimeSpan.Zero)
                    break;

                if (aralik.Sure >= kalan)
                {
                    sonuc.Add(new ZamanAraligi(aralik.Baslangic, aralik.Baslangic.Add(kalan)));
                    kalan = TimeSpan.Zero;
                }
                else
                {
                    sonuc.Add(aralik);
                    kalan -= aralik.Sure;
                }
            }

            return kalan > TimeSpan.Zero
                ? new List<ZamanAraligi>()
                : sonuc;
        }
    }
}
