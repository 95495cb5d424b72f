/*
 * Automatic planning for productions. The listing step picks productions whose unfinished work
 * orders still need placing and sorts them by due date. The planning step reads each production
 * fresh and walks its work orders in operation order. Each order is pulled back if it was
 * finalized, previewed, confirmed, has its dates written back, and is optionally finalized. The
 * latest end seen so far feeds the earliest start of the next order on continuous-process routes.
 * The plan end is then compared with the end of the due date. Overruns get special-shift
 * suggestions, and applied suggestions trigger a re-plan of the placed orders with special shifts
 * enabled.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// Kaynağa göre planlama: planlanacak üretimleri seçer, iş emirlerini rota sırasıyla
    /// uygun ilk boşluğa (varsa özel vardiya dahil) yerleştirir; termin aşımı ve özel vardiya
    /// ihtiyacı için öneri üretir. Oluşturulan planlar seçenekte istenmedikçe kesinleşmez.
    /// </summary>
    public class OtomatikPlanlamaService
    {
        /// <summary>
        /// Passed to Onayla as the description of every plan this service confirms.
        /// </summary>
        public const string PlanAciklamasi = "Otomatik Planlama";

        /// <summary>
        /// Suggestion limits: gaps shorter than 30 minutes are skipped, and one suggestion never
        /// exceeds 23 hours.
        /// </summary>
        private static readonly TimeSpan EnKisaOneri = TimeSpan.FromMinutes(30);
        private static readonly TimeSpan EnUzunOneri = TimeSpan.FromHours(23);
        /// <summary>
        /// Suggestion lengths are rounded up to whole 15-minute steps before the caps are applied.
        /// </summary>
        private static readonly TimeSpan OneriYuvarlama = TimeSpan.FromMinutes(15);

        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<OtomatikPlanlamaService> _logger;

        public OtomatikPlanlamaService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<OtomatikPlanlamaService>();
        }

        /// <summary>
        /// Planlanıyor veya üretiliyor durumundaki, tamamlanmamış iş emri bulunan üretimleri
        /// termin sırasıyla listeler.
        /// </summary>
        public List<OtomatikPlanlamaUretimSatiri> PlanlanacakUretimleriListele(int firmaNo, short donemNo, bool kesinlesmisleriDahilEt = false)
        {
            // Asks for products and work orders along with each production, because the loop below
            // reads both.
            var filtre = new UretimFiltre
            {
                MamulleriDahilEt = true,
                IsEmirleriniDahilEt = true
            };

            // Only productions in Beklemede or Basladi status are considered.
            filtre.Durumlar.Add(UretimDurumu.Beklemede);
            filtre.Durumlar.Add(UretimDurumu.Basladi);

            var satirlar = new List<OtomatikPlanlamaUretimSatiri>();

            foreach (var uretim in _velnonix.UretimDb.Bul(firmaNo, donemNo, filtre))
            {
                // A null work-order list is treated as empty, so such a production is skipped by
                // the check below.
                var isEmirleri = uretim.IsEmirleri ?? new List<IsEmri>();
                var planlanabilir = isEmirleri.Where(x => x.Durum != IsEmriDurumu.Tamamlandi).ToList();
                // Counts unfinished orders not yet in Planlandi state; a null planning status
                // counts as still to plan.
                var planlanacakSayisi = planlanabilir.Count(x => x.PlanlamaDurumu != UretimPlanlamaDurumu.Planlandi);

                // With no unfinished work order there is nothing to place.
                if (planlanabilir.Count == 0)
                    continue;

                // Every unfinished order is already finalized; such productions are listed only
                // when the caller asks for them.
                if (planlanacakSayisi == 0 && !kesinlesmisleriDahilEt)
                    continue;

                // Only the first product is shown on the row.
                var mamul = uretim.Mamuller?.FirstOrDefault();

                // IsEmriSayisi counts all work orders, completed ones included, and a null
                // planning status is displayed as Planlaniyor.
                satirlar.Add(new OtomatikPlanlamaUretimSatiri
                {
                    UretimId = uretim.Id,
                    UretimNo = uretim.UretimNo ?? string.Empty,
                    UretimAciklamasi = uretim.UretimAciklamasi ?? string.Empty,
                    MamulKodu = mamul?.MamulKodu ?? string.Empty,
                    MamulAciklamasi = mamul?.MamulAciklamasi ?? string.Empty,
                    Miktar = uretim.Miktar ?? 0,
                    BaslangicTarihi = uretim.BaslangicTarihi,
                    TerminTarihi = uretim.TerminTarihi,
                    Durum = uretim.Durum,
                    DurumAciklamasi = uretim.Durum.ToDisplayString(),
                    PlanlamaDurumu = uretim.PlanlamaDurumu,
                    PlanlamaDurumuAciklamasi = (uretim.PlanlamaDurumu ?? UretimPlanlamaDurumu.Planlaniyor).ToDisplayString(),
                    IsEmriSayisi = isEmirleri.Count,
                    PlanlanacakIsEmriSayisi = planlanacakSayisi
                });
            }

            // Earliest due date first, then earliest start, then production number as the last
            // tie-breaker.
            satirlar = satirlar
                .OrderBy(x => x.TerminTarihi)
                .ThenBy(x => x.BaslangicTarihi)
                .ThenBy(x => x.UretimNo)
                .ToList();

            // Sira is the 1-based position after sorting, so the third row gets Sira 3.
            for (var i = 0; i < satirlar.Count; i++)
                satirlar[i].Sira = i + 1;

            return satirlar;
        }

        /// <summary>
        /// Seçili üretimleri verilen sırayla planlar; her üretim için ayrı sonuç döner.
        /// </summary>
        public OtomatikPlanlamaSonucu Planla(List<int> uretimIdleri, OtomatikPlanlamaSecenekleri secenekler = null)
        {
            secenekler = secenekler ?? new OtomatikPlanlamaSecenekleri();
            var sonuc = new OtomatikPlanlamaSonucu();

            // Duplicate ids are planned once, in first-seen order. A production that is not found
            // throws out of UretimiPlanla, which stops the remaining ones.
            foreach (var uretimId in (uretimIdleri ?? new List<int>()).Distinct())
                sonuc.Uretimler.Add(UretimiPlanla(uretimId, secenekler));

            // The counts are read from the aggregate properties of the result after all
            // productions are done.
            _logger.LogInformation("Otomatik planlama tamamlandı. Üretim: {UretimSayisi}, yerleştirilen iş emri: {IsEmriSayisi}, termini aşan üretim: {GecikenSayisi}",
                sonuc.Uretimler.Count, sonuc.YerlestirilenIsEmriSayisi, sonuc.GecikenUretimSayisi);

            return sonuc;
        }

        /// <summary>
        /// Tek üretimi rota sırasıyla planlar. yenidenPlanlanacakIsEmriIdleri verilirse
        /// yalnız onlar planı açılıp baştan planlanır (uygulanan önerilerin tekrar hesabı).
        /// </summary>
        public OtomatikPlanlamaUretimSonucu UretimiPlanla(int uretimId, OtomatikPlanlamaSecenekleri secenekler,
            ICollection<int> yenidenPlanlanacakIsEmriIdleri = null)
        {
            secenekler = secenekler ?? new OtomatikPlanlamaSecenekleri();

            var uretim = _velnonix.UretimDb.IdIleBul(uretimId);
            if (uretim == null)
                throw new VELNONIXException(String.Format("Üretim bulunamadı (Id: {0}).", uretimId));

            // The chosen start is truncated to the minute.
            var planBaslangic = BaslangiciBelirle(secenekler.BaslangicTarihi);

            // Operation sequence, with Id as tie-breaker, defines the chain order that continuous
            // routes rely on.
            var isEmirleri = _velnonix.IsEmriDb.UretimIdIleBul(uretimId)
                .OrderBy(x => x.OperasyonSirasi)
                .ThenBy(x => x.Id)
                .ToList();

            // Ids of the routes whose process type is Surecli; only their work orders wait for
            // earlier ends.
            var surecRotalari = SurecliRotalariBul(isEmirleri);

            var uygunlukService = _velnonix.ServiceContext.IsEmriUygunlukService;

            // TerminSonu comes from TerminSonuAl, so a midnight due date counts the whole day.
            var uretimSonucu = new OtomatikPlanlamaUretimSonucu
            {
                UretimId = uretim.Id,
                UretimNo = uretim.UretimNo ?? string.Empty,
                UretimAciklamasi = uretim.UretimAciklamasi ?? string.Empty,
                TerminTarihi = uretim.TerminTarihi,
                TerminSonu = TerminSonuAl(uretim.TerminTarihi)
            };

            // Latest end among the orders handled so far, whether kept or newly placed; it stays
            // null until the first one.
            DateTime? zincirSonBitis = null;

            foreach (var isEmri in isEmirleri)
            {
                var satir = SatirOlustur(uretim, isEmri);
                uretimSonucu.IsEmirleri.Add(satir);

                // Completed orders appear as skipped and do not move the chain end.
                if (isEmri.Durum == IsEmriDurumu.Tamamlandi)
                {
                    satir.Durum = "Atlandı";
                    satir.Aciklama = "İş emri tamamlanmış.";
                    continue;
                }

                // An order is re-planned when the options ask for all orders, or when its id is in
                // the explicit set passed by OnerileriUygulaVeYenidenPlanla.
                var yenidenPlanla = secenekler.PlanlananlariYenidenPlanla ||
                    (yenidenPlanlanacakIsEmriIdleri != null && yenidenPlanlanacakIsEmriIdleri.Contains(isEmri.Id));

                // A finalized order that is not re-planned keeps its stored plan, and that plan's
                // end still advances the chain.
                if (isEmri.PlanlamaDurumu == UretimPlanlamaDurumu.Planlandi && !yenidenPlanla)
                {
                    MevcutPlaniYaz(satir, isEmri);
                    zincirSonBitis = EnGec(zincirSonBitis, satir.Bitis);
                    continue;
                }

                // Example: with a plan start of 08:00 and a previous end of 11:30, a
                // continuous-route order starts no earlier than 11:30. Other routes always start
                // from the plan start.
                var enErkenBaslangic = surecRotalari.Contains(isEmri.RotaId) ? EnGec(planBaslangic, zincirSonBitis) : planBaslangic;
                // Stored so suggestion building can search for gaps from this point rather than
                // from the plan start.
                satir.EnErkenBaslangic = enErkenBaslangic;

                try
                {
                    // A finalized order is pulled back before a new preview, and the in-memory
                    // status is set to Planlaniyor to match.
                    if (isEmri.PlanlamaDurumu == UretimPlanlamaDurumu.Planlandi)
                    {
                        uygunlukService.YenidenPlanlamayaCek(isEmri.Id);
                        isEmri.PlanlamaDurumu = UretimPlanlamaDurumu.Planlaniyor;
                    }

                    // A non-positive station id is passed as no preference (null).
                    int? tercihIstasyon = (isEmri.IstasyonId > 0) ? (int?)isEmri.IstasyonId : null;

                    // Preview from a fixed date, using special shifts only when the options allow
                    // them.
                    var onizleme = uygunlukService.OnizlemeOlustur(
                        isEmri.Id, PlanlamaBaslangicModu.BelirliTarih, enErkenBaslangic, tercihIstasyon, null, null,
                        new PlanlamaSecenekleri { OzelVardiyalariKullan = secenekler.OzelVardiyalariKullan });

                    // Order matters: confirm the preview, copy its dates onto the work order and
                    // save, then optionally finalize.
                    uygunlukService.Onayla(isEmri.Id, onizleme, tercihIstasyon, null, null, PlanAciklamasi);
                    IsEmriTarihleriniPlanaCek(isEmri, onizleme);

                    // Without PlanlandiYap the order stays in Planlaniyor state and can be
                    // re-planned freely on the next run.
                    if (secenekler.PlanlandiYap)
                        uygunlukService.PlanlamayiKesinlestir(isEmri.Id);

                    PlaniYaz(satir, onizleme, secenekler.PlanlandiYap ? "Planlandı" : "Planlanıyor");
                    zincirSonBitis = EnGec(zincirSonBitis, satir.Bitis);
                }
                catch (VELNONIXException ex)
                {
                    // Only VELNONIXException is caught here. The row is marked as an error, the
                    // chain end is not advanced, and the loop moves on to the next order.
                    satir.Durum = "Hata";
                    satir.Aciklama = ex.Message;
                    _logger.LogWarning(ex, "Otomatik planlamada iş emri yerleştirilemedi. İş emri: {IsEmriId}", isEmri.Id);
                }
            }

            // The summary has to be computed first, because it fills the fields TermineYetisiyor
            // relies on.
            OzetiHesapla(uretimSonucu);

            // Suggestions are built only when the result reports that the due date is not met.
            if (!uretimSonucu.TermineYetisiyor)
                OzelVardiyaOnerileriniOlustur(uretimSonucu, planBaslangic);

            return uretimSonucu;
        }

        /// <summary>
        /// Öneriyi özel vardiya olarak açar; önerinin moduna göre (fazla mesai / resmi tatil)
        /// vardiya tipi de uygular.
        /// </summary>
        public OzelVardiya OneriyiUygula(OzelVardiyaOnerisi oneri)
        {
            // A null suggestion or one with a non-positive duration is rejected before anything is
            // saved.
            if (oneri == null)
                throw new ArgumentNullException("oneri");

            if (oneri.Sure <= TimeSpan.Zero)
                throw new VELNONIXException("Önerinin süresi geçersiz.");

            // The shift is a single day, on the start's date, running from the start's time of day
            // to the end's time of day.
            var ozelVardiya = new OzelVardiya
            {
                Tur = oneri.Tur,
                BaslangicTarihi = oneri.Baslangic.Date,
                BitisTarihi = oneri.Baslangic.Date,
                BaslangicSaati = oneri.Baslangic.TimeOfDay,
                BitisSaati = oneri.Bitis.TimeOfDay,
                Aktif = true
            };

            var ozelVardiyaService = _velnonix.ServiceContext.CalismaVeVardiyaService;
            // The shift is bound to the suggestion's station only when its id is positive;
            // otherwise no station list is passed.
            var kayitli = ozelVardiyaService.OzelVardiyaKaydet(
                ozelVardiya,
                oneri.IstasyonId > 0 ? new List<int> { oneri.IstasyonId } : null,
                null);

            // Recording the id marks the suggestion as applied, and OnerileriUygulaVeYenidenPlanla
            // skips suggestions that already have one.
            oneri.OzelVardiyaId = kayitli.Id;

            _logger.LogInformation("Otomatik planlama önerisiyle özel vardiya açıldı. Vardiya: {OzelVardiyaId}, iş emri: {IsEmriId}",
                kayitli.Id, oneri.IsEmriId);

            return kayitli;
        }

        /// <summary>
        /// Seçili önerileri özel vardiya olarak açar ve yerleştirilmiş iş emirlerini özel
        /// vardiyaları kullanarak baştan planlar.
        /// </summary>
        public OtomatikPlanlamaUretimSonucu OnerileriUygulaVeYenidenPlanla(OtomatikPlanlamaUretimSonucu uretimSonucu,
            List<OzelVardiyaOnerisi> oneriler, OtomatikPlanlamaSecenekleri secenekler)
        {
            if (uretimSonucu == null)
                throw new ArgumentNullException("uretimSonucu");

            // Suggestions that were already applied are skipped, so a repeated call does not open
            // the same shift twice.
            foreach (var oneri in (oneriler ?? new List<OzelVardiyaOnerisi>()).Where(x => !x.OzelVardiyaId.HasValue))
                OneriyiUygula(oneri);

            secenekler = secenekler ?? new OtomatikPlanlamaSecenekleri();

            // Copy of the caller's options with special shifts forced on, so the new shifts can
            // actually be used.
            var yenidenSecenekler = new OtomatikPlanlamaSecenekleri
            {
                BaslangicTarihi = secenekler.BaslangicTarihi,
                OzelVardiyalariKullan = true,
                PlanlandiYap = secenekler.PlanlandiYap,
                PlanlananlariYenidenPlanla = secenekler.PlanlananlariYenidenPlanla
            };

            // Rows marked as placed are forced to re-plan even if they were finalized. Orders not
            // in Planlandi state are planned again anyway.
            var yenidenPlanlanacak = uretimSonucu.IsEmirleri
                .Where(x => x.Yerlestirildi)
                .Select(x => x.IsEmriId)
                .ToList();

            // The production and its work orders are re-read from storage, so the returned result
            // replaces the one passed in.
            return UretimiPlanla(uretimSonucu.UretimId, yenidenSecenekler, yenidenPlanlanacak);
        }

        /// <summary>
        /// A due time of exactly midnight moves 24 hours later, to the end of that day. Any other
        /// time, such as 17:30, is kept as it is.
        /// </summary>
        public static DateTime TerminSonuAl(DateTime terminTarihi)
        {
            return terminTarihi.TimeOfDay == TimeSpan.Zero ? terminTarihi.Date.AddDays(1) : terminTarihi;
        }

        /// <summary>Parçaların termin sonrasına taşan süresi.</summary>
        public static TimeSpan TermindenSonrakiSure(IEnumerable<PlanlamaOnizlemeParcasi> parcalar, DateTime terminSonu)
        {
            // Each part is clipped to start no earlier than terminSonu. For example, a part from
            // 16:00 to 20:00 with a due end of 18:00 adds 2 hours, while a part ending before
            // 18:00 adds nothing.
            var toplam = TimeSpan.Zero;

            foreach (var parca in parcalar ?? Enumerable.Empty<PlanlamaOnizlemeParcasi>())
            {
                var baslangic = parca.Baslangic > terminSonu ? parca.Baslangic : terminSonu;

                if (parca.Bitis > baslangic)
                    toplam += parca.Bitis - baslangic;
            }

            return toplam;
        }

        /// <summary>
        /// Terminden sonraya taşan her parça için, o istasyonun takvimindeki özel vardiyayla
        /// kapatılabilecek terminden sonraki aralıkları öneri olarak ekler (fazla mesai,
        /// hafta sonuysa resmi tatil).
        /// </summary>
        private void OzelVardiyaOnerileriniOlustur(OtomatikPlanlamaUretimSonucu sonuc, DateTime baslangic)
        {
            var takvimService = _velnonix.ServiceContext.PlanlamaTakvimiService;
            var karsilanamayan = TimeSpan.Zero;

            // Only placed rows whose end falls after the due end need extra capacity.
            foreach (var isEmri in sonuc.IsEmirleri.Where(x => x.Yerlestirildi && x.Bitis.HasValue && x.Bitis.Value > sonuc.TerminSonu))
            {
                var eksik = TermindenSonrakiSure(isEmri.Parcalar, sonuc.TerminSonu);
                if (eksik <= TimeSpan.Zero)
                    continue;

                // The search starts from the row's earliest allowed start, or from the plan start
                // if none was recorded.
                var aramaBaslangici = isEmri.EnErkenBaslangic ?? baslangic;
                if (aramaBaslangici >= sonuc.TerminSonu)
                {
                    // Beklemeden dolayı termine yetişilemiyorsa özel vardiya çözmez.
                    karsilanamayan += eksik;
                    continue;
                }

                // A non-positive station id means the gap search is not tied to a station.
                int? istasyonId = isEmri.IstasyonId > 0 ? (int?)isEmri.IstasyonId : null;

                // Non-working gaps between the search start and the due end are candidates for a
                // special shift.
                foreach (var aralik in takvimService.CalisilmayanAraliklariBul(aramaBaslangici, sonuc.TerminSonu, istasyonId))
                {
                    if (eksik <= TimeSpan.Zero)
                        break;

                    // Gaps shorter than 30 minutes are ignored.
                    if (aralik.Sure < EnKisaOneri)
                        continue;

                    // Example: 70 missing minutes round up to 75. The result is then capped at 23
                    // hours and at the gap's own length.
                    var sure = YukariYuvarla(eksik);
                    if (sure > EnUzunOneri)
                        sure = EnUzunOneri;
                    if (sure > aralik.Sure)
                        sure = aralik.Sure;

                    sonuc.Oneriler.Add(new OzelVardiyaOnerisi
                    {
                        UretimId = isEmri.UretimId,
                        UretimNo = isEmri.UretimNo,
                        IsEmriId = isEmri.IsEmriId,
                        OperasyonSirasi = isEmri.OperasyonSirasi,
                        OperasyonAdi = isEmri.OperasyonAdi,
                        IstasyonId = isEmri.IstasyonId,
                        IstasyonAdi = isEmri.IstasyonAdi,
                        Tur = TurBelirle(aralik.Baslangic),
                        Baslangic = aralik.Baslangic,
                        Bitis = aralik.Baslangic.Add(sure)
                    });

                    // Subtracting the rounded length can make the remainder negative, which ends
                    // the loop on the next gap.
                    eksik -= sure;
                }

                // Work that no gap could cover is added to the total reported in the note.
                if (eksik > TimeSpan.Zero)
                    karsilanamayan += eksik;
            }

            // The note prints total hours and leftover minutes, so 26 hours 5 minutes appears as
            // 26:05.
            if (karsilanamayan > TimeSpan.Zero)
                sonuc.OneriNotu = String.Format("Termine kadar yeterli boşluk yok; {0:00}:{1:00} saatlik çalışma özel vardiyayla kapatılamıyor.",
                    (int)karsilanamayan.TotalHours, karsilanamayan.Minutes);
            else if (sonuc.Oneriler.Count == 0)
                sonuc.OneriNotu = "Terminden sonraya taşan çalışma için uygun boşluk bulunamadı.";
        }

        /// <summary>
        /// The suggestion type follows the day the gap starts: Saturday or Sunday gives
        /// HaftaSonuCalismasi, and any other day gives EkCalisma.
        /// </summary>
        private static OzelVardiyaTuru TurBelirle(DateTime an)
        {
            return (an.DayOfWeek == DayOfWeek.Saturday || an.DayOfWeek == DayOfWeek.Sunday)
                ? OzelVardiyaTuru.HaftaSonuCalismasi
                : OzelVardiyaTuru.EkCalisma;
        }

        /// <summary>
        /// Rounds up to the next multiple of 15 minutes: 50 minutes becomes 60, while 45 stays 45.
        /// </summary>
        private static TimeSpan YukariYuvarla(TimeSpan sure)
        {
            var oran = OneriYuvarlama.Ticks;
            var kalan = sure.Ticks % oran;

            return kalan == 0 ? sure : TimeSpan.FromTicks(sure.Ticks + (oran - kalan));
        }

        private static void OzetiHesapla(OtomatikPlanlamaUretimSonucu sonuc)
        {
            // Placed and kept rows count toward the plan span only if both of their dates are set.
            var yerlesenler = sonuc.IsEmirleri
                .Where(x => x.Baslangic.HasValue && x.Bitis.HasValue && (x.Yerlestirildi || x.Durum == "Korundu"))
                .ToList();

            if (yerlesenler.Count > 0)
            {
                sonuc.PlanBaslangic = yerlesenler.Min(x => x.Baslangic.Value);
                sonuc.PlanBitis = yerlesenler.Max(x => x.Bitis.Value);
            }

            // Gecikme is the plan end minus the due end. TermindenSonrakiCalisma sums only the
            // part time after the due end, so gaps between parts are not counted.
            if (sonuc.PlanBitis.HasValue && sonuc.PlanBitis.Value > sonuc.TerminSonu)
            {
                sonuc.Gecikme = sonuc.PlanBitis.Value - sonuc.TerminSonu;
                sonuc.TermindenSonrakiCalisma = yerlesenler.Aggregate(TimeSpan.Zero,
                    (toplam, x) => toplam + TermindenSonrakiSure(x.Parcalar, sonuc.TerminSonu));
            }

            // Errors take priority: a mix of errors and placements is partial, and errors alone
            // mean nothing was placed. Only with no errors is the due date judged.
            if (sonuc.HataliIsEmriSayisi > 0)
                sonuc.Durum = sonuc.YerlestirilenIsEmriSayisi > 0 ? "Kısmen yerleştirildi" : "Yerleştirilemedi";
            else if (sonuc.YerlestirilenIsEmriSayisi == 0)
                sonuc.Durum = "Planlanacak iş emri yok";
            else
                sonuc.Durum = sonuc.TermineYetisiyor ? "Termine uygun" : "Termini aşıyor";
        }

        /// <summary>
        /// The row holds identity fields only; dates and status are filled in later by the caller.
        /// </summary>
        private static OtomatikPlanlamaIsEmriSonucu SatirOlustur(Uretim uretim, IsEmri isEmri)
        {
            return new OtomatikPlanlamaIsEmriSonucu
            {
                UretimId = uretim.Id,
                UretimNo = uretim.UretimNo ?? string.Empty,
                IsEmriId = isEmri.Id,
                OperasyonSirasi = isEmri.OperasyonSirasi,
                OperasyonAdi = isEmri.OperasyonAdi ?? string.Empty,
                IstasyonId = isEmri.IstasyonId,
                IstasyonAdi = isEmri.IstasyonAdi ?? string.Empty
            };
        }

        /// <summary>
        /// Needs at least one part, because Min and Max throw on an empty list. Sure is the sum of
        /// the part durations, so gaps between parts are not counted.
        /// </summary>
        private static void PlaniYaz(OtomatikPlanlamaIsEmriSonucu satir, List<PlanlamaOnizlemeParcasi> parcalar, string durum)
        {
            satir.Parcalar = parcalar;
            satir.Baslangic = parcalar.Min(x => x.Baslangic);
            satir.Bitis = parcalar.Max(x => x.Bitis);
            satir.Sure = parcalar.Aggregate(TimeSpan.Zero, (toplam, x) => toplam + x.Sure);
            satir.ParcaSayisi = parcalar.Count;
            satir.OzelVardiyaParcaSayisi = parcalar.Count(x => x.OzelVardiyaId.HasValue);
            satir.Durum = durum;
            satir.Aciklama = satir.OzelVardiyaParcaSayisi > 0 ? "Özel vardiya kullanıldı." : string.Empty;
        }

        /// <summary>Planlaması kesinleşmiş iş emri değiştirilmez; mevcut parçaları okunup zincir beslenir.</summary>
        private void MevcutPlaniYaz(OtomatikPlanlamaIsEmriSonucu satir, IsEmri isEmri)
        {
            // Parts from every stored planning record of the order are flattened, sorted by start
            // and converted to preview parts.
            var parcalar = _velnonix.IsEmriPlanlamaDb.IsEmriIdIleBul(isEmri.Id)
                .SelectMany(x => x.Parcalar)
                .OrderBy(x => x.Baslangic)
                .Select(x => new PlanlamaOnizlemeParcasi
                {
                    Baslangic = x.Baslangic,
                    Bitis = x.Bitis,
                    OzelVardiyaId = x.OzelVardiyaId
                })
                .ToList();

            // Without stored parts, the work order's own dates and planned duration are shown
            // instead.
            if (parcalar.Count > 0)
                PlaniYaz(satir, parcalar, "Korundu");
            else
            {
                satir.Durum = "Korundu";
                satir.Baslangic = isEmri.BaslangicTarihi;
                satir.Bitis = isEmri.BitisTarihi;
                satir.Sure = isEmri.PlanlananSureAl();
            }

            satir.Aciklama = "Planlaması kesinleşmiş; mevcut plan korundu.";
        }

        /// <summary>İş emrinin başlangıç ve bitiş tarihleri planlanan parçalarla hizalanıp kaydedilir.</summary>
        private void IsEmriTarihleriniPlanaCek(IsEmri isEmri, List<PlanlamaOnizlemeParcasi> parcalar)
        {
            // The work order is saved straight away, once for each order that is placed.
            isEmri.BaslangicTarihi = parcalar.Min(x => x.Baslangic);
            isEmri.BitisTarihi = parcalar.Max(x => x.Bitis);
            _velnonix.IsEmriDb.Guncelle(isEmri);
            _velnonix.SaveChanges();
        }

        private HashSet<int> SurecliRotalariBul(List<IsEmri> isEmirleri)
        {
            var surecliRotalar = new HashSet<int>();

            // Route ids of zero or below are ignored, and each distinct route is looked up once.
            foreach (var rotaId in isEmirleri.Select(x => x.RotaId).Where(x => x > 0).Distinct())
            {
                var rota = _velnonix.RotaDb.IdIleBul(rotaId);
                if (rota != null && rota.SurecTuru == RotaSurecTuru.Surecli)
                    surecliRotalar.Add(rotaId);
            }

            return surecliRotalar;
        }

        private static DateTime BaslangiciBelirle(DateTime? istenen)
        {
            // Seconds and smaller units are dropped, so 14:37:52 becomes 14:37:00.
            var zaman = istenen ?? DateTime.Now;
            return new DateTime(zaman.Year, zaman.Month, zaman.Day, zaman.Hour, zaman.Minute, 0);
        }

        /// <summary>
        /// A null second value leaves the first value in place.
        /// </summary>
        private static DateTime EnGec(DateTime birinci, DateTime? ikinci)
        {
            return ikinci.HasValue && ikinci.Value > birinci ? ikinci.Value : birinci;
        }

        /// <summary>
        /// Returns the later of the two values, or whichever one is non-null; it is null only when
        /// both are null.
        /// </summary>
        private static DateTime? EnGec(DateTime? birinci, DateTime? ikinci)
        {
            if (!birinci.HasValue)
                return ikinci;
            if (!ikinci.HasValue)
                return birinci;

            return ikinci.Value > birinci.Value ? ikinci : birinci;
        }
    }
}
