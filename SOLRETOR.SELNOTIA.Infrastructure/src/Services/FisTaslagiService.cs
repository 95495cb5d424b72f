/*
 * Keeps per-user slip drafts, and the locks that tie a draft to the goods-issue slip rows it is
 * reading, through a shared SELNOTIAUnitOfWork. Listele returns a user's drafts and deletes any
 * saved under a different app version. Bul checks that the draft belongs to the user, and Sil
 * relies on that check. KaydetAtm inserts or updates a draft by user, type and slip number in one
 * transaction. It then checks existing locks through KilitleriKontrolEt and adds locks only for
 * rows not already held. FisNoIleTumunuSil and FisNoIleSil call Sil without SaveChanges, so the
 * caller's own SaveChanges must persist the removal.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services
{
    public class FisTaslagiService
    {
        private readonly SELNOTIAUnitOfWork _selnotia;

        public FisTaslagiService(SELNOTIAUnitOfWork selnotia)
        {
            _selnotia = selnotia;
        }

        /// <summary>
        /// Web defaults give camelCase names and case-insensitive reading; IgnoreCycles writes a
        /// repeated reference as null instead of throwing on navigation cycles.
        /// </summary>
        public static readonly JsonSerializerOptions JsonAyarlari = new JsonSerializerOptions(JsonSerializerDefaults.Web)
        {
            ReferenceHandler = ReferenceHandler.IgnoreCycles,
        };

        public List<FisTaslagi> Listele(string erpVeritabani, short firmaNo, short donemNo, int kullaniciId, string uygulamaVersiyonu)
        {
            var liste = _selnotia.FisTaslagiDb.KullaniciIdIleBul(erpVeritabani, firmaNo, donemNo, kullaniciId);

            // Any version mismatch counts, not only older versions, so these drafts are deleted
            // and left out of the result.
            var silinecekler = liste.Where(x => x.UygulamaVersiyonu != uygulamaVersiyonu).ToList();
            if (silinecekler.Count > 0)
            {
                silinecekler.ForEach(_selnotia.FisTaslagiDb.Sil);
                // The database is written only when at least one stale draft was found.
                _selnotia.SaveChanges();
            }

            return liste.Except(silinecekler).ToList();
        }

        public FisTaslagi Bul(int id, int kullaniciId)
        {
            // Throws when the id does not exist and again when the draft belongs to another user,
            // so no caller receives someone else's draft.
            var taslak = _selnotia.FisTaslagiDb.IdIleBul(id) ?? throw new InvalidOperationException($"Fiş taslağı bulunamadı. Id: {id}");
            if (taslak.KullaniciId != kullaniciId)
            {
                throw new InvalidOperationException("Fiş taslağı başka bir kullanıcıya ait");
            }
            return taslak;
        }

        public void Sil(int id, int kullaniciId)
        {
            // Bul runs first, so a missing draft or another user's draft throws before anything is
            // deleted.
            _selnotia.FisTaslagiDb.Sil(Bul(id, kullaniciId));
            _selnotia.SaveChanges();
        }

        public void FisNoIleTumunuSil(FisTaslagiTuru tur, string fisNo)
        {
            // Matches by type and slip number only, so every user's draft for that slip is
            // removed.
            _selnotia.FisTaslagiDb.FisNoIleTumunuBul(tur, fisNo)
                .ForEach(_selnotia.FisTaslagiDb.Sil);
        }

        public void FisNoIleSil(int kullaniciId, FisTaslagiTuru tur, string fisNo)
        {
            // Limited to the given user; if no draft exists, nothing happens and no error is
            // raised.
            var taslak = _selnotia.FisTaslagiDb.FisNoIleBul(kullaniciId, tur, fisNo);
            if (taslak != null)
            {
                _selnotia.FisTaslagiDb.Sil(taslak);
            }
        }

        /// <summary>
        /// Fiş taslağını hem kaydeder, hem de fişin satırları için kilitleme yapar. Yani bir fiş yeni açılıyorsa
        /// fiş taslağı yaratılır, fiş düzenleniyorsa fiş taslağı bulunup güncellenir, sonrasında ise, o fiş için
        /// taslak okutulmuş olan ilgili satırların kilitlenmesi yapılır.
        /// </summary>
        public void KaydetAtm(FisTaslagi yeniTaslak, List<MalCikisFisSatiri> kilitlenecekSatirlar)
        {
            try
            {
                // The draft save and the lock inserts share this transaction, so a failed lock
                // also undoes the draft change.
                _selnotia.BeginTransaction();

                // A draft is identified by user, type and slip number. On update, only FisId,
                // version, Json and update date are copied; the stored Id is kept for the locks.
                var mevcutTaslak = _selnotia.FisTaslagiDb.FisNoIleBul(yeniTaslak.KullaniciId, yeniTaslak.Tur, yeniTaslak.FisNo);
                if (mevcutTaslak == null)
                {
                    mevcutTaslak = yeniTaslak;
                    _selnotia.FisTaslagiDb.Ekle(mevcutTaslak);
                }
                else
                {
                    mevcutTaslak.FisId = yeniTaslak.FisId;
                    mevcutTaslak.UygulamaVersiyonu = yeniTaslak.UygulamaVersiyonu;
                    mevcutTaslak.Json = yeniTaslak.Json;
                    mevcutTaslak.GuncellemeTarihi = yeniTaslak.GuncellemeTarihi;
                    _selnotia.FisTaslagiDb.Guncelle(mevcutTaslak);
                }
                // Saved before the locks so that a newly added draft has its Id for
                // FisSatiriKilidi.FisTaslagiId.
                _selnotia.SaveChanges();

                // Throws if another user's draft holds any of these rows; otherwise returns locks
                // this user already holds, which are not inserted again.
                var kilitliSatirlar = KilitleriKontrolEt(mevcutTaslak.Tur, mevcutTaslak.KullaniciId, kilitlenecekSatirlar);

                var kilitlenecekSatirIdleri = kilitlenecekSatirlar.Select(x => x.Id).Distinct();
                var kilitliSatirIdleri = kilitliSatirlar.Select(x => x.MalCikisFisSatiriId).ToList();

                // Example: rows 5, 5, 7, 9 with 7 already held by this user give ids 5, 7, 9;
                // minus 7 leaves new locks for 5 and 9.
                var kilitlenmemisOlanlar = kilitlenecekSatirIdleri.Except(kilitliSatirIdleri);

                foreach (var malCikisFisSatiriId in kilitlenmemisOlanlar)
                {
                    _selnotia.FisSatiriKilidiDb.Ekle(new FisSatiriKilidi()
                    {
                        FisTaslagiId = mevcutTaslak.Id,
                        Tur = mevcutTaslak.Tur,
                        MalCikisFisSatiriId = malCikisFisSatiriId
                    });
                }
                _selnotia.SaveChanges();

                _selnotia.CommitTransaction();
            }
            catch (DbUpdateException ex) // satırlar üzerinde yeni basılan bir kilit var.
            {
                // A DbUpdateException from either SaveChanges rolls back both the draft and the
                // locks, and is rethrown as a retry message with the original as inner exception.
                _selnotia.RollbackTransaction();
                throw new InvalidOperationException("Satır kilitlenemedi. Tekrar deneyin.", ex);
            }
            catch // başka hata
            {
                // Other errors, including the other-user lock error from KilitleriKontrolEt, are
                // rolled back and rethrown unchanged.
                _selnotia.RollbackTransaction();
                throw;
            }

        }

        /// <summary>
        /// Kilitleri kontrol eder, ilgili faj satırlarının zaten bir taslak tarafından kilitlenip kilitlenmediğine
        /// bakar. Eğer varsa:
        /// - Başka kullanıcı tarafından kilitlendiyse hata fırlatır
        /// - Kendi kullanıcısı tarafından kilitlendiyse bunları işaretler.
        /// </summary>
        public List<FisSatiriKilidi> KilitleriKontrolEt(FisTaslagiTuru tur, int kullaniciId, List<MalCikisFisSatiri> satirlar)
        {
            var kilitliSatirlar = _selnotia.FisSatiriKilidiDb
                .MalCikisFisSatiriIdleriIleBul(tur, satirlar.Select(x => x.Id).Distinct().ToList());

            // Reads the FisTaslagi and Kullanici navigations of each lock. The first lock owned by
            // another user decides the message.
            var baskasininKilidi = kilitliSatirlar
                .FirstOrDefault(x => x.FisTaslagi.KullaniciId != kullaniciId);
            if (baskasininKilidi != null)
            {
                // The lock was found by ids taken from satirlar, so First finds the row whose
                // material code goes into the message.
                throw new InvalidOperationException(satirlar.First(x => x.Id == baskasininKilidi.MalCikisFisSatiriId).Kod + " malzemesinin satırı " + baskasininKilidi.FisTaslagi.Kullanici.KullaniciAdi + " tarafından okutuluyor");
            }

            return kilitliSatirlar;
        }

        public HashSet<int> BaskasininKilitledigiSatirIdleriniBul(FisTaslagiTuru tur, int kullaniciId, List<int> malCikisFisSatiriIdleri)
        {
            var kilitliSatirlar = _selnotia.FisSatiriKilidiDb
                .MalCikisFisSatiriIdleriIleBul(tur, malCikisFisSatiriIdleri);

            // Works like KilitleriKontrolEt but does not throw: it returns, without duplicates,
            // the row ids held by other users and leaves out the caller's own locks.
            return kilitliSatirlar
                .Where(x => x.FisTaslagi.KullaniciId != kullaniciId)
                .Select(x => x.MalCikisFisSatiriId)
                .ToHashSet();
        }
    }
}
