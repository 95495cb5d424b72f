/*
 * Manages the factory's working-time setup through the shared VELNONIXUnitOfWork. That setup
 * covers the weekly calendar, general shifts with their per-day hours, break intervals and station
 * and operator links, special shifts placed outside normal hours, and public holidays, including
 * generated religious feast days. Saves validate their input first, then run conflict searches,
 * and write last; writes that touch several tables run in a transaction that is rolled back and
 * rethrown on error. Changes to the weekly calendar, a general shift or a station's shift links
 * are checked against future special shifts. Conflicts either abort the save with a summary
 * message or, if the caller opts in, are removed through OzelVardiyaSil, which moves their planned
 * work orders back to Planlaniyor. A special shift is in turn rejected when it overlaps normal
 * working time or another special shift that shares a station.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Text;
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// Çalışma takvimi ve vardiya yönetimi servisi.
    /// Haftalık takvim, genel vardiya, özel vardiya, çalışma arası ve resmi tatil
    /// kayıtlarının yönetiminde UI ile veritabanı arasındaki aracıdır.
    /// </summary>
    public class CalismaVeVardiyaService
    {
        /// <summary>
        /// Shared unit of work for every repository call in this class; SaveChanges and the
        /// Begin/Commit/RollbackTransaction calls all go through it, so the calls made between a
        /// begin and a commit are grouped in one transaction.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<CalismaVeVardiyaService> _logger;

        /// <summary>
        /// Generated special-shift names longer than this are cut to this many characters in
        /// OzelVardiyaAdiUret.
        /// </summary>
        private const int OzelVardiyaAdiAzamiUzunluk = 200;
        /// <summary>
        /// Number of holiday days created after the first feast day; together with the start days
        /// below it drives BayramGunleriniUret, which also adds one eve day before each feast.
        /// </summary>
        private const int RamazanBayramiGunSayisi = 3;
        private const int KurbanBayramiGunSayisi = 4;
        /// <summary>
        /// Hijri month numbers passed to HijriCalendar.ToDateTime: Ramazan Bayramı starts on day 1
        /// of SevvalAyi, Kurban Bayramı on day KurbanBayramiIlkGunu of ZilhicceAyi.
        /// </summary>
        private const int SevvalAyi = 10;
        private const int ZilhicceAyi = 12;
        private const int KurbanBayramiIlkGunu = 10;

        /// <summary>
        /// Time window for a feast eve: from ArifeBaslangicSaati to GunSonu on the day before the
        /// first feast day; other generated holidays use the ResmiTatil(date, name) constructor
        /// instead.
        /// </summary>
        private static readonly TimeSpan ArifeBaslangicSaati = new TimeSpan(13, 00, 00);
        private static readonly TimeSpan GunSonu = new TimeSpan(23, 59, 00);

        /// <summary>
        /// Only the logger is built here; all data access goes through the injected unit of work,
        /// so this service holds no state of its own beyond these two references.
        /// </summary>
        public CalismaVeVardiyaService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<CalismaVeVardiyaService>();
        }

        #region Haftalık Çalışma Takvimi

        /// <summary>
        /// Haftanın yedi gününün çalışma takvimini getirir.
        /// </summary>
        public List<CalismaTakvimiGunu> HaftalikTakvimiAl()
        {
            return _velnonix.CalismaTakvimiGunuDb.TamHaftayiListele();
        }

        /// <summary>
        /// Haftalık çalışma takvimini kaydeder.
        /// </summary>
        /// <remarks>
        /// Haftanın en az bir günü çalışılır olmalıdır.
        /// Yeni takvim ileri tarihli özel vardiyalarla yeni çakışmalar oluşturuyorsa
        /// <paramref name="cakisanOzelVardiyalariKaldir"/> true olmadıkça kayıt reddedilir.
        /// </remarks>
        public void HaftalikTakvimiKaydet(List<CalismaTakvimiGunu> gunler, bool cakisanOzelVardiyalariKaldir = false)
        {
            // A null list is rejected up front; an empty list passes the next check, because All
            // on an empty sequence returns true and so raises the "at least one working day"
            // error.
            if (gunler == null) throw new ArgumentNullException(nameof(gunler));

            // Example: seven days all with CalisilirMi false are rejected; if at least one day is
            // working, the list goes on to the conflict check.
            if (gunler.All(x => !x.CalisilirMi))
            {
                throw new VELNONIXException("Haftanın en az bir günü çalışılır olmalıdır.");
            }

            // Compares the new calendar with the stored one, so only conflicts that the new
            // calendar introduces are returned; conflicts that already exist under the current
            // calendar do not block the save.
            var cakismalar = HaftalikTakvimIleCakisanOzelVardiyalariBul(gunler);
            if (cakismalar.Count > 0)
            {
                if (!cakisanOzelVardiyalariKaldir)
                {
                    throw new VELNONIXException(CakismaMesaji("Çalışma takvimi değişikliği", cakismalar));
                }
                // Removal runs before the calendar is written, and each OzelVardiyaSil commits its
                // own transaction, so the removed special shifts stay removed even if the save
                // below then fails.
                CakisanOzelVardiyalariKaldir(cakismalar);
            }

            // No transaction wraps this write; TopluKaydet and SaveChanges form the only write
            // step for the calendar itself.
            _velnonix.CalismaTakvimiGunuDb.TopluKaydet(gunler);
            _velnonix.SaveChanges();

            _logger.LogInformation("Haftalık çalışma takvimi güncellendi.");
        }
        #endregion

        #region Çalışma Arası

        /// <summary>
        /// Çalışma aralıklarını getirir.
        /// </summary>
        public List<CalismaAraligi> CalismaAraliklariniAl(bool sadeceAktifler = false)
        {
            return sadeceAktifler ? _velnonix.CalismaAraligiDb.AktifOlanlariListele() : _velnonix.CalismaAraligiDb.Listele();
        }

        /// <summary>
        /// Id ile çalışma arası getirir.
        /// </summary>
        public CalismaAraligi CalismaAraligiAl(int id)
        {
            var aralik = _velnonix.CalismaAraligiDb.IdIleBul(id);
            if (aralik == null)
            {
                throw new VELNONIXException($"Çalışma arası bulunamadı (Id: {id})");
            }
            return aralik;
        }

        /// <summary>
        /// Çalışma arasını kaydeder (Id=0 ise ekler).
        /// </summary>
        public CalismaAraligi CalismaAraligiKaydet(CalismaAraligi aralik)
        {
            // Validation runs before the insert or update branch, so a duplicate name or equal
            // start and end time never reaches the database.
            DogrulaCalismaAraligi(aralik);

            // Id 0 marks a new record; any other Id is treated as an update of the stored row with
            // that Id.
            if (aralik.Id == 0)
            {
                _velnonix.CalismaAraligiDb.Ekle(aralik);
            }
            else
            {
                _velnonix.CalismaAraligiDb.Guncelle(aralik);
            }

            _velnonix.SaveChanges();
            return aralik;
        }

        /// <summary>
        /// Bu çalışma arasını kullanan genel vardiyaların adlarını döndürür.
        /// </summary>
        public List<string> CalismaAraliginiKullananVardiyalariAl(int id)
        {
            return _velnonix.GenelVardiyaDb.CalismaAraligiKullananVardiyaAdlari(id);
        }

        /// <summary>
        /// Çalışma arasını siler. Genel vardiyalara bağlı ise atama bağları da kaldırılır.
        /// </summary>
        public void CalismaAraligiSil(int id)
        {
            // CalismaAraligiAl throws when the Id is unknown, so a missing record is reported
            // before any transaction is opened.
            var aralik = CalismaAraligiAl(id);

            using (_velnonix.BeginTransaction())
            {
                try
                {
                    // Link rows to general shifts are deleted and saved first, then the break
                    // record itself, so no link row is left pointing at a deleted break; both
                    // steps share the transaction and roll back together.
                    _velnonix.CalismaAraligiDb.BaglantilariSil(id);
                    _velnonix.SaveChanges();

                    _velnonix.CalismaAraligiDb.Sil(aralik);
                    _velnonix.SaveChanges();

                    _velnonix.CommitTransaction();
                }
                catch (Exception ex)
                {
                    _velnonix.RollbackTransaction();
                    _logger.LogError(ex, "Çalışma arası silinirken hata oluştu. Id: {CalismaAraligiId}", id);
                    throw;
                }
            }
        }

        /// <summary>
        /// Shared validation for CalismaAraligiKaydet; each check throws, and the first failing
        /// check wins.
        /// </summary>
        private void DogrulaCalismaAraligi(CalismaAraligi aralik)
        {
            if (aralik == null) throw new ArgumentNullException(nameof(aralik));

            if (string.IsNullOrWhiteSpace(aralik.Ad))
            {
                throw new VELNONIXException("Çalışma arası adı zorunludur.");
            }

            // Only equal times are rejected; a start later than the end (for example 23:30 to
            // 00:15) passes this check.
            if (aralik.Baslangic == aralik.Bitis)
            {
                throw new VELNONIXException("Başlangıç ve bitiş saati aynı olamaz.");
            }

            // The record's own Id is passed so that re-saving an existing break under its
            // unchanged name is not counted as a duplicate.
            if (_velnonix.CalismaAraligiDb.AdKullanimdaMi(aralik.Ad, aralik.Id))
            {
                throw new VELNONIXException($"'{aralik.Ad}' adında bir çalışma arası zaten tanımlı.");
            }
        }
        #endregion

        #region Genel Vardiya

        /// <summary>
        /// Genel vardiyaları getirir.
        /// </summary>
        public List<GenelVardiya> GenelVardiyalariAl(bool sadeceAktifler = false)
        {
            return sadeceAktifler ? _velnonix.GenelVardiyaDb.AktifOlanlariListele() : _velnonix.GenelVardiyaDb.Listele();
        }

        /// <summary>
        /// Id ile vardiya getirir (vardiya saatleri dahil).
        /// </summary>
        public GenelVardiya GenelVardiyaAl(int id)
        {
            var vardiya = _velnonix.GenelVardiyaDb.DetayliBul(id);
            if (vardiya == null)
            {
                throw new VELNONIXException($"Genel vardiya bulunamadı (Id: {id})");
            }
            return vardiya;
        }

        /// <summary>
        /// Genel vardiyayı ve bağlarını kaydeder (Id=0 ise ekler).
        /// </summary>
        /// <param name="vardiya">Vardiya bilgileri</param>
        /// <param name="calismaSaatleri">Haftanın günlerine göre çalışma saatleri (null ise mevcutlar korunur)</param>
        /// <param name="calismaAraligiIdleri">Bağlanan çalışma araları (null ise mevcutlar korunur)</param>
        /// <param name="istasyonIdleri">Bağlanan istasyonlar (null ise mevcutlar korunur)</param>
        /// <param name="operatorler">Vardiyada çalışan operatör ataması (null ise mevcutlar korunur, boş liste temizleme)</param>
        /// <param name="cakisanOzelVardiyalariKaldir">
        /// true ise, bu vardiyanın yeni değerleriyle çakışan ileri tarihli özel vardiyalar
        /// önce silinir; içlerindeki planlanmış iş emirleri Planlanıyor'a çekilir.
        /// false ise böyle bir çakışmada kayıt reddedilir.
        /// </param>
        public GenelVardiya GenelVardiyaKaydet(GenelVardiya vardiya,
            List<GenelVardiyaCalismaSaati> calismaSaatleri = null,
            List<int> calismaAraligiIdleri = null,
            List<int> istasyonIdleri = null,
            List<GenelVardiyaOperator> operatorler = null,
            bool cakisanOzelVardiyalariKaldir = false)
        {
            // Validation throws before the conflict search, so the search always sees a named
            // shift with distinct start and end times and non-overlapping day slots.
            DogrulaGenelVardiya(vardiya, calismaSaatleri);

            // The parameters go in as given: a null calismaSaatleri or istasyonIdleri makes the
            // search fall back to the stored values, the same "null keeps the current values" rule
            // the save below follows.
            var cakismalar = GenelVardiyaIleCakisanOzelVardiyalariBul(vardiya, calismaSaatleri, istasyonIdleri);
            if (cakismalar.Count > 0)
            {
                if (!cakisanOzelVardiyalariKaldir)
                {
                    throw new VELNONIXException(CakismaMesaji($"'{vardiya.Ad}' genel vardiyası", cakismalar));
                }
                // Deleting the conflicting special shifts happens before this method's transaction
                // opens; those deletions are committed by OzelVardiyaSil even if the general shift
                // save is later rolled back.
                CakisanOzelVardiyalariKaldir(cakismalar);
            }

            using (_velnonix.BeginTransaction())
            {
                try
                {
                    // The first SaveChanges assigns the new Id, which the link writes below need,
                    // so the entity must be saved before any of them run.
                    if (vardiya.Id == 0)
                    {
                        _velnonix.GenelVardiyaDb.Ekle(vardiya);
                    }
                    else
                    {
                        _velnonix.GenelVardiyaDb.Guncelle(vardiya);
                    }
                    _velnonix.SaveChanges();

                    // Each child collection is replaced only when its parameter is non-null; per
                    // the parameter docs, an empty operator list clears the assignments while null
                    // leaves them untouched.
                    if (calismaSaatleri != null)
                    {
                        _velnonix.GenelVardiyaDb.CalismaSaatleriniKaydet(vardiya.Id, calismaSaatleri);
                    }
                    if (calismaAraligiIdleri != null)
                    {
                        _velnonix.GenelVardiyaDb.CalismaAraliklariniKaydet(vardiya.Id, calismaAraligiIdleri);
                    }
                    if (istasyonIdleri != null)
                    {
                        _velnonix.GenelVardiyaDb.IstasyonlariKaydet(vardiya.Id, istasyonIdleri);
                    }
                    if (operatorler != null)
                    {
                        _velnonix.GenelVardiyaDb.OperatorleriKaydet(vardiya.Id, operatorler);
                    }
                    // One SaveChanges flushes all link changes, and the commit follows only after
                    // it succeeds.
                    _velnonix.SaveChanges();

                    _velnonix.CommitTransaction();
                    _logger.LogInformation("Genel vardiya kaydedildi. Id: {GenelVardiyaId}", vardiya.Id);
                    return vardiya;
                }
                catch (Exception ex)
                {
                    _velnonix.RollbackTransaction();
                    _logger.LogError(ex, "Genel vardiya kaydedilirken hata oluştu. Id: {GenelVardiyaId}", vardiya.Id);
                    throw;
                }
            }
        }

        /// <summary>
        /// Genel vardiyayı siler. Planlamada kullanılmışsa
        /// silmek yerine vardiya pasif duruma alınır.
        /// </summary>
        public void GenelVardiyaSil(int id)
        {
            // IdIleBul is used rather than DetayliBul because only the record itself is needed to
            // deactivate or delete it.
            var vardiya = _velnonix.GenelVardiyaDb.IdIleBul(id);
            if (vardiya == null)
            {
                throw new VELNONIXException($"Genel vardiya bulunamadı (Id: {id})");
            }

            using (_velnonix.BeginTransaction())
            {
                try
                {
                    // A shift already used in planning is kept and set inactive so that planning
                    // history keeps its reference; only an unused shift is physically deleted.
                    if (_velnonix.GenelVardiyaDb.PlanlamadaKullanilmisMi(id))
                    {
                        vardiya.Aktif = false;
                        _velnonix.GenelVardiyaDb.Guncelle(vardiya);
                    }
                    else
                    {
                        // Dependent rows are deleted and saved first so the parent delete that
                        // follows does not hit remaining references.
                        _velnonix.GenelVardiyaDb.BagliKayitlariSil(id);
                        _velnonix.SaveChanges();

                        _velnonix.GenelVardiyaDb.Sil(vardiya);
                    }
                    // This final save covers both branches: the deactivation update or the delete
                    // of the shift itself.
                    _velnonix.SaveChanges();

                    _velnonix.CommitTransaction();
                }
                catch (Exception ex)
                {
                    _velnonix.RollbackTransaction();
                    _logger.LogError(ex, "Genel vardiya silinirken hata oluştu. Id: {GenelVardiyaId}", id);
                    throw;
                }
            }
        }

        /// <summary>
        /// Genel vardiyanın yeni değerleriyle çakışan ileri tarihli özel vardiyaları bulur.
        /// Pasif vardiya için boş liste döner.
        /// </summary>
        /// <param name="vardiya">Kaydedilmek üzere olan değerleriyle vardiya (Id dolu ise mevcut kaydı eksik bilgiler için okunur)</param>
        /// <param name="calismaSaatleri">Null ise veritabanındaki mevcut çalışma saatleri kullanılır</param>
        /// <param name="istasyonIdleri">Null ise veritabanındaki mevcut istasyon bağları kullanılır</param>
        public List<GenelVardiyaCakismasi> GenelVardiyaIleCakisanOzelVardiyalariBul(
            GenelVardiya vardiya,
            List<GenelVardiyaCalismaSaati> calismaSaatleri = null,
            List<int> istasyonIdleri = null)
        {
            var sonuclar = new List<GenelVardiyaCakismasi>();
            // An inactive or null shift contributes no working time, so it cannot conflict; the
            // empty list returned here lets callers skip their conflict handling.
            if (vardiya == null || !vardiya.Aktif)
            {
                return sonuclar;
            }

            // Stored values are loaded only for an existing shift; they fill in whichever of the
            // hours or stations the caller did not supply.
            var mevcut = vardiya.Id > 0 ? _velnonix.GenelVardiyaDb.DetayliBul(vardiya.Id) : null;
            // Station source order is: the parameter, then the stored links when a stored record
            // exists (even if that list is empty), and only for an unsaved shift the links on the
            // passed entity.
            var istasyonlar = istasyonIdleri ?? mevcut?.Istasyonlar.Select(x => x.IstasyonId).ToList() ?? vardiya.Istasyonlar.Select(x => x.IstasyonId).ToList();

            // A probe copy is built so the calculator evaluates the proposed values without
            // touching the tracked entity; Aktif is forced to true because the inactive case
            // already returned above.
            var denenecekVardiya = new GenelVardiya
            {
                Id = vardiya.Id,
                Ad = vardiya.Ad,
                Baslangic = vardiya.Baslangic,
                Bitis = vardiya.Bitis,
                Aktif = true,
                CalismaSaatleri = (calismaSaatleri ?? mevcut?.CalismaSaatleri ?? vardiya.CalismaSaatleri ?? new List<GenelVardiyaCalismaSaati>()).ToList(),
                Istasyonlar = istasyonlar.Select(x => new GenelVardiyaIstasyon { GenelVardiyaId = vardiya.Id, IstasyonId = x }).ToList()
            };

            // The current weekly calendar is passed with no old calendar, so every conflict of
            // this shift with a future special shift is reported, not only new ones.
            return IleriTarihliOzelVardiyaCakismalariniBul(
                new List<GenelVardiya> { denenecekVardiya },
                _velnonix.CalismaTakvimiGunuDb.TamHaftayiListele());
        }

        /// <summary>
        /// Haftalık takvimin yeni değerleriyle çakışan ileri tarihli özel vardiyaları bulur.
        /// Hesap tüm aktif genel vardiyalarla yapılır; mevcut takvimde de bulunan çakışmalar sayılmaz.
        /// </summary>
        public List<GenelVardiyaCakismasi> HaftalikTakvimIleCakisanOzelVardiyalariBul(List<CalismaTakvimiGunu> gunler)
        {
            if (gunler == null) throw new ArgumentNullException(nameof(gunler));

            // All active general shifts are evaluated under the new days, and the stored week is
            // passed as the old calendar so that conflicts already present under the current week
            // are subtracted.
            return IleriTarihliOzelVardiyaCakismalariniBul(
                _velnonix.GenelVardiyaDb.AktifOlanlariDetayliListele(),
                gunler,
                _velnonix.CalismaTakvimiGunuDb.TamHaftayiListele());
        }

        /// <summary>
        /// Bugünden itibaren 10 yıl içindeki özel vardiyaların, verilen genel vardiyalar ve takvimle
        /// oluşan çalışma zamanıyla kesişimlerini bulur.
        /// <paramref name="eskiTakvim"/> verilirse yalnız yeni takvimde ortaya çıkan çakışmalar sayılır;
        /// verilmezse tüm çakışmalar listelenir.
        /// </summary>
        private List<GenelVardiyaCakismasi> IleriTarihliOzelVardiyaCakismalariniBul(
            List<GenelVardiya> genelVardiyalar,
            List<CalismaTakvimiGunu> takvim,
            List<CalismaTakvimiGunu> eskiTakvim = null)
        {
            var sonuclar = new List<GenelVardiyaCakismasi>();
            // With no general shifts there is no working time to overlap, so the special-shift
            // scan is skipped entirely.
            if (genelVardiyalar.Count == 0)
            {
                return sonuclar;
            }

            var bugun = DateTime.Today;
            // Station names by Id for the message text; GroupBy plus First keeps a single name
            // even if the list were to contain an Id twice.
            var istasyonAdlari = _velnonix.IstasyonDb.Listele()
                .GroupBy(x => x.Id)
                .ToDictionary(x => x.Key, x => x.First().Aciklama);

            // Scans special shifts between today and ten years ahead; each one is evaluated on its
            // own window and produces at most one result entry.
            foreach (var ozelVardiya in _velnonix.OzelVardiyaDb.TarihAraligiIleBul(bugun, bugun.AddYears(10)))
            {
                var ozelIstasyonlar = ozelVardiya.Istasyonlar.Select(x => x.IstasyonId).ToList();
                // Past days are cut off: a special shift that started last week is checked only
                // from today onward.
                var ilkGun = ozelVardiya.BaslangicTarihi.Date > bugun ? ozelVardiya.BaslangicTarihi.Date : bugun;
                // Two days are added after the end date so that slots running past midnight on the
                // last day are still expanded and compared.
                var sonGun = ozelVardiya.BitisTarihi.Date.AddDays(2);
                // Expanded intervals that end by the first checked day are dropped; a special
                // shift whose remaining intervals all lie in the past yields nothing and is
                // skipped.
                var ozelAraliklari = CalismaTakvimiHesaplayici
                    .OzelVardiyaAraliklariniGenislet(new List<OzelVardiya> { ozelVardiya }, ilkGun, sonGun)
                    .Where(x => x.Bitis > ilkGun)
                    .ToList();

                if (ozelAraliklari.Count == 0)
                {
                    continue;
                }

                // Holidays are loaded from one day before the window so that a previous day's
                // working slot that runs past midnight is computed with the right holiday data.
                var tatiller = _velnonix.ResmiTatilDb.TarihAraligiIleBul(ilkGun.AddDays(-1), sonGun);

                var cakisan = KesisimleriBul(
                    genelVardiyalar, takvim, tatiller, ilkGun, sonGun, ozelAraliklari, ozelIstasyonlar);

                if (eskiTakvim != null)
                {
                    // The same intersection is computed under the old calendar to get the overlaps
                    // that already exist.
                    var eskiCakisan = KesisimleriBul(
                        genelVardiyalar, eskiTakvim, tatiller, ilkGun, sonGun, ozelAraliklari, ozelIstasyonlar);
                    // Subtracting the old overlaps leaves only the time newly taken by the new
                    // calendar; zero-length remnants from the subtraction are dropped. Example:
                    // new overlap 06:00-10:00 minus old 06:00-08:00 leaves 08:00-10:00.
                    cakisan = ZamanAraligi.Cikar(cakisan, eskiCakisan).Where(x => x.Sure > TimeSpan.Zero).ToList();
                }

                if (cakisan.Count == 0)
                {
                    continue;
                }

                // A station-less special shift is shown as "Tüm istasyonlar"; a station Id missing
                // from the name map is shown as its number.
                sonuclar.Add(new GenelVardiyaCakismasi
                {
                    OzelVardiyaId = ozelVardiya.Id,
                    OzelVardiyaAdi = ozelVardiya.Aciklama,
                    TurAciklama = ozelVardiya.Tur.ToDisplayString(),
                    IstasyonAciklama = ozelIstasyonlar.Count == 0 ? "Tüm istasyonlar" : string.Join(", ", ozelIstasyonlar.Select(x => istasyonAdlari.TryGetValue(x, out var ad) ? ad : x.ToString())),
                    BaslangicTarihi = ozelVardiya.BaslangicTarihi,
                    BitisTarihi = ozelVardiya.BitisTarihi,
                    SaatAraligi = ozelVardiya.SaatAraligi,
                    IlkCakisma = cakisan.Min(x => x.Baslangic),
                    PlanliIsEmirleri = OzelVardiyayiKullananPlanliIsEmirleriniAl(ozelVardiya.Id)
                });
            }

            // Results are sorted by their earliest overlap so the first entries in the message are
            // the soonest conflicts.
            return sonuclar.OrderBy(x => x.IlkCakisma).ToList();
        }

        /// <summary>
        /// Verilen genel vardiya kümesi ve takvimden müsait aralıkları hesaplayıp
        /// özel vardiya pencereleriyle süresi olan kesişimlerini birleştirerek döndürür.
        /// </summary>
        private static List<ZamanAraligi> KesisimleriBul(
            List<GenelVardiya> genelVardiyalar,
            List<CalismaTakvimiGunu> takvim,
            List<ResmiTatil> tatiller,
            DateTime ilkGun, DateTime sonGun,
            List<ZamanAraligi> ozelAraliklari, List<int> ozelIstasyonlar)
        {
            // The calendar definition carries no special shifts, so the computed available time is
            // normal working time only.
            var tanim = new CalismaTakvimiTanimi
            {
                HaftalikTakvim = takvim,
                GenelVardiyalar = genelVardiyalar,
                Tatiller = tatiller,
                MolalariDus = false
            };

            // İstasyonsuz (fabrika geneli) özel vardiya, istasyon belirtilmeden değerlendirilir.
            var istasyonlar = ozelIstasyonlar.Count == 0
                ? new List<int?> { null }
                : ozelIstasyonlar.Select(x => (int?)x).ToList();

            // Overlaps from all stations are collected into one list and merged at the end, so a
            // time range shared by several stations is counted once.
            var sonuc = new List<ZamanAraligi>();
            foreach (var istasyon in istasyonlar)
            {
                // Working time is computed from the day before the window so that a slot starting
                // the previous evening and running into ilkGun is included.
                var calismaZamani = CalismaTakvimiHesaplayici.MusaitAraliklariHesapla(tanim, ilkGun.AddDays(-1), sonGun, istasyon);
                // Every special interval is intersected with every working interval; null results
                // (no overlap), zero-length touches and parts ending by ilkGun are dropped.
                sonuc.AddRange(ozelAraliklari
                    .SelectMany(aralik => calismaZamani.Select(x => x.Kesistir(aralik)))
                    .Where(x => x != null && x.Sure > TimeSpan.Zero && x.Bitis > ilkGun));
            }

            return ZamanAraligi.Birlestir(sonuc);
        }

        /// <summary>
        /// Çakışan özel vardiyaları siler; içlerindeki planlı iş emirleri Planlanıyor durumuna çekilir.
        /// </summary>
        private void CakisanOzelVardiyalariKaldir(List<GenelVardiyaCakismasi> cakismalar)
        {
            // Each conflicting special shift is removed with planliIsEmirleriniGeriCek set, so
            // planned work orders inside it are moved back to Planlaniyor instead of blocking the
            // delete; each call opens and commits its own transaction.
            foreach (var cakisma in cakismalar)
            {
                OzelVardiyaSil(cakisma.OzelVardiyaId, planliIsEmirleriniGeriCek: true);
            }

            _logger.LogInformation("Genel vardiya kaydı için çakışan özel vardiyalar çıkarıldı. Id: {Idler}",
                string.Join(",", cakismalar.Select(x => x.OzelVardiyaId)));
        }

        private static string CakismaMesaji(string konu, List<GenelVardiyaCakismasi> cakismalar)
        {
            // At most five conflicts are listed, each with dates, hours, stations and, when
            // positive, its planned work order count.
            var ornek = cakismalar.Take(5).Select(x =>
                $"- {x.OzelVardiyaAdi} ({x.BaslangicTarihi:dd.MM.yyyy} - {x.BitisTarihi:dd.MM.yyyy}, {x.SaatAraligi}, {x.IstasyonAciklama})" +
                (x.PlanliIsEmriSayisi > 0 ? $" — {x.PlanliIsEmriSayisi} planlı iş emri" : string.Empty));
            // The header gives the full count and a trailing "..." line marks a cut list. Example:
            // seven conflicts produce "7 özel vardiya", five detail lines and then "...".
            return $"{konu} ileri tarihli {cakismalar.Count} özel vardiyanın saatleriyle çakışıyor:" + Environment.NewLine
                 + string.Join(Environment.NewLine, ornek)
                 + (cakismalar.Count > 5 ? Environment.NewLine + "..." : string.Empty)
                 + Environment.NewLine + "Kaydetmek için çakışan özel vardiyalar çıkarılmalı, planlı iş emirleri Planlanıyor durumuna çekilmelidir.";
        }

        /// <summary>
        /// Validation for GenelVardiyaKaydet; shift-level checks always run, while the day-slot
        /// checks run only when new slots are supplied.
        /// </summary>
        private void DogrulaGenelVardiya(GenelVardiya vardiya, List<GenelVardiyaCalismaSaati> calismaSaatleri)
        {
            if (vardiya == null) throw new ArgumentNullException(nameof(vardiya));

            if (string.IsNullOrWhiteSpace(vardiya.Ad))
            {
                throw new VELNONIXException("Vardiya adı zorunludur.");
            }

            // Equal start and end is rejected; an end earlier than the start (an overnight shift)
            // is allowed.
            if (vardiya.Baslangic == vardiya.Bitis)
            {
                throw new VELNONIXException("Vardiya başlangıç ve bitiş saati aynı olamaz.");
            }

            if (_velnonix.GenelVardiyaDb.AdKullanimdaMi(vardiya.Ad, vardiya.Id))
            {
                throw new VELNONIXException($"'{vardiya.Ad}' adında bir genel vardiya zaten tanımlı.");
            }

            // A null slot list means the stored slots are kept, so there is nothing new to
            // validate.
            if (calismaSaatleri == null) return;

            // Zero-length slots are reported by the first offending day found.
            var sifirAralik = calismaSaatleri.FirstOrDefault(x => x.Baslangic == x.Bitis);
            if (sifirAralik != null)
            {
                throw new VELNONIXException($"{sifirAralik.Gun.ToDisplayString()} günü için başlangıç ve bitiş saati aynı olamaz.");
            }

            // Slots are grouped by weekday and sorted by start, so only neighbouring slots need
            // comparing.
            foreach (var gruplanmis in calismaSaatleri.GroupBy(x => x.Gun))
            {
                var aralıklar = gruplanmis.OrderBy(x => x.Baslangic).ToList();
                for (var i = 1; i < aralıklar.Count; i++)
                {
                    var onceki = aralıklar[i - 1];
                    var sonraki = aralıklar[i];
                    // A slot that runs past midnight may only be the last of its day, and the next
                    // slot must start at or after the previous one ends. Example: 08:00-12:00 with
                    // 12:00-16:00 passes, while 08:00-12:00 with 11:00-15:00 is rejected.
                    if (onceki.GunAsimiVarMi || sonraki.Baslangic < onceki.Bitis)
                    {
                        throw new VELNONIXException($"{gruplanmis.Key.ToDisplayString()} günü için tanımlanan çalışma saatleri çakışıyor: " +
                            $"{onceki.Baslangic:hh\\:mm}-{onceki.Bitis:hh\\:mm} ve {sonraki.Baslangic:hh\\:mm}-{sonraki.Bitis:hh\\:mm}");
                    }
                }
            }
        }
        #endregion

        #region Özel Vardiya

        /// <summary>
        /// Tüm özel vardiyaları getirir.
        /// </summary>
        public List<OzelVardiya> OzelVardiyalariAl()
        {
            return _velnonix.OzelVardiyaDb.Listele();
        }

        /// <summary>
        /// Belirtilen tarih aralığındaki özel vardiyaları getirir.
        /// </summary>
        public List<OzelVardiya> OzelVardiyalariAl(DateTime baslangic, DateTime bitis)
        {
            return _velnonix.OzelVardiyaDb.TarihAraligiIleBul(baslangic, bitis);
        }

        /// <summary>
        /// Id ile özel vardiya getirir (vardiya saatleri dahil).
        /// </summary>
        public OzelVardiya OzelVardiyaAl(int id)
        {
            var vardiya = _velnonix.OzelVardiyaDb.DetayliBul(id);
            if (vardiya == null)
            {
                throw new VELNONIXException($"Özel vardiya bulunamadı (Id: {id})");
            }
            return vardiya;
        }

        /// <summary>
        /// Yeni özel vardiya için sistemdeki varsayılan şablon ayarına göre bir açıklama üretir.
        /// Şablon tanımlı değilse "VRD-yyyyMMdd-nnn" biçimi kullanılır.
        /// </summary>
        public string OzelVardiyaAdiUret(DateTime baslangicTarihi, DateTime bitisTarihi)
        {
            // A template Id of zero or less means no template is set, and the code goes straight
            // to the fallback name.
            var sablonId = _velnonix.SistemAyarlari.VarsayilanOzelVardiyaSablonTasarimi;
            var sablon = sablonId > 0 ? _velnonix.SablonVeNumaralarDb.IdIleBul(sablonId) : null;

            // The template is used only when it has the special-shift type and at least one detail
            // row; otherwise the fallback below applies.
            if (sablon?.Tur == SablonVeNumaralarTuru.OzelVardiya &&
                sablon.Detaylar != null && sablon.Detaylar.Any())
            {
                var ornekTarih = DateTime.Now;
                // The running number is the largest stored Id plus one, and the daily number is
                // the count of shifts on the start day plus one; both are passed as text.
                var uretilen = SablonVeNumaralarMotoru.Olustur(sablon.Detaylar, new SablonVeNumaralarOlusturmaBaglami
            {
                Tarih = ornekTarih,
                KayitTarihi = ornekTarih,
                BaslangicTarihi = baslangicTarihi,
                BitisTarihi = bitisTarihi,
                ArtanNumara = (_velnonix.OzelVardiyaDb.EnBuyukId() + 1).ToString(),
                GunlukArtanNumara = (_velnonix.OzelVardiyaDb.BaslangicGunundekiSayi(baslangicTarihi) + 1).ToString()
            });

                // A blank template result falls through to the fallback; a long one is cut, so a
                // 230-character result keeps its first 200 characters.
                if (!string.IsNullOrWhiteSpace(uretilen))
                {
                    return uretilen.Length > OzelVardiyaAdiAzamiUzunluk
                        ? uretilen.Substring(0, OzelVardiyaAdiAzamiUzunluk)
                        : uretilen;
                }
            }

            // Fallback: the prefix holds the start date, and the suffix is the number of names
            // sharing that prefix plus one, padded to three digits. Example: four existing names
            // give suffix "005".
            var ad = $"VRD-{baslangicTarihi:yyyyMMdd}-";
            return ad + (_velnonix.OzelVardiyaDb.AciklamaOnekiIleSayi(ad) + 1).ToString("D3");
        }

        /// <summary>
        /// Özel vardiyayı ve operatör bağlarını kaydeder (Id=0 ise ekler).
        /// </summary>
        /// <param name="vardiya">Vardiya bilgileri</param>
        /// <param name="istasyonIdleri">Geçerli olduğu istasyonlar (null/boş → istasyondan bağımsız, tüm istasyonlar)</param>
        /// <param name="operatorler">Vardiyada çalışan operatör ataması (null ise mevcutlar korunur, boş liste temizleme)</param>
        public OzelVardiya OzelVardiyaKaydet(OzelVardiya vardiya, List<int> istasyonIdleri = null, List<OzelVardiyaOperator> operatorler = null)
        {
            if (vardiya == null) throw new ArgumentNullException(nameof(vardiya));

            // A new record (Id 0) always gets a generated name, even when Aciklama was filled in;
            // an existing record gets one only when its Aciklama is blank.
            if (vardiya.Id == 0 || string.IsNullOrWhiteSpace(vardiya.Aciklama))
            {
                vardiya.Aciklama = OzelVardiyaAdiUret(vardiya.BaslangicTarihi, vardiya.BitisTarihi);
            }

            // All three checks throw before the transaction opens, so a rejected special shift
            // leaves the database unchanged. Basic field checks come first, then overlap with
            // normal working time, then overlap with other special shifts.
            DogrulaOzelVardiya(vardiya);
            // istasyonIdleri is passed because the new links are not stored yet at this point; the
            // checks fall back to the entity's links only when it is null.
            CalismaZamaniCakismasiniDogrula(vardiya, istasyonIdleri);
            OzelVardiyaCakismasiniDogrula(vardiya, istasyonIdleri);

            using (_velnonix.BeginTransaction())
            {
                try
                {
                    if (vardiya.Id == 0)
                    {
                        _velnonix.OzelVardiyaDb.Ekle(vardiya);
                    }
                    else
                    {
                        _velnonix.OzelVardiyaDb.Guncelle(vardiya);
                    }
                    _velnonix.SaveChanges();

                    // Saving the entity first provides the Id for the link writes; a null
                    // parameter leaves the stored links as they are.
                    if (istasyonIdleri != null)
                    {
                        _velnonix.OzelVardiyaDb.IstasyonlariKaydet(vardiya.Id, istasyonIdleri);
                    }
                    if (operatorler != null)
                    {
                        _velnonix.OzelVardiyaDb.OperatorleriKaydet(vardiya.Id, operatorler);
                    }
                    _velnonix.SaveChanges();

                    _velnonix.CommitTransaction();
                    _logger.LogInformation("Özel vardiya kaydedildi. Id: {OzelVardiyaId}", vardiya.Id);
                    return vardiya;
                }
                catch (Exception ex)
                {
                    _velnonix.RollbackTransaction();
                    _logger.LogError(ex, "Özel vardiya kaydedilirken hata oluştu. Id: {OzelVardiyaId}", vardiya.Id);
                    throw;
                }
            }
        }

        /// <summary>
        /// Lists planned work orders that use this special shift from the current moment on, each
        /// tagged with the shift's Id and name for display in conflict messages.
        /// </summary>
        public List<OzelVardiyaPlanKullanimi> OzelVardiyayiKullananPlanliIsEmirleriniAl(int ozelVardiyaId)
        {
            var kullanimlar = _velnonix.IsEmriPlanlamaDb.OzelVardiyayiKullananPlanliIsEmirleri(ozelVardiyaId, DateTime.Now);
            if (kullanimlar.Count == 0) return kullanimlar;

            // The name is read once and applied to every entry; if the shift cannot be found, an
            // empty name is used.
            var ad = _velnonix.OzelVardiyaDb.IdIleBul(ozelVardiyaId)?.Aciklama ?? string.Empty;
            foreach (var kullanim in kullanimlar)
            {
                kullanim.OzelVardiyaId = ozelVardiyaId;
                kullanim.OzelVardiyaAdi = ad;
            }
            return kullanimlar;
        }

        /// <summary>
        /// Özel vardiyayı siler. Planlamada kullanılmış vardiyalar silinmez,
        /// pasif duruma alınır. Planlı iş emri varsa <paramref name="planliIsEmirleriniGeriCek"/>
        /// true olmadıkça silme reddedilir.
        /// </summary>
        public void OzelVardiyaSil(int id, bool planliIsEmirleriniGeriCek = false)
        {
            // The record is loaded first so that a missing Id is reported before any other checks
            // run.
            var vardiya = _velnonix.OzelVardiyaDb.IdIleBul(id);
            if (vardiya == null)
            {
                throw new VELNONIXException($"Özel vardiya bulunamadı (Id: {id})");
            }

            var planliIsEmirleri = OzelVardiyayiKullananPlanliIsEmirleriniAl(id);
            // Without permission, any planned work order blocks the delete; with permission, the
            // orders are reset inside the same transaction as the delete.
            if (planliIsEmirleri.Count > 0 && !planliIsEmirleriniGeriCek)
            {
                throw new VELNONIXException($"'{vardiya.Aciklama}' özel vardiyasında planlaması kesinleşmiş {planliIsEmirleri.Count} iş emri var. " +
                    "Silmek için bu iş emirleri önce 'Planlanıyor' durumuna çekilmelidir.");
            }

            using (_velnonix.BeginTransaction())
            {
                try
                {
                    // Work orders are reset before the shift is deactivated or deleted, so a
                    // failure in either step rolls back the status change too.
                    if (planliIsEmirleri.Count > 0)
                    {
                        _velnonix.ServiceContext.PlanlamaDurumuService.IsEmirleriPlanlamaDurumuAta(
                            planliIsEmirleri.Select(x => x.IsEmriId).ToList(),
                            UretimPlanlamaDurumu.Planlaniyor);
                        _logger.LogInformation("Özel vardiya silinirken planlı iş emirleri 'Planlanıyor' durumuna çekildi. Id: {OzelVardiyaId}, İş emirleri: {IsEmriIdleri}",
                            id, string.Join(",", planliIsEmirleri.Select(x => x.IsEmriId)));
                    }

                    // As for general shifts, a special shift already used in planning is set
                    // inactive instead of deleted; dependent rows of an unused one are removed and
                    // saved before the record itself.
                    if (_velnonix.OzelVardiyaDb.PlanlamadaKullanilmisMi(id))
                    {
                        vardiya.Aktif = false;
                        _velnonix.OzelVardiyaDb.Guncelle(vardiya);
                    }
                    else
                    {
                        _velnonix.OzelVardiyaDb.BagliKayitlariSil(id);
                        _velnonix.SaveChanges();

                        _velnonix.OzelVardiyaDb.Sil(vardiya);
                    }
                    _velnonix.SaveChanges();

                    _velnonix.CommitTransaction();
                }
                catch (Exception ex)
                {
                    _velnonix.RollbackTransaction();
                    _logger.LogError(ex, "Özel vardiya silinirken hata oluştu. Id: {OzelVardiyaId}", id);
                    throw;
                }
            }
        }
        #endregion

        #region Normal çalışma zamanı koruması (özel vardiya ↔ çalışma takvimi)

        /// <summary>
        /// Haftalık takvim, aktif genel vardiyalar ve resmi tatillerle normal çalışma takvimi tanımını yükler.
        /// Özel vardiyalar yalnız istenirse eklenir.
        /// </summary>
        public CalismaTakvimiTanimi NormalCalismaTakvimiTaniminiYukle(DateTime baslangic, DateTime bitis, bool ozelVardiyalariDahilEt = false)
        {
            // Holidays, and special shifts when requested, are loaded from one day before
            // baslangic so that overnight periods starting the previous day are part of the
            // definition. Only active general shifts are included.
            return new CalismaTakvimiTanimi
            {
                HaftalikTakvim = _velnonix.CalismaTakvimiGunuDb.TamHaftayiListele(),
                GenelVardiyalar = _velnonix.GenelVardiyaDb.AktifOlanlariDetayliListele(),
                OzelVardiyalar = ozelVardiyalariDahilEt
                    ? _velnonix.OzelVardiyaDb.TarihAraligiIleBul(baslangic.AddDays(-1), bitis)
                    : new List<OzelVardiya>(),
                Tatiller = _velnonix.ResmiTatilDb.TarihAraligiIleBul(baslangic.AddDays(-1), bitis),
                MolalariDus = false
            };
        }

        /// <summary>
        /// Aktif özel vardiyanın fabrikanın normal çalışma zamanına binmesini engeller.
        /// Özel vardiya aralıkları ile normal çalışma takviminin müsait aralıkları kesişirse
        /// kayıt reddedilir.
        /// </summary>
        private void CalismaZamaniCakismasiniDogrula(OzelVardiya vardiya, List<int> istasyonIdleri)
        {
            // An inactive special shift adds no working time, so it cannot collide with normal
            // hours and is saved without this check.
            if (!vardiya.Aktif)
            {
                return;
            }

            // Unlike the future-conflict search, the window here starts at the shift's own start
            // date even if that date is in the past; two days are added at the end for slots
            // running past midnight.
            var ilkGun = vardiya.BaslangicTarihi.Date;
            var sonGun = vardiya.BitisTarihi.Date.AddDays(2);
            var ozelAraliklari = CalismaTakvimiHesaplayici
                .OzelVardiyaAraliklariniGenislet(new List<OzelVardiya> { vardiya }, ilkGun, sonGun);
            if (ozelAraliklari.Count == 0)
            {
                return;
            }

            // Special shifts are left out (the flag defaults to false), so the check compares
            // against normal working time only, and the record being saved never collides with
            // itself here.
            var tanim = NormalCalismaTakvimiTaniminiYukle(ilkGun, sonGun);

            // İstasyonlar: parametre (kayıt sırasında bağlar commit edilmemiş olabilir), yoksa kayıtlı bağlar
            var istasyonlar = KapsanacakIstasyonlar(vardiya, istasyonIdleri);

            // A station-less shift is checked once with a null station; otherwise each listed
            // station is checked separately, because each station can run different general
            // shifts.
            foreach (var istasyon in istasyonlar)
            {
                var calismaZamani = CalismaTakvimiHesaplayici
                    .MusaitAraliklariHesapla(tanim, ilkGun.AddDays(-1), sonGun, istasyon);

                // The first positive-length overlap stops the check; its interval text is placed
                // in the error message so the user sees the exact clash.
                var cakisma = ozelAraliklari
                    .SelectMany(aralik => calismaZamani.Select(x => x.Kesistir(aralik)))
                    .FirstOrDefault(x => x != null && x.Sure > TimeSpan.Zero);

                if (cakisma != null)
                {
                    throw new VELNONIXException("Özel vardiya, fabrikanın normal çalışma zamanıyla çakışıyor: " +
                        $"{cakisma}." + Environment.NewLine +
                        "Vardiyalar yalnız çalışma zamanı dışında kalan saatlere tanımlanabilir. " +
                        "Bu saatler için genel vardiya veya çalışma takvimi tanımlarını düzenleyin.");
                }
            }
        }

        /// <summary>
        /// Aktif özel vardiyanın aynı istasyon ve zaman için başka bir özel vardiyayla
        /// çakışmasını engeller. Kaydın kendisi karşılaştırmaya dahil edilmez.
        /// </summary>
        private void OzelVardiyaCakismasiniDogrula(OzelVardiya vardiya, List<int> istasyonIdleri)
        {
            // An inactive special shift is never compared with others, so deactivated records can
            // overlap freely.
            if (!vardiya.Aktif)
            {
                return;
            }

            var ilkGun = vardiya.BaslangicTarihi.Date;
            var sonGun = vardiya.BitisTarihi.Date.AddDays(2);
            // Same station source order as KapsanacakIstasyonlar: the parameter, then the entity's
            // links, then an empty list meaning factory-wide.
            var istasyonlar = istasyonIdleri ?? vardiya.Istasyonlar?.Select(x => x.IstasyonId).ToList() ?? new List<int>();

            // Candidates are loaded from one day before the window for overnight overlaps, and the
            // record itself is excluded by Id. They are kept when either side is station-less or
            // they share a station. Example: new shift on station 3 is compared with a
            // station-less one and with one on stations 3 and 7, but not with one on station 4
            // only.
            var mevcutlar = _velnonix.OzelVardiyaDb.TarihAraligiIleBul(ilkGun.AddDays(-1), sonGun)
                .Where(x => x.Id != vardiya.Id)
                .Where(x => istasyonlar.Count == 0 || x.Istasyonlar.Count == 0 ||
                            x.Istasyonlar.Any(i => istasyonlar.Contains(i.IstasyonId)))
                .ToList();

            if (mevcutlar.Count == 0)
            {
                return;
            }

            // The expanded intervals of the new shift are built once and tested against each
            // candidate in turn.
            var denenecekAraliklar = CalismaTakvimiHesaplayici
                .OzelVardiyaAraliklariniGenislet(new List<OzelVardiya> { vardiya }, ilkGun, sonGun);

            foreach (var mevcut in mevcutlar)
            {
                var mevcutListesi = new List<OzelVardiya> { mevcut };
                // Each candidate is wrapped in a one-item list so that any hit returned by the
                // calculator names exactly that candidate in the error message.
                var cakismaVardi = denenecekAraliklar.Any(aralik =>
                    CalismaTakvimiHesaplayici.CakisanOzelVardiyayiBul(mevcutListesi, aralik) != null);
                if (!cakismaVardi)
                {
                    continue;
                }

                throw new VELNONIXException($"Özel vardiya, '{mevcut.Aciklama}' özel vardiyasıyla ({mevcut.BaslangicTarihi:dd.MM.yyyy} - {mevcut.BitisTarihi:dd.MM.yyyy}, {mevcut.SaatAraligi}) çakışıyor." +
                    Environment.NewLine +
                    "Vardiya tanımlı zamana yeniden vardiya tanımlanamaz.");
            }
        }

        /// <summary>
        /// Returns the stations to check as nullable Ids; a single null entry stands for the
        /// station-less case, which the calculator evaluates without a station filter.
        /// </summary>
        private static List<int?> KapsanacakIstasyonlar(OzelVardiya vardiya, List<int> istasyonIdleri)
        {
            var istasyonlar = istasyonIdleri ?? vardiya.Istasyonlar?.Select(x => x.IstasyonId).ToList() ?? new List<int>();

            // Boş liste istasyonsuz (fabrika geneli) kayda karşılık gelir.
            return istasyonlar.Count == 0 ? new List<int?> { null } : istasyonlar.Select(x => (int?)x).ToList();
        }

        /// <summary>
        /// Basic field checks for OzelVardiyaKaydet; runs after the name may have been generated,
        /// so a blank Aciklama here means generation also produced nothing.
        /// </summary>
        private static void DogrulaOzelVardiya(OzelVardiya vardiya)
        {
            if (vardiya == null) throw new ArgumentNullException(nameof(vardiya));

            if (string.IsNullOrWhiteSpace(vardiya.Aciklama))
            {
                throw new VELNONIXException("Özel vardiya açıklaması zorunludur.");
            }

            // Only the date parts are compared, so a start and end on the same day pass whatever
            // their times.
            if (vardiya.BaslangicTarihi.Date > vardiya.BitisTarihi.Date)
            {
                throw new VELNONIXException("Başlangıç tarihi bitiş tarihinden sonra olamaz.");
            }

            // Equal hours are rejected, while an end hour earlier than the start hour (overnight)
            // is allowed.
            if (vardiya.BaslangicSaati == vardiya.BitisSaati)
            {
                throw new VELNONIXException("Başlangıç ve bitiş saati aynı olamaz.");
            }
        }
        #endregion

        #region Resmi Tatil

        /// <summary>
        /// Tüm tatil kayıtlarını getirir.
        /// </summary>
        public List<ResmiTatil> TatilleriAl()
        {
            return _velnonix.ResmiTatilDb.Listele();
        }

        /// <summary>
        /// Belirtilen yıla ait tatil kayıtlarını getirir.
        /// </summary>
        public List<ResmiTatil> TatilleriAl(int yil)
        {
            return _velnonix.ResmiTatilDb.YilaGoreListele(yil);
        }

        /// <summary>
        /// Tatil kaydeder (Id=0 ise ekler).
        /// </summary>
        public ResmiTatil TatilKaydet(ResmiTatil tatil)
        {
            // Validation uses the Tarih value as passed; time-of-day is stripped only after it has
            // passed validation.
            DogrulaTatil(tatil);
            // Stored dates carry no time part; the holiday's hours live in BaslangicSaati and
            // BitisSaati instead.
            tatil.Tarih = tatil.Tarih.Date;

            if (tatil.Id == 0)
            {
                _velnonix.ResmiTatilDb.Ekle(tatil);
            }
            else
            {
                _velnonix.ResmiTatilDb.Guncelle(tatil);
            }

            _velnonix.SaveChanges();
            return tatil;
        }

        /// <summary>
        /// Tatil kaydını siler.
        /// </summary>
        public void TatilSil(int id)
        {
            var tatil = _velnonix.ResmiTatilDb.IdIleBul(id);
            if (tatil == null)
            {
                throw new VELNONIXException($"Tatil günü bulunamadı (Id: {id})");
            }

            _velnonix.ResmiTatilDb.Sil(tatil);
            _velnonix.SaveChanges();
        }

        /// <summary>
        /// Belirtilen yıl için sabit tarihli resmi tatilleri üretip takvime aktarır.
        /// Dini bayramlar bu işlemde üretilmez.
        /// </summary>
        public int SabitResmiTatilleriAktar(int yil)
        {
            // The count returned by TopluEkle is what is logged and returned to the caller.
            var adet = _velnonix.ResmiTatilDb.TopluEkle(SabitResmiTatilleriUret(yil));
            _velnonix.SaveChanges();

            _logger.LogInformation("{Yil} yılı için {Adet} resmi tatil aktarıldı.", yil, adet);
            return adet;
        }

        /// <summary>
        /// Belirtilen yılın ramazan/kurban bayramı ve arife günlerini üretip takvime aktarır.
        /// Çalışma zamanı hesaplamalarının bayram günlerini çalışmıyor saymasını sağlar.
        /// </summary>
        public int DiniBayramlariAktar(int yil,
            int hicriGunDuzeltmesi = 0)
        {
            // hicriGunDuzeltmesi shifts every generated day, eves included, by the given number of
            // days.
            var adet = _velnonix.ResmiTatilDb.TopluEkle(DiniBayramlariUret(yil, hicriGunDuzeltmesi));
            _velnonix.SaveChanges();

            _logger.LogInformation("{Yil} yılı için {Adet} dini bayram günü aktarıldı.", yil, adet);
            return adet;
        }

        /// <summary>
        /// Builds the seven fixed-date holidays of the given year with the ResmiTatil(date, name)
        /// constructor; this method writes nothing to the database.
        /// </summary>
        public static List<ResmiTatil> SabitResmiTatilleriUret(int yil)
        {
            return new List<ResmiTatil>
            {
                new ResmiTatil(new DateTime(yil, 1, 1), "Yılbaşı"),
                new ResmiTatil(new DateTime(yil, 4, 23), "Ulusal Egemenlik ve Çocuk Bayramı"),
                new ResmiTatil(new DateTime(yil, 5, 1), "Emek ve Dayanışma Günü"),
                new ResmiTatil(new DateTime(yil, 5, 19), "Atatürk'ü Anma, Gençlik ve Spor Bayramı"),
                new ResmiTatil(new DateTime(yil, 7, 15), "Demokrasi ve Millî Birlik Günü"),
                new ResmiTatil(new DateTime(yil, 8, 30), "Zafer Bayramı"),
                new ResmiTatil(new DateTime(yil, 10, 29), "Cumhuriyet Bayramı")
            };
        }

        /// <summary>
        /// Ramazan ve Kurban bayramı ile arife günlerini üretir.
        /// Tarihler <see cref="HijriCalendar"/> dönüşümüyle hesaplanır; gerekirse gün düzeltmesi uygulanır.
        /// </summary>
        public static List<ResmiTatil> DiniBayramlariUret(int yil,
            int hicriGunDuzeltmesi = 0)
        {
            // A new HijriCalendar is created on each call and is used for both year lookup and
            // date conversion.
            var takvim = new HijriCalendar();
            var yilBaslangici = new DateTime(yil, 1, 1);
            var yilSonu = new DateTime(yil, 12, 31);

            // Years outside the calendar's supported range return an empty list, so ToDateTime
            // below never sees a year it cannot handle.
            if (yilBaslangici < takvim.MinSupportedDateTime.Date || yilSonu > takvim.MaxSupportedDateTime.Date)
            {
                return new List<ResmiTatil>();
            }

            var sonuclar = new List<ResmiTatil>();
            // A Gregorian year overlaps two Hijri years, sometimes three, so feasts are generated
            // for each one and the extras are filtered out afterwards.
            for (var hicriYil = takvim.GetYear(yilBaslangici); hicriYil <= takvim.GetYear(yilSonu); hicriYil++)
            {
                sonuclar.AddRange(BayramGunleriniUret(takvim, hicriYil, SevvalAyi,
                    1, RamazanBayramiGunSayisi, "Ramazan Bayramı", hicriGunDuzeltmesi));
                sonuclar.AddRange(BayramGunleriniUret(takvim, hicriYil, ZilhicceAyi,
                    KurbanBayramiIlkGunu, KurbanBayramiGunSayisi, "Kurban Bayramı", hicriGunDuzeltmesi));
            }

            // Days outside the Gregorian year are dropped, including an eve that falls on the
            // previous year's last day; the rest are sorted by date.
            return sonuclar.Where(x => x.Tarih.Year == yil).OrderBy(x => x.Tarih).ToList();
        }

        /// <summary>
        /// Produces the eve plus gunSayisi feast days starting at the given Hijri date, or an empty
        /// list when that date cannot be converted.
        /// </summary>
        private static List<ResmiTatil> BayramGunleriniUret(HijriCalendar takvim,
            int hicriYil,
            int hicriAy,
            int hicriGun,
            int gunSayisi,
            string ad,
            int hicriGunDuzeltmesi)
        {
            var bayramBaslangici = HicriTarihiCevir(takvim, hicriYil, hicriAy, hicriGun);
            if (bayramBaslangici == null)
            {
                return new List<ResmiTatil>();
            }

            // The correction is applied before the eve and the feast days are derived, so all of
            // them move together. Example: a correction of -1 moves the eve and each day one day
            // earlier.
            var ilkGun = bayramBaslangici.Value.AddDays(hicriGunDuzeltmesi).Date;
            var sonuclar = new List<ResmiTatil>
            {
                new ResmiTatil
                {
                    // The eve is the day before the first feast day and counts only from
                    // ArifeBaslangicSaati to GunSonu, not the whole day.
                    Tarih = ilkGun.AddDays(-1),
                    BaslangicSaati = ArifeBaslangicSaati,
                    BitisSaati = GunSonu,
                    Aciklama = $"{ad} Arifesi",
                    Aktif = true
                }
            };

            // Days are numbered from 1 in the name. Example: with gunSayisi 4 this adds "1. Gün"
            // through "4. Gün" on four consecutive dates.
            for (var gun = 0; gun < gunSayisi; gun++)
            {
                sonuclar.Add(new ResmiTatil(ilkGun.AddDays(gun), $"{ad} {gun + 1}. Gün"));
            }

            return sonuclar;
        }

        /// <summary>
        /// Converts to a Gregorian midnight date and turns the ArgumentOutOfRangeException of
        /// HijriCalendar.ToDateTime into null, so an invalid day for that month and year skips the
        /// feast instead of failing the whole list.
        /// </summary>
        private static DateTime? HicriTarihiCevir(HijriCalendar takvim, int hicriYil, int hicriAy, int hicriGun)
        {
            try
            {
                return takvim.ToDateTime(hicriYil, hicriAy, hicriGun, 0, 0, 0, 0);
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
        }

        /// <summary>
        /// Validation for TatilKaydet; each check throws, and the first failing check wins.
        /// </summary>
        private void DogrulaTatil(ResmiTatil tatil)
        {
            if (tatil == null) throw new ArgumentNullException(nameof(tatil));

            if (string.IsNullOrWhiteSpace(tatil.Aciklama))
            {
                throw new VELNONIXException("Tatil açıklaması zorunludur.");
            }

            // Start must be strictly earlier than end, so unlike shifts a holiday cannot span
            // midnight or have zero length.
            if (tatil.BaslangicSaati >= tatil.BitisSaati)
            {
                throw new VELNONIXException("Tatil başlangıç saati bitiş saatinden küçük olmalıdır.");
            }

            // Only one holiday record per date is allowed; the record's own Id is passed so that
            // updating it is not counted as a duplicate.
            if (_velnonix.ResmiTatilDb.TarihKayitliMi(tatil.Tarih, tatil.Id))
            {
                throw new VELNONIXException($"{tatil.Tarih:dd.MM.yyyy} tarihi için zaten bir tatil kaydı bulunuyor.");
            }
        }
        #endregion

        #region Operatör Varsayılan Vardiyası

        /// <summary>
        /// Sets or, with a null genelVardiyaId, clears the operator's default general shift after
        /// checking that both records exist.
        /// </summary>
        public void OperatorVarsayilanVardiyasiniAta(int operatorNo, int? genelVardiyaId)
        {
            var operator_ = _velnonix.OperatorDb.OperatorNoIleBul(operatorNo);
            if (operator_ == null)
            {
                throw new VELNONIXException($"Operatör bulunamadı (No: {operatorNo})");
            }

            // The shift's existence is checked only when an Id is given; null skips the check and
            // clears the default.
            if (genelVardiyaId.HasValue && _velnonix.GenelVardiyaDb.IdIleBul(genelVardiyaId.Value) == null)
            {
                throw new VELNONIXException($"Genel vardiya bulunamadı (Id: {genelVardiyaId})");
            }

            operator_.VarsayilanGenelVardiyaId = genelVardiyaId;
            _velnonix.OperatorDb.Guncelle(operator_);
            _velnonix.SaveChanges();
        }
        #endregion

        #region İstasyon – Vardiya Bağı

        /// <summary>
        /// İstasyonun bağlı olduğu genel vardiyaların Id'lerini getirir.
        /// </summary>
        public List<int> IstasyonunGenelVardiyaIdleriniAl(int istasyonId)
        {
            return _velnonix.GenelVardiyaDb.IstasyonunVardiyaIdleriniBul(istasyonId);
        }

        /// <summary>
        /// Bir istasyona yeni bağlanacak genel vardiyaların çakıştığı ileri tarihli özel vardiyaları bulur.
        /// <paramref name="vardiyaIdleri"/> istasyonun yeni vardiya kümesini temsil eder; mevcut bağlar
        /// çakışma sayılmaz. Her özel vardiya bir kez, ilk çakışma zamanına göre sıralı döner.
        /// </summary>
        public List<GenelVardiyaCakismasi> IstasyonVardiyaBaglariIleCakisanOzelVardiyalariBul(int istasyonId, List<int> vardiyaIdleri)
        {
            // Links the station already has are excluded, so existing combinations are never
            // reported as new conflicts.
            var mevcutIdler = _velnonix.GenelVardiyaDb.IstasyonunVardiyaIdleriniBul(istasyonId);
            // Duplicate Ids are collapsed, and Ids with no shift record are skipped instead of
            // raising an error here.
            var eklenenler = (vardiyaIdleri ?? new List<int>()).Distinct()
                .Except(mevcutIdler)
                .Select(id => _velnonix.GenelVardiyaDb.DetayliBul(id))
                .Where(x => x != null);

            // Each added shift is tested with its stored hours on this station alone; inactive
            // shifts return no conflicts from the called search.
            var sonuclar = eklenenler.SelectMany(x => GenelVardiyaIleCakisanOzelVardiyalariBul(x, x.CalismaSaatleri, new List<int> { istasyonId }));

            // A special shift hit by several added general shifts appears once, keeping the entry
            // with the earliest overlap; the final list is ordered by that time.
            return sonuclar.GroupBy(x => x.OzelVardiyaId).Select(g => g.OrderBy(x => x.IlkCakisma).First()).OrderBy(x => x.IlkCakisma).ToList();
        }

        /// <summary>
        /// İstasyonun bağlı olduğu genel vardiyaları verilen kümeyle eşitler.
        /// Tüm istasyonlarda geçerli bir vardiyaya bağ eklenmesine ve bir vardiyanın
        /// son istasyon bağının kaldırılmasına izin verilmez.
        /// </summary>
        public void IstasyonunGenelVardiyalariniKaydet(int istasyonId, List<int> vardiyaIdleri, bool cakisanOzelVardiyalariKaldir = false)
        {
            // Duplicates are removed before diffing so a repeated Id cannot count as two
            // additions.
            vardiyaIdleri = (vardiyaIdleri ?? new List<int>()).Distinct().ToList();
            var mevcutIdler = _velnonix.GenelVardiyaDb.IstasyonunVardiyaIdleriniBul(istasyonId);
            // Only the differences are written: for example, current {1, 2} and requested {2, 3}
            // give additions {3} and removals {1}.
            var eklenecekler = vardiyaIdleri.Except(mevcutIdler).ToList();
            var cikarilacaklar = mevcutIdler.Except(vardiyaIdleri).ToList();

            // An unchanged set returns early, with no conflict search and no transaction.
            if (eklenecekler.Count == 0 && cikarilacaklar.Count == 0)
            {
                return;
            }

            // Only added links are searched, because removing a link takes working time away from
            // the station and cannot create a new overlap.
            var cakismalar = IstasyonVardiyaBaglariIleCakisanOzelVardiyalariBul(istasyonId, eklenecekler);
            if (cakismalar.Count > 0)
            {
                if (!cakisanOzelVardiyalariKaldir)
                {
                    throw new VELNONIXException(CakismaMesaji("İstasyona bağlanan genel vardiya", cakismalar));
                }
            }

            // All shifts, active or not, are loaded so that names are found for both the messages
            // and the existence check.
            var vardiyaAdlari = GenelVardiyalariAl(false).ToDictionary(x => x.Id, x => x.Ad);
            // Link counts are taken before any change, for every shift being added or removed; a
            // shift missing from the result has no station links.
            var bagliIstasyonSayilari = _velnonix.GenelVardiyaDb.IstasyonBagiSayilari(eklenecekler.Concat(cikarilacaklar).ToList());

            // Vardiya bir istasyon eklemek/çıkarmak yüzünden sessizce kapsamını değiştirmesin.
            foreach (var vardiyaId in eklenecekler)
            {
                if (!vardiyaAdlari.ContainsKey(vardiyaId))
                {
                    throw new VELNONIXException($"Genel vardiya bulunamadı (Id: {vardiyaId})");
                }
                // A shift with no station links counts as valid at every station, so giving it a
                // first link here would narrow it to this station; that change is refused here.
                if (!bagliIstasyonSayilari.TryGetValue(vardiyaId, out var sayi) || sayi == 0)
                {
                    throw new VELNONIXException($"'{vardiyaAdlari[vardiyaId]}' vardiyası tüm istasyonlarda geçerlidir; " +
                        "istasyona özel bağ eklenirse kapsamı daralır. Kapsam değişikliğini " +
                        "Çalışma ve Vardiya Yönetimi'ndeki vardiya kartından yapın.");
                }
            }

            foreach (var vardiyaId in cikarilacaklar)
            {
                // Removing the only remaining link would make the shift valid at every station.
                // Example: a shift linked to stations 2 and 5 has a count of 2, so removing
                // station 5 passes; with only station 2 left the count is 1 and removal is
                // refused.
                if (bagliIstasyonSayilari.TryGetValue(vardiyaId, out var sayi) && sayi <= 1)
                {
                    var ad = vardiyaAdlari.TryGetValue(vardiyaId, out var a) ? a : vardiyaId.ToString();
                    throw new VELNONIXException($"'{ad}' vardiyasının son istasyon bağı buradan kaldırılamaz; " +
                        "kaldırılırsa vardiya TÜM istasyonlarda geçerli olur. Kapsam değişikliğini " +
                        "Çalışma ve Vardiya Yönetimi'ndeki vardiya kartından yapın.");
                }
            }

            // Colliding special shifts are removed only after the scope checks above have passed.
            if (cakismalar.Count > 0)
            {
                // These deletions commit in their own transactions before the link changes below
                // are written.
                CakisanOzelVardiyalariKaldir(cakismalar);
            }

            using (_velnonix.BeginTransaction())
            {
                try
                {
                    // All additions and removals are flushed by one SaveChanges inside the
                    // transaction, so a failure leaves the station's links unchanged.
                    foreach (var vardiyaId in eklenecekler)
                    {
                        _velnonix.GenelVardiyaDb.IstasyonBagiEkle(vardiyaId, istasyonId);
                    }
                    foreach (var vardiyaId in cikarilacaklar)
                    {
                        _velnonix.GenelVardiyaDb.IstasyonBagiSil(vardiyaId, istasyonId);
                    }
                    _velnonix.SaveChanges();

                    _velnonix.CommitTransaction();
                }
                catch (Exception ex)
                {
                    _velnonix.RollbackTransaction();
                    _logger.LogError(ex, "İstasyonun vardiya bağları güncellenirken hata oluştu. IstasyonId: {IstasyonId}", istasyonId);
                    throw;
                }
            }
        }

        /// <summary>
        /// Her istasyonun çalıştığı aktif genel vardiyaları tek geçişte özetler.
        /// Hiçbir istasyona bağlı olmayan vardiyalar tüm istasyonlarda geçerli sayılır.
        /// Sonuç metni tekilleştirilip "Ad (SS:dd - SS:dd)" biçiminde birleştirilir.
        /// </summary>
        public Dictionary<int, string> IstasyonGenelVardiyaOzetleriniAl(List<int> istasyonIdleri)
        {
            // Returns one comma-separated summary per requested station; a null or empty request
            // gives an empty dictionary without any database reads.
            var sonuc = new Dictionary<int, string>();
            if (istasyonIdleri == null || istasyonIdleri.Count == 0)
            {
                return sonuc;
            }

            // Only active shifts are summarised, ordered by SiraNo and then name, which sets the
            // text order within each summary.
            var aktifVardiyalar = GenelVardiyalariAl(true).OrderBy(x => x.SiraNo).ThenBy(x => x.Ad).ToList();
            var tumBaglar = _velnonix.GenelVardiyaDb.IstasyonBaglariniListele();
            // Link rows of any shift, active or not, mark that shift as station-bound; a shift
            // absent from this set is valid at every station.
            var bagliVardiyaIdleri = new HashSet<int>(tumBaglar.Select(x => x.GenelVardiyaId));
            // The text for shifts valid at every station is built once and appended to every
            // station's summary.
            var tumIstasyonlariGecerliAdlar = aktifVardiyalar
                .Where(x => !bagliVardiyaIdleri.Contains(x.Id))
                .Select(VardiyaOzetMetni)
                .ToList();

            foreach (var istasyonId in istasyonIdleri.Distinct())
            {
                // Station-bound shifts come first in each summary, then the shifts valid
                // everywhere; Distinct removes identical texts, so two shifts with the same name
                // and hours appear once.
                var istasyonaOzelIdler = new HashSet<int>(tumBaglar.Where(x => x.IstasyonId == istasyonId).Select(x => x.GenelVardiyaId));
                var adlar = aktifVardiyalar
                    .Where(x => istasyonaOzelIdler.Contains(x.Id))
                    .Select(VardiyaOzetMetni)
                    .Concat(tumIstasyonlariGecerliAdlar)
                    .Distinct()
                    .ToList();
                // A station with no matching shifts gets an empty string rather than being left
                // out of the dictionary.
                sonuc[istasyonId] = string.Join(", ", adlar);
            }

            return sonuc;
        }

        /// <summary>
        /// Her istasyon için verilen tarih aralığındaki özel vardiyaları,
        /// istasyondan bağımsız (bağlı istasyon yok) vardiyalarla birlikte özetler.
        /// </summary>
        public Dictionary<int, string> IstasyonOzelVardiyaOzetleriniAl(List<int> istasyonIdleri, DateTime baslangic, DateTime bitis)
        {
            var sonuc = new Dictionary<int, string>();
            if (istasyonIdleri == null || istasyonIdleri.Count == 0)
            {
                return sonuc;
            }

            // Time parts are dropped from both bounds before loading; results are sorted by start
            // date and then description for a stable text order.
            var aralik = _velnonix.OzelVardiyaDb.TarihAraligiIleBul(baslangic.Date, bitis.Date)
                .OrderBy(x => x.BaslangicTarihi).ThenBy(x => x.Aciklama).ToList();

            foreach (var istasyonId in istasyonIdleri.Distinct())
            {
                // Station-less special shifts are listed under every station; others only under
                // the stations they are linked to. Each entry shows day.month dates and the hours.
                var adlar = aralik
                    .Where(x => x.Istasyonlar.Count == 0 || x.Istasyonlar.Any(i => i.IstasyonId == istasyonId))
                    .Select(x => $"{x.Aciklama} ({x.BaslangicTarihi:dd.MM}-{x.BitisTarihi:dd.MM} {SaatMetni(x.BaslangicSaati)} - {SaatMetni(x.BitisSaati)})")
                    .ToList();
                sonuc[istasyonId] = string.Join(", ", adlar);
            }

            return sonuc;
        }

        /// <summary>
        /// Example: a shift named Sabah from 07:00 to 15:00 becomes "Sabah (07:00 - 15:00)".
        /// </summary>
        private static string VardiyaOzetMetni(GenelVardiya vardiya) => $"{vardiya.Ad} ({SaatMetni(vardiya.Baslangic)} - {SaatMetni(vardiya.Bitis)})";

        /// <summary>
        /// Uses only the Hours and Minutes components, so any whole-day part of the TimeSpan is
        /// dropped: 1 day 02:30 prints as "02:30".
        /// </summary>
        private static string SaatMetni(TimeSpan saat) => saat.Hours.ToString("D2") + ":" + saat.Minutes.ToString("D2");
        #endregion
    }
}
