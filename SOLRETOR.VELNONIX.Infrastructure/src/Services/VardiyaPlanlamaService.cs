/*
 * Manages special shift records. It turns them into display rows, creates them in bulk for chosen
 * stations and weekdays, deletes them, and assigns operators to them or removes them. Bulk
 * creation loads the work calendar once, with margin days around the range, and checks each
 * candidate day per station against existing special shifts and working intervals. It then saves
 * each run of consecutive free days as one record inside a single transaction. Operator evaluation
 * builds one DegerlendirmeBaglami per call, holding leaves, station membership and all assignments
 * in the widened range. DurumuBul checks each operator against it: already assigned, then on
 * leave, then busy in an overlapping shift. Assignment reuses the same context and records every
 * new assignment in it, so later shifts in the same call see earlier ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using SOLRETOR.VELNONIX.Infrastructure.Services;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class VardiyaPlanlamaService
    {
        /// <summary>
        /// Label used by IstasyonMetni when a shift has no station links at all, meaning it is
        /// shown as covering every station.
        /// </summary>
        private const string TumIstasyonlar = "Tüm istasyonlar";
        /// <summary>
        /// Unit of work that gives access to the repositories, the shared service context and the
        /// transaction calls used by the methods below.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<VardiyaPlanlamaService> _logger;

        public VardiyaPlanlamaService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<VardiyaPlanlamaService>();
        }

        #region Listeleme

        /// <summary>
        /// A null or empty station list returns an empty list without touching the repository. The
        /// optional dates are passed through unchanged as bounds.
        /// </summary>
        public List<VardiyaListeSatiri> VardiyalariListele(
            List<int> istasyonIdleri, DateTime? baslangic = null, DateTime? bitis = null)
        {
            if (istasyonIdleri == null || istasyonIdleri.Count == 0)
                return new List<VardiyaListeSatiri>();

            var vardiyalar = _velnonix.OzelVardiyaDb.IstasyonlarIleBul(istasyonIdleri, baslangic, bitis);
            return ListeSatirlarinaCevir(vardiyalar);
        }

        /// <summary>
        /// The id list is passed to the repository as given, and the rows are built by the same
        /// conversion as the station-based listing.
        /// </summary>
        public List<VardiyaListeSatiri> VardiyalariAl(List<int> vardiyaIdleri)
        {
            var vardiyalar = _velnonix.OzelVardiyaDb.IdlerIleBul(vardiyaIdleri);
            return ListeSatirlarinaCevir(vardiyalar);
        }

        private List<VardiyaListeSatiri> ListeSatirlarinaCevir(List<OzelVardiya> vardiyalar)
        {
            // Station names are loaded once per call and shared by every row, instead of one
            // lookup per shift.
            var istasyonAdlari = IstasyonAdlariniAl();

            // Rows are ordered by start date and then start time, so two shifts starting on the
            // same day appear in clock order. PersonelSayisi counts the shift's assignment
            // entries.
            return vardiyalar
                .OrderBy(x => x.BaslangicTarihi)
                .ThenBy(x => x.BaslangicSaati)
                .Select(x => new VardiyaListeSatiri
                {
                    Id = x.Id,
                    VardiyaAciklama = x.Aciklama,
                    TurAciklama = x.Tur.ToDisplayString(),
                    IstasyonAciklama = IstasyonMetni(x, istasyonAdlari),
                    BaslangicTarihi = x.BaslangicTarihi,
                    BitisTarihi = x.BitisTarihi,
                    SaatAraligi = x.SaatAraligi,
                    PersonelSayisi = x.Operatorler.Count,
                })
                .ToList();
        }

        /// <summary>
        /// Produces one row per assignment of each shift. The operator name falls back to the
        /// operator number as text when no name is found, and rows are ordered by shift start date,
        /// then operator name.
        /// </summary>
        public List<VardiyaGorevliSatiri> GorevlileriListele(List<int> vardiyaIdleri)
        {
            var vardiyalar = _velnonix.OzelVardiyaDb.IdlerIleBul(vardiyaIdleri);
            var istasyonAdlari = IstasyonAdlariniAl();
            // All operator numbers across all shifts are gathered first, so names come from one
            // batch lookup rather than one per row.
            var operatorAdlari = OperatorAdlariniAl(vardiyalar.SelectMany(x => x.Operatorler).Select(x => x.OperatorNo).ToList());

            return vardiyalar
                .SelectMany(vardiya => vardiya.Operatorler.Select(atama => new VardiyaGorevliSatiri
                {
                    VardiyaId = vardiya.Id,
                    OperatorNo = atama.OperatorNo,
                    OperatorAdi = operatorAdlari.TryGetValue(atama.OperatorNo, out var ad) ? ad : atama.OperatorNo.ToString(),
                    VardiyaAciklama = vardiya.Aciklama,
                    IstasyonAciklama = AtamaIstasyonMetni(vardiya, atama.IstasyonId, istasyonAdlari),
                    BaslangicTarihi = vardiya.BaslangicTarihi,
                    BitisTarihi = vardiya.BitisTarihi,
                    SaatAraligi = vardiya.SaatAraligi,
                }))
                .OrderBy(x => x.BaslangicTarihi)
                .ThenBy(x => x.OperatorAdi)
                .ToList();
        }

        /// <summary>
        /// Belirtilen tarih aralığı için default özel vardiya ad taslağını üretir (ör. "Bayram Tatili").
        /// </summary>
        public string OrnekVardiyaAdi(DateTime baslangicTarihi, DateTime bitisTarihi)
        {
            // Uses the same generator that TopluVardiyaOlustur uses when saving, so a previewed
            // name matches the one a bulk-created record would get for the same range.
            return _velnonix.ServiceContext.CalismaVeVardiyaService.OzelVardiyaAdiUret(baslangicTarihi, bitisTarihi);
        }

        #endregion

        #region Toplu Oluşturma

        /// <summary>
        /// Pairs a station with the days that passed both conflict checks. Only stations with at
        /// least one such day are kept for the write phase.
        /// </summary>
        private class IstasyonGunleri
        {
            public int IstasyonId { get; set; }
            public List<DateTime> Gunler { get; set; }
        }

        /// <summary>
        /// Seçili istasyonlar x seçili aralıktaki sistem çalışma gün/saatleri x seçili gün/saatleri için özel vardiyalar oluşturur.
        /// Bir istasyon için ardışık günler tek bir özel vardiya kaydına birleştirilir. Çakışan günler atlanır ve sonuçta raporlanır.
        /// </summary>
        public TopluVardiyaSonucu TopluVardiyaOlustur(
            List<int> istasyonIdleri, DateTime baslangicTarihi, DateTime bitisTarihi,
            List<DayOfWeek> gunler, TimeSpan baslamaSaati, TimeSpan bitisSaati, bool gunDegisimi,
            OzelVardiyaTuru tur = OzelVardiyaTuru.Mesai)
        {
            // All input checks run before any database access, so invalid input never opens a
            // transaction.
            if (istasyonIdleri == null || istasyonIdleri.Count == 0)
                throw new VELNONIXException("İstasyon seçimi yapılmalıdır.");

            if (gunler == null || gunler.Count == 0)
                throw new VELNONIXException("Gün seçimi yapılmalıdır.");

            if (baslangicTarihi.Date > bitisTarihi.Date)
                throw new VELNONIXException("Bitiş tarihi başlama tarihinden sonra olmalıdır.");

            // In overnight mode the start must be later than the end; 22:00–06:00 passes, while
            // 08:00–16:00 is rejected. Equal start and end times are rejected in both modes.
            if (gunDegisimi && baslamaSaati <= bitisSaati)
                throw new VELNONIXException("Vardiyada gün değişimi olacağından başlama saati bitiş saatinden sonra olmalıdır.");

            if (!gunDegisimi && baslamaSaati >= bitisSaati)
                throw new VELNONIXException("Bitiş saati başlama saatinden sonra olmalıdır.");

            var sonuc = new TopluVardiyaSonucu();

            // gece geçişleri için takvimi bir gün önce başlatıp iki gün sonra bitirerek yükle
            var takvimBaslangic = baslangicTarihi.Date.AddDays(-1);
            // A selection from day D to day E loads the calendar from D−1 to E+2, so intervals
            // reaching into the neighbouring days are still visible to the checks.
            var takvimBitisi = bitisTarihi.Date.AddDays(2);
            // Special shifts are included in the calendar, so the special-shift check and the
            // working intervals come from the same single load.
            var takvimTanimi = _velnonix.ServiceContext.CalismaVeVardiyaService
                .NormalCalismaTakvimiTaniminiYukle(takvimBaslangic, takvimBitisi, ozelVardiyalariDahilEt: true);

            var planlanacakIstasyonlar = new List<IstasyonGunleri>();

            // Only stations the repository returns are processed; an id with no record contributes
            // no days and no conflict messages.
            foreach (var istasyon in _velnonix.IstasyonDb.IdlerIleBul(istasyonIdleri))
            {
                // Free working intervals depend on the station, so they are computed once per
                // station over the whole widened range.
                var calismaAraliklari = CalismaTakvimiHesaplayici.MusaitAraliklariHesapla(
                    takvimTanimi, takvimBaslangic, takvimBitisi, istasyonId: istasyon.Id);

                var musaitGunler = new List<DateTime>();

                // Both end dates are included, and time parts are dropped, so a range ending at
                // 23:59 still counts its final day.
                for (DateTime gun = baslangicTarihi.Date; gun <= bitisTarihi.Date; gun = gun.AddDays(1))
                {
                    if (!gunler.Contains(gun.DayOfWeek))
                        continue;

                    // For day D with 22:00–06:00 in overnight mode, the interval is D 22:00 to D+1
                    // 06:00. Without overnight mode, both ends fall on D.
                    var aralik = new ZamanAraligi(
                        gun.Add(baslamaSaati),
                        gunDegisimi ? gun.AddDays(1).Add(bitisSaati) : gun.Add(bitisSaati));

                    // The special-shift conflict is checked first. A day that clashes with both a
                    // special shift and working hours is reported only in Cakismalar.
                    var cakisanOzelVardiya = CalismaTakvimiHesaplayici.CakisanOzelVardiyayiBul(
                        takvimTanimi.OzelVardiyalar, aralik, istasyonId: istasyon.Id);

                    if (cakisanOzelVardiya != null)
                    {
                        sonuc.Cakismalar.Add(
                            $"{istasyon.Aciklama} — {gun:dd.MM.yyyy}: '{cakisanOzelVardiya.Aciklama}' özel vardiyası " +
                            $"({cakisanOzelVardiya.BaslangicTarihi:dd.MM.yyyy} - {cakisanOzelVardiya.BitisTarihi:dd.MM.yyyy}, {cakisanOzelVardiya.SaatAraligi}) ile çakışıyor.");
                        continue;
                    }

                    // Any overlap with a working interval rejects the day; the first overlapping
                    // interval found is the one quoted in the message.
                    var cakisanCalismaAraligi = calismaAraliklari.FirstOrDefault(x => x.Cakisiyor(aralik));

                    if (cakisanCalismaAraligi != null)
                    {
                        sonuc.CalismaSaatiCakismalari.Add(
                            $"{istasyon.Aciklama} — {gun:dd.MM.yyyy}: çalışma saatleri " +
                            $"({cakisanCalismaAraligi.Baslangic:dd.MM.yyyy HH:mm} - {cakisanCalismaAraligi.Bitis:dd.MM.yyyy HH:mm}) ile çakışıyor.");
                        continue;
                    }

                    musaitGunler.Add(gun);
                }

                if (musaitGunler.Count > 0)
                {
                    planlanacakIstasyonlar.Add(new IstasyonGunleri { IstasyonId = istasyon.Id, Gunler = musaitGunler });
                }
            }

            // When no day survived, the result carries only the conflict lists. Nothing is written
            // and no transaction is opened.
            if (planlanacakIstasyonlar.Count == 0)
                return sonuc;

            var calismaVeVardiyaService = _velnonix.ServiceContext.CalismaVeVardiyaService;

            // One transaction covers every station and every run, so an error on a later record
            // also undoes the records saved earlier in this call.
            using (_velnonix.BeginTransaction())
            {
                try
                {
                    foreach (var planlanacak in planlanacakIstasyonlar)
                    {
                        // Each run of consecutive days becomes one record. Choosing Monday to
                        // Friday over a week gives one Monday–Friday record, while free days
                        // Monday, Tuesday and Thursday give two records: Monday–Tuesday and
                        // Thursday alone.
                        foreach (var aralikGunleri in ArdisikGunlereAyir(planlanacak.Gunler))
                        {
                            var vardiya = new OzelVardiya
                            {
                                Tur = tur,
                                BaslangicTarihi = aralikGunleri.First(),
                                BitisTarihi = aralikGunleri.Last(),
                                BaslangicSaati = baslamaSaati,
                                BitisSaati = bitisSaati,
                                Aktif = true,
                            };

                            vardiya.Aciklama = calismaVeVardiyaService.OzelVardiyaAdiUret(vardiya.BaslangicTarihi, vardiya.BitisTarihi);

                            _velnonix.OzelVardiyaDb.Ekle(vardiya);
                            // The record is saved before the station link is written, because the
                            // link call reads vardiya.Id after this save.
                            _velnonix.SaveChanges();

                            _velnonix.OzelVardiyaDb.IstasyonlariKaydet(vardiya.Id, new List<int> { planlanacak.IstasyonId });
                            _velnonix.SaveChanges();

                            sonuc.VardiyaAdlari.Add(vardiya.Aciklama);
                            // Counts days rather than records, so a Monday–Friday record adds
                            // five.
                            sonuc.EklenenGunSayisi += aralikGunleri.Count;
                        }
                    }

                    _velnonix.CommitTransaction();
                }
                catch (Exception ex)
                {
                    // The transaction is rolled back before logging, and the original exception is
                    // rethrown unchanged to the caller.
                    _velnonix.RollbackTransaction();
                    _logger.LogError(ex, "Toplu vardiya oluşturulurken hata oluştu.");
                    throw;
                }
            }

            _logger.LogInformation("Toplu özel vardiya oluşturuldu. Kayıt: {Adet}, Gün: {Gun}, Adlar: {Adlar}",
                sonuc.EklenenSayisi, sonuc.EklenenGunSayisi, string.Join(", ", sonuc.VardiyaAdlari));

            return sonuc;
        }

        /// <summary>
        /// Sorts the days, then starts a new group whenever a day is not exactly one day after the
        /// previous group's last day; for example, days 1, 2 and 4 give [1, 2] and [4]. An empty
        /// input gives an empty list, and a repeated date starts its own group.
        /// </summary>
        private static List<List<DateTime>> ArdisikGunlereAyir(List<DateTime> gunler)
        {
            var araliklar = new List<List<DateTime>>();

            foreach (var gun in gunler.OrderBy(x => x))
            {
                var sonAralik = araliklar.LastOrDefault();

                if (sonAralik != null && sonAralik.Last().AddDays(1) == gun)
                {
                    sonAralik.Add(gun);
                }
                else
                {
                    araliklar.Add(new List<DateTime> { gun });
                }
            }

            return araliklar;
        }

        /// <summary>
        /// A null list is treated as empty, and duplicate ids are removed so each shift is queried
        /// only once. The per-shift results are concatenated in id order.
        /// </summary>
        public List<OzelVardiyaPlanKullanimi> PlanliIsEmirleriniAl(List<int> vardiyaIdleri)
        {
            var calismaVeVardiyaService = _velnonix.ServiceContext.CalismaVeVardiyaService;
            return (vardiyaIdleri ?? new List<int>())
                .Distinct()
                .SelectMany(calismaVeVardiyaService.OzelVardiyayiKullananPlanliIsEmirleriniAl)
                .ToList();
        }

        /// <summary>
        /// Seçili özel vardiyaları ve atamalarını siler. Planlaması kesinleşmiş iş emirleri varsa,
        /// silme ancak bu iş emirlerinin geri çekilmesine izin verildiğinde yapılır.
        /// </summary>
        public void VardiyalariSil(List<int> vardiyaIdleri, bool planliIsEmirleriniGeriCek = false)
        {
            if (vardiyaIdleri == null || vardiyaIdleri.Count == 0)
                throw new VELNONIXException("Silinecek vardiya seçilmedi.");

            // The planned-work-order check runs only when withdrawal is not allowed; when it is
            // allowed, the flag is handed to each delete call instead.
            if (!planliIsEmirleriniGeriCek && PlanliIsEmirleriniAl(vardiyaIdleri).Count > 0)
                throw new VELNONIXException("Seçili vardiyalarda planlaması kesinleşmiş iş emirleri var. Silmek için bu iş emirleri önce 'Planlanıyor' durumuna çekilmelidir.");

            var calismaVeVardiyaService = _velnonix.ServiceContext.CalismaVeVardiyaService;

            // Duplicate ids are removed, so a shift listed twice is deleted once.
            foreach (var vardiyaId in vardiyaIdleri.Distinct())
            {
                calismaVeVardiyaService.OzelVardiyaSil(vardiyaId, planliIsEmirleriniGeriCek);
            }

            _logger.LogInformation("Vardiya yönetiminden özel vardiyalar silindi. Id: {Idler}", string.Join(",", vardiyaIdleri));
        }

        #endregion

        #region Operatör Görevlendirme

        /// <summary>
        /// Holds everything DurumuBul needs for one evaluation or assignment call, so the database
        /// is read once instead of once per operator and shift.
        /// </summary>
        private class DegerlendirmeBaglami
        {
            /// <summary>
            /// True when any selected shift has no station links. In that case every operator is
            /// marked as belonging to a relevant station.
            /// </summary>
            public bool FabrikaGeneliVardiyaVar { get; set; }
            public HashSet<int> IlgiliIstasyonOperatorleri { get; set; }
            public Dictionary<int, string> IstasyonAdlari { get; set; }
            /// <summary>
            /// Leaves in the widened date range, grouped by operator number. Operators with no
            /// leave have no key.
            /// </summary>
            public Dictionary<int, List<OperatorIzin>> Izinler { get; set; }

            /// <summary>
            /// Maps an operator number to their assignments, covering both the selected shifts and
            /// any other shift in the widened range.
            /// </summary>
            public Dictionary<int, List<Gorev>> Gorevler { get; } = new Dictionary<int, List<Gorev>>();

            /// <summary>
            /// Caches each shift's expanded time intervals by shift id, so the repeated overlap
            /// checks expand a shift only once.
            /// </summary>
            private readonly Dictionary<int, List<ZamanAraligi>> _araliklar = new Dictionary<int, List<ZamanAraligi>>();

            public List<ZamanAraligi> AraliklariAl(OzelVardiya vardiya)
            {
                if (!_araliklar.TryGetValue(vardiya.Id, out var araliklar))
                {
                    // Expands only this one shift over its own start and end dates.
                    araliklar = CalismaTakvimiHesaplayici.OzelVardiyaAraliklariniGenislet(new List<OzelVardiya> { vardiya },
                        vardiya.BaslangicTarihi, vardiya.BitisTarihi);
                    _araliklar[vardiya.Id] = araliklar;
                }

                return araliklar;
            }

            /// <summary>
            /// Creates the operator's list on first use, then appends the assignment with the
            /// station it was made for.
            /// </summary>
            public void GorevKaydet(OzelVardiya vardiya, int operatorNo, int? istasyonId)
            {
                if (!Gorevler.TryGetValue(operatorNo, out var operatorunGorevleri))
                {
                    operatorunGorevleri = new List<Gorev>();
                    Gorevler[operatorNo] = operatorunGorevleri;
                }

                operatorunGorevleri.Add(new Gorev { Vardiya = vardiya, IstasyonId = istasyonId });
            }
        }

        private class Gorev
        {
            public OzelVardiya Vardiya { get; set; }
            public int? IstasyonId { get; set; }
        }

        /// <summary>
        /// Each active operator gets one row. The first non-Uygun status across the selected
        /// shifts, in repository order, is stored with its text, and later shifts are not checked.
        /// If every shift is Uygun, Durum and DurumAciklama keep their initial values. Rows from
        /// relevant stations come first, then rows are ordered by name.
        /// </summary>
        public List<VardiyaOperatorAdayi> OperatorAdaylariniDegerlendir(List<int> vardiyaIdleri)
        {
            var vardiyalar = VardiyalariBul(vardiyaIdleri);
            var baglam = DegerlendirmeBaglamiOlustur(vardiyalar);

            return _velnonix.OperatorDb.AktifOlanlariListele()
                .Select(op =>
                {
                    var aday = new VardiyaOperatorAdayi
                    {
                        OperatorNo = op.No,
                        OperatorAdi = op.OperatorAdi,
                        IlgiliIstasyonda = baglam.FabrikaGeneliVardiyaVar || baglam.IlgiliIstasyonOperatorleri.Contains(op.No),
                    };

                    foreach (var vardiya in vardiyalar)
                    {
                        var durum = DurumuBul(baglam, vardiya, op.No, out var aciklama);

                        if (durum != VardiyaOperatorAtamaDurumu.Uygun)
                        {
                            aday.Durum = durum;
                            aday.DurumAciklama = aciklama;
                            break;
                        }
                    }

                    return aday;
                })
                .OrderByDescending(x => x.IlgiliIstasyonda)
                .ThenBy(x => x.OperatorAdi)
                .ToList();
        }

        private DegerlendirmeBaglami DegerlendirmeBaglamiOlustur(List<OzelVardiya> vardiyalar)
        {
            // Widens the range by one day before and two after, like bulk creation, so leaves and
            // shifts crossing the range edges are caught. Min and Max are safe here because
            // VardiyalariBul rejects an empty list.
            var baslangic = vardiyalar.Min(x => x.BaslangicTarihi).Date.AddDays(-1);
            var bitis = vardiyalar.Max(x => x.BitisTarihi).Date.AddDays(2);

            var baglam = new DegerlendirmeBaglami
            {
                FabrikaGeneliVardiyaVar = vardiyalar.Any(x => x.Istasyonlar.Count == 0),
                IlgiliIstasyonOperatorleri = new HashSet<int>(_velnonix.OperatorDb
                    .IstasyonlardakiOperatorNolariniBul(vardiyalar.SelectMany(x => x.Istasyonlar).Select(x => x.IstasyonId).Distinct().ToList())),
                IstasyonAdlari = IstasyonAdlariniAl(),
                Izinler = _velnonix.OperatorIzinDb.TarihAraligiIleBul(baslangic, bitis)
                    .GroupBy(x => x.OperatorNo)
                    .ToDictionary(x => x.Key, x => x.ToList()),
            };

            var seciliIdler = vardiyalar.Select(x => x.Id).ToList();

            // Tarih aralığındaki diğer özel vardiyaları da (fabrika geneli olanlar dahil) aktar
            foreach (var vardiya in _velnonix.OzelVardiyaDb.TarihAraligiIleBul(baslangic, bitis).Where(x => !seciliIdler.Contains(x.Id)).Concat(vardiyalar))
            {
                foreach (var atama in vardiya.Operatorler)
                {
                    baglam.GorevKaydet(vardiya, atama.OperatorNo, atama.IstasyonId);
                }
            }

            return baglam;
        }

        private static VardiyaOperatorAtamaDurumu DurumuBul(DegerlendirmeBaglami baglam, OzelVardiya vardiya, int operatorNo, out string aciklama)
        {
            // An operator with no assignment gets an empty list, so only the leave check can block
            // them.
            var operatorunGorevleri = baglam.Gorevler.TryGetValue(operatorNo, out var gorevler) ? gorevler : new List<Gorev>();

            // Order matters: an existing assignment to this shift is reported before any leave or
            // other-shift conflict.
            if (operatorunGorevleri.Any(x => x.Vardiya.Id == vardiya.Id))
            {
                aciklama = "Bu vardiyada zaten görevli";
                return VardiyaOperatorAtamaDurumu.ZatenGorevli;
            }

            var araliklar = baglam.AraliklariAl(vardiya);

            if (baglam.Izinler.TryGetValue(operatorNo, out var izinler))
            {
                // This is a strict overlap test. A leave from 08:00 to 16:00 against an interval
                // starting at 16:00 gives 16:00 < 16:00, which is false, so there is no conflict.
                var cakisanIzin = izinler.FirstOrDefault(izin =>
                    araliklar.Any(a => izin.IzinBaslamaTarih < a.Bitis && a.Baslangic < izin.IzinBitisTarih));

                if (cakisanIzin != null)
                {
                    aciklama = $"İzinli ({cakisanIzin.IzinBaslamaTarih:dd.MM.yyyy HH:mm} - {cakisanIzin.IzinBitisTarih:dd.MM.yyyy HH:mm})";
                    return VardiyaOperatorAtamaDurumu.Izinli;
                }
            }

            // This shift's own assignment is skipped; another shift conflicts when any of its
            // expanded intervals overlaps any interval of this shift.
            var cakisanGorev = operatorunGorevleri.FirstOrDefault(gorev =>
                gorev.Vardiya.Id != vardiya.Id &&
                baglam.AraliklariAl(gorev.Vardiya).Any(a => araliklar.Any(x => x.Cakisiyor(a))));

            if (cakisanGorev != null)
            {
                // Names the assignment's own station when it is known, otherwise the other shift's
                // station text, followed by that shift's name.
                aciklama = "Görevli - " + AtamaIstasyonMetni(cakisanGorev.Vardiya, cakisanGorev.IstasyonId, baglam.IstasyonAdlari) +
                    " (" + cakisanGorev.Vardiya.Aciklama + ")";
                return VardiyaOperatorAtamaDurumu.BaskaVardiyadaGorevli;
            }

            aciklama = "Uygun";
            return VardiyaOperatorAtamaDurumu.Uygun;
        }

        /// <summary>
        /// Seçili operatörleri seçili vardiyaların her birine kaydeder. İzinli, başka vardiyada görevli ya da zaten atanmış
        /// operatörler (bkz. <see cref="OperatorAdaylariniDegerlendir"/>) atanmaz ve gerekçeleriyle geri döndürülür.
        /// </summary>
        public List<string> OperatorleriGorevlendir(List<int> vardiyaIdleri, List<int> operatorNolari)
        {
            if (operatorNolari == null || operatorNolari.Count == 0)
                throw new VELNONIXException("Görevlendirilecek personel seçilmedi.");

            var vardiyalar = VardiyalariBul(vardiyaIdleri);
            var baglam = DegerlendirmeBaglamiOlustur(vardiyalar);
            var operatorAdlari = OperatorAdlariniAl(operatorNolari);
            var engellenenler = new List<string>();
            var eklenenSayisi = 0;

            using (_velnonix.BeginTransaction())
            {
                try
                {
                    foreach (var vardiya in vardiyalar)
                    {
                        // A station id is stored only when the shift has exactly one station.
                        // Otherwise the assignment has no station, and listings fall back to the
                        // shift's full station text.
                        var vardiyaIstasyonId = vardiya.Istasyonlar.Count == 1 ? (int?)vardiya.Istasyonlar[0].IstasyonId : null;

                        // Duplicate operator numbers are removed, so one operator is tried at most
                        // once per shift.
                        foreach (var operatorNo in operatorNolari.Distinct())
                        {
                            var durum = DurumuBul(baglam, vardiya, operatorNo, out var aciklama);

                            if (durum != VardiyaOperatorAtamaDurumu.Uygun)
                            {
                                var operatorAdi = operatorAdlari.TryGetValue(operatorNo, out var ad) ? ad : operatorNo.ToString();
                                engellenenler.Add($"{operatorAdi} → '{vardiya.Aciklama}' ({vardiya.BaslangicTarihi:dd.MM.yyyy} - {vardiya.BitisTarihi:dd.MM.yyyy}, {vardiya.SaatAraligi}): {aciklama}");
                                continue;
                            }

                            _velnonix.OzelVardiyaDb.OperatorEkle(vardiya.Id, operatorNo, vardiyaIstasyonId);
                            eklenenSayisi++;
                            // Recording the new assignment in the context makes it visible to
                            // later shifts in this loop. If two selected shifts overlap, the
                            // operator is added to the first and reported as BaskaVardiyadaGorevli
                            // for the second.
                            baglam.GorevKaydet(vardiya, operatorNo, vardiyaIstasyonId);
                        }
                    }

                    // All additions are saved together just before commit. Blocked operators are
                    // only reported, so they never cause a rollback.
                    _velnonix.SaveChanges();
                    _velnonix.CommitTransaction();
                }
                catch (Exception ex)
                {
                    _velnonix.RollbackTransaction();
                    _logger.LogError(ex, "Vardiya operatör görevlendirmesi sırasında hata oluştu.");
                    throw;
                }
            }

            _logger.LogInformation("Vardiya görevlendirmesi yapıldı. Eklenen: {Eklenen}, Engellenen: {Engellenen}", eklenenSayisi, engellenenler.Count);

            return engellenenler;
        }

        /// <summary>
        /// Rows are deduplicated by shift and operator, and the row's station is not used. Removal
        /// is therefore keyed only by that pair.
        /// </summary>
        public void GorevlendirmeleriKaldir(List<VardiyaGorevliSatiri> gorevliler)
        {
            if (gorevliler == null || gorevliler.Count == 0)
                throw new VELNONIXException("Çıkarılacak personel seçilmedi.");

            foreach (var satir in gorevliler.GroupBy(x => new { x.VardiyaId, x.OperatorNo }).Select(g => g.First()))
            {
                _velnonix.OzelVardiyaDb.OperatorSil(satir.VardiyaId, satir.OperatorNo);
            }

            _velnonix.SaveChanges();
        }

        /// <summary>
        /// Throws on a null or empty selection, or when none of the ids exist. If only some exist,
        /// the call continues with those.
        /// </summary>
        private List<OzelVardiya> VardiyalariBul(List<int> vardiyaIdleri)
        {
            if (vardiyaIdleri == null || vardiyaIdleri.Count == 0)
                throw new VELNONIXException("Vardiya seçimi yapılmalıdır.");

            var vardiyalar = _velnonix.OzelVardiyaDb.IdlerIleBul(vardiyaIdleri);

            if (vardiyalar.Count == 0)
                throw new VELNONIXException("Seçilen vardiyalar bulunamadı.");

            return vardiyalar;
        }

        #endregion

        #region Yardımcılar

        private Dictionary<int, string> IstasyonAdlariniAl()
        {
            // Grouping by id keeps ToDictionary from throwing on a repeated id; the first
            // description wins.
            return _velnonix.IstasyonDb.Listele().GroupBy(x => x.Id).ToDictionary(x => x.Key, x => x.First().Aciklama);
        }

        private Dictionary<int, string> OperatorAdlariniAl(List<int> operatorNolari)
        {
            // An empty or null list returns an empty map without a query. Otherwise the numbers
            // are deduplicated before the lookup, and the first name per number wins.
            if (operatorNolari == null || operatorNolari.Count == 0)
                return new Dictionary<int, string>();

            return _velnonix.OperatorDb.OperatorNoIleBul(operatorNolari.Distinct().ToList())
                .GroupBy(x => x.No).ToDictionary(x => x.Key, x => x.First().OperatorAdi);
        }

        /// <summary>
        /// Unknown station ids appear as their number text, and multiple stations are joined with
        /// commas.
        /// </summary>
        private static string IstasyonMetni(OzelVardiya vardiya, Dictionary<int, string> istasyonAdlari)
        {
            if (vardiya.Istasyonlar.Count == 0)
                return TumIstasyonlar;

            return string.Join(", ", vardiya.Istasyonlar.Select(x =>
                istasyonAdlari.TryGetValue(x.IstasyonId, out var ad) ? ad : x.IstasyonId.ToString()));
        }

        /// <summary>
        /// Returns the assignment's own station name when it is set and known, and otherwise falls
        /// back to the shift's full station text.
        /// </summary>
        private static string AtamaIstasyonMetni(OzelVardiya vardiya, int? istasyonId, Dictionary<int, string> istasyonAdlari)
        {
            if (istasyonId.HasValue && istasyonAdlari.TryGetValue(istasyonId.Value, out var ad))
                return ad;

            return IstasyonMetni(vardiya, istasyonAdlari);
        }

        #endregion
    }
}
