/*
 * Exposes the HTTP endpoints for goods-out loading slips: listing, reading, saving, updating,
 * deleting, changing their status, and posting or reversing their ERP slips. Every read or write
 * of a stored slip is limited to the database, firm and period of the current request, and a slip
 * from another scope is rejected before anything changes. The "Goruntule" endpoints keep no server
 * state: the client sends the whole slip, a MalCikisYuklemeFisiManager built around it changes the
 * rows, the result is saved as a draft, and the updated slip is sent back. Saving, updating and
 * deleting each run one database transaction that writes the slip, clears its drafts and then
 * recalculates the linked shipment plans and goods-out slips in a fixed order.
 */
using System.Text.Json;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Authorization;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.API.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Attributes;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    /// <summary>
    /// Every action needs the "SingleLogin" policy. Database, firm, period, user id and terminal
    /// flag all come from the base controller rather than from request bodies.
    /// </summary>
    [Route("api/[controller]")]
    [ApiController]
    [Authorize(Policy = "SingleLogin")]
    public class MalCikisYuklemeFisleriController : SELNOTIAControllerBase
    {
        /// <summary>
        /// Unit of work shared by all actions. It holds the repositories, the services, the ERP
        /// contexts and the transaction that Kaydet, Guncelle and Sil open and close.
        /// </summary>
        private readonly SELNOTIAUnitOfWork _selnotia;
        /// <summary>
        /// Writes request bodies at debug level and per-item errors in the bulk status change.
        /// </summary>
        private readonly ILogger<MalCikisYuklemeFisleriController> _logger;

        /// <summary>
        /// Both dependencies arrive through dependency injection and are only stored.
        /// </summary>
        public MalCikisYuklemeFisleriController(SELNOTIAUnitOfWork selnotia, ILogger<MalCikisYuklemeFisleriController> logger)
        {
            _selnotia = selnotia;
            _logger = logger;
        }

        /// <summary>
        /// Belirtilen filtreye göre mal çıkış yükleme fişlerini getirir
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [KullaniciIslem(KullaniciIslemTuru.MalCikisYuklemeFisiGoruntule)]
        public List<MalCikisYuklemeFisi> Get([FromQuery] MalCikisYuklemeFisiFiltre filtre)
        {
            // A default order is only applied when the caller gave no sort field and is a terminal
            // user. With the user setting YenidenEskiye, the filter becomes Id descending, so the
            // newest slips come first. With any other setting, or for a non-terminal caller, the
            // filter reaches the repository unchanged.
            if (filtre.Sirala == null && IsTerminal)
            {
                // Kullanıcı hiçbir sıralama belirtmediyse, terminal kullanıcıları için sıralama alanlarını belirtiyoruz
                KullaniciParametreleri kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(KullaniciId);
                if (kullaniciParametreleri.TerminalFisListelemeTuru == TerminalFisListelemeTuru.YenidenEskiye)
                {
                    filtre.Sirala = MalCikisYuklemeFisiSiralamaAlani.Id;
                    filtre.SiralamaTuru = SiralamaTuru.Azalan;
                }
            }
            return _selnotia.MalCikisYuklemeFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, filtre);
        }

        /// <summary>
        /// Id ile mal çıkış yükleme fişi getirir
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpGet("{id}")]
        [KullaniciIslem(KullaniciIslemTuru.MalCikisYuklemeFisiGoruntule)]
        public ActionResult<MalCikisYuklemeFisi> IdIleBul(int id)
        {
            // A missing id and a slip from another database, firm or period both return 400 rather
            // than 404. Only a slip that passes both checks gets its number recorded in the audit
            // description.
            MalCikisYuklemeFisi fis = _selnotia.MalCikisYuklemeFisiDb.IdIleBul(id);
            if (fis == null)
            {
                return BadRequest("Fiş bulunamadı");
            }

            if (fis.ERPVeritabani != ERPVeritabani || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
            {
                return BadRequest("Firma/Dönem hatalı");
            }

            KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}");
            return Ok(fis);
        }

        /// <summary>
        /// Yeni bir mal çıkış yükleme fişi oluşturur
        /// </summary>
        /// <returns></returns>
        [HttpPost("Olustur/Yeni")]
        public MalCikisYuklemeFisi YeniYuklemeFisiOlustur()
        {
            // Builds an unsaved slip template for the client. Nothing is written to the database,
            // and Id stays at its default until Kaydet stores it. The slip is stamped with the
            // caller's scope, the current local time and the Yukleniyor status.
            MalCikisYuklemeFisi fis = new MalCikisYuklemeFisi();
            fis.ERPVeritabani = ERPVeritabani;
            fis.FirmaNo = FirmaNo;
            fis.DonemNo = DonemNo;
            fis.FisTarihi = DateTime.Now;
            fis.Durum = MalCikisYuklemeFisiDurumu.Yukleniyor;
            // The number is "YK" followed by twelve digits for two-digit year, month, day, hour,
            // minute and second, taken from the local clock.
            fis.FisNo = "YK" + DateTime.Now.ToString("yyMMddHHmmss");

            return fis;
        }

        /// <summary>
        /// Mal çıkış yükleme fişi kaydeder
        /// </summary>
        /// <param name="fis"></param>
        /// <returns></returns>
        [HttpPost]
        [KullaniciIslem(KullaniciIslemTuru.MalCikisYuklemeFisiEkle)]
        public async Task<ActionResult> Kaydet(MalCikisYuklemeFisi fis)
        {
            // The whole incoming slip is serialized for the debug log before any check, so
            // rejected requests are logged too.
            _logger.LogDebug("Request Kaydet: " + JsonSerializer.Serialize(fis));

            // The slip number must be new in two places: the local table here and the ERP stock
            // slip table of the current database, firm and period below. Either match stops the
            // save with 400 before any validation or writing.
            MalCikisYuklemeFisi mevcutFis = _selnotia.MalCikisYuklemeFisiDb.FisNoIleBul(fis.FisNo);
            if (mevcutFis != null)
            {
                return BadRequest(fis.FisNo + " fiş numarası ile bir fiş zaten mevcut");
            }

            // The ERP lookup goes through database, then firm, then period context, so the same
            // number in another firm or period does not block this save.
            var erpFis = _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo).GetPeriodContext(DonemNo).STFICHE.FisNumarasiIleBul(fis.FisNo);
            if (erpFis != null)
            {
                return BadRequest(fis.FisNo + " fiş numarası ile bir fiş ERP programında zaten mevcut");
            }

            // A null row list and an empty row list are both rejected, because the later steps
            // read rows to find the goods-out slips they touch.
            if (fis.Satirlar == null || fis.Satirlar.Any() == false)
            {
                return BadRequest("Fiş satırı eklenmesi gerekmektedir.");
            }

            // The manager is built around the incoming slip object itself. The tracking data it
            // fills is on that same object when the validator reads it.
            MalCikisYuklemeFisiManager malCikisYuklemeFisiManager = new MalCikisYuklemeFisiManager(_selnotia, fis, IsTerminal, KullaniciId);

            // Validator sınıfında malzeme izlesmini kontrol ettiirken MalzemeIzlemeHareketiBilgileri özelliğini kullanıyor
            // Bu özelliğin doldurmak adına MalzemeIzlemeHareketiBilgileriniDoldur metodu çağrıyoruz
            malCikisYuklemeFisiManager.MalzemeIzlemeHareketiBilgileriniDoldur();

            // KayitIslemiHatalariniAl returns every validation message at once. Any message means
            // a 400 with the whole list, and nothing is written.
            MalCikisYuklemeFisiValidator validator = new MalCikisYuklemeFisiValidator(_selnotia, fis, KullaniciId);
            List<string> hatalar = validator.KayitIslemiHatalariniAl();
            if (hatalar.Count > 0)
            {
                return BadRequest(hatalar);
            }

            // Scope is stamped from the session after validation, so whatever database, firm or
            // period the client sent is overwritten before the insert.
            fis.ERPVeritabani = ERPVeritabani;
            fis.FirmaNo = FirmaNo;
            fis.DonemNo = DonemNo;
            // KayitBilgisiGuncelle is applied to the header and then to each row, each with its
            // own Id.
            KayitBilgisiGuncelle(fis.Id, fis);
            fis.Satirlar.ForEach(x => KayitBilgisiGuncelle(x.Id, x));

            try
            {
                // Every write from here to the commit shares one transaction. A failure in any
                // service call or SaveChangesAsync rolls back the slip insert along with every
                // recalculation.
                _selnotia.BeginTransaction();

                _selnotia.MalCikisYuklemeFisiDb.Ekle(fis);
                // Only the current user's draft with this slip number is removed, inside the same
                // transaction, so a failed save leaves the draft in place.
                _selnotia.ServiceContext.FisTaslagiService.FisNoIleSil(KullaniciId, FisTaslagiTuru.MalCikisYuklemeFisi, fis.FisNo);
                await _selnotia.SaveChangesAsync(); // Eklemelerden sonra SaveChange yapmanız lazım ki mal çıkış fişi alanları doğru hesaplansın

                // The audit record gets the source id only after the first SaveChangesAsync,
                // because the new slip's Id is generated when it is stored.
                KullaniciIslemKaynakIdAta(fis.Id);
                KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}");

                // Fişin bazı alanlarına tetikleyiciler aracılığıyla güncelleme yapılıyor
                // Güncelleme olan mal çıkış fişlerindeki çıkış durumu bilgilerini de güncelliyoruz
                List<SevkiyatPlaniFisi> sevkiyatPlaniFisleri = _selnotia.SevkiyatPlaniFisiDb.YuklemeFisiIdIleBul(fis.Id);
                foreach (SevkiyatPlaniFisi sevkiyatPlaniFisi in sevkiyatPlaniFisleri)
                {
                    _selnotia.ServiceContext.SevkiyatPlaniFisiService.FisCikisDurumunuGuncelle(sevkiyatPlaniFisi.Id);
                }

                // Mal çıkış fişi bilgilerinde miktar hesaplanması lazım, bu sebeple sıralı olarak yapmamız lazım (burada değer eklenmesi, altındakinde ise okunması lazım)
                List<int> fisIdleri =
                    fis.Satirlar.Select(x => x.MalCikisFisSatiri.FisId)
                    .Distinct()
                    .ToList();
                // The goods-out slip ids are collected from the submitted rows and deduplicated.
                // With rows pointing at slips 10, 10 and 12, the service receives [10, 12].
                _selnotia.ServiceContext.MalCikisFisiService.YuklemeYapilanMalCikisFisiMiktarlariniGuncelle(fisIdleri, KullaniciId);
                await _selnotia.SaveChangesAsync();

                _selnotia.ServiceContext.MalCikisYuklemeFisiService.YuklemeYapilanMalCikisFisiAlanlariGuncelle(fis);
                await _selnotia.SaveChangesAsync();

                // Commit happens only after all three saves succeed. The response is an empty 200.
                _selnotia.CommitTransaction();
                return Ok();
            }
            catch
            {
                // The rollback undoes the whole sequence, and the exception is rethrown unchanged,
                // so the caller sees the original failure rather than a 400.
                _selnotia.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Mal çıkış yükleme fişi günceller
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fis"></param>
        /// <returns></returns>
        [HttpPut("{id}")]
        [KullaniciIslem(KullaniciIslemTuru.MalCikisYuklemeFisiDegistir)]
        public async Task<ActionResult> Guncelle(int id, MalCikisYuklemeFisi fis)
        {
            // The route id and the body Id must match. A mismatch is rejected before anything is
            // loaded.
            _logger.LogDebug($"Request Guncelle ({id}): " + JsonSerializer.Serialize(fis));
            if (id != fis.Id)
            {
                return BadRequest("Id ile fis.id aynı değil");
            }

            // The stored slip is only used for the scope check. A slip from another database, firm
            // or period is refused. When no stored slip exists for the id, this check is skipped
            // and the request goes on to validation.
            MalCikisYuklemeFisi kayitliFis = _selnotia.MalCikisYuklemeFisiDb.IdIleBul(id);
            if (kayitliFis != null && (kayitliFis.ERPVeritabani != ERPVeritabani || kayitliFis.FirmaNo != FirmaNo || kayitliFis.DonemNo != DonemNo))
            {
                return BadRequest("Firma/Dönem hatalı");
            }

            MalCikisYuklemeFisiManager malCikisYuklemeFisiManager = new MalCikisYuklemeFisiManager(_selnotia, fis, IsTerminal, KullaniciId);

            // Validator sınıfında malzeme izlesmini kontrol ettiirken MalzemeIzlemeHareketiBilgileri özelliğini kullanıyor
            // Bu özelliğin doldurmak adına MalzemeIzlemeHareketiBilgileriniDoldur metodu çağrıyoruz
            malCikisYuklemeFisiManager.MalzemeIzlemeHareketiBilgileriniDoldur();

            MalCikisYuklemeFisiValidator validator = new MalCikisYuklemeFisiValidator(_selnotia, fis, KullaniciId);
            List<string> hatalar = validator.KayitIslemiHatalariniAl();
            if (hatalar.Count > 0)
            {
                return BadRequest(hatalar);
            }

            // As in Kaydet, the session scope replaces the client's values after validation and
            // before the write.
            fis.ERPVeritabani = ERPVeritabani;
            fis.FirmaNo = FirmaNo;
            fis.DonemNo = DonemNo;
            KayitBilgisiGuncelle(fis.Id, fis);
            fis.Satirlar.ForEach(x => KayitBilgisiGuncelle(x.Id, x));

            try
            {
                // The lock check runs after the transaction starts, so the lock check and the
                // writes that follow share one transaction.
                _selnotia.BeginTransaction();

                // Sınıd yüklemenin kilitlendiği ilk yer burası
                malCikisYuklemeFisiManager.KilitleriKontrolEt();
                // EkleGuncelleSil gets the terminal flag along with the slip and stores the
                // submitted state of the header and rows.
                _selnotia.MalCikisYuklemeFisiDb.EkleGuncelleSil(fis, IsTerminal);
                // Only the current user's draft for this slip number is cleared, as in Kaydet.
                _selnotia.ServiceContext.FisTaslagiService.FisNoIleSil(KullaniciId, FisTaslagiTuru.MalCikisYuklemeFisi, fis.FisNo);
                await _selnotia.SaveChangesAsync(); // Eklemelerden sonra SaveChange yapmanız lazım ki mal çıkış fişi alanları doğru hesaplansın

                KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}");

                // Fişin bazı alanlarına tetikleyiciler aracılığıyla güncelleme yapılıyor
                // Güncelleme olan mal çıkış fişlerindeki çıkış durumu bilgilerini de güncelliyoruz
                List<SevkiyatPlaniFisi> sevkiyatPlaniFisleri = _selnotia.SevkiyatPlaniFisiDb.YuklemeFisiIdIleBul(fis.Id);
                foreach (SevkiyatPlaniFisi sevkiyatPlaniFisi in sevkiyatPlaniFisleri)
                {
                    _selnotia.ServiceContext.SevkiyatPlaniFisiService.FisCikisDurumunuGuncelle(sevkiyatPlaniFisi.Id);
                }

                // Mal çıkış fişi bilgilerinde miktar hesaplanması lazım, bu sebeple sıralı olarak yapmamız lazım (burada değer eklenmesi, altındakinde ise okunması lazım)
                List<int> fisIdleri =
                    fis.Satirlar.Select(x => x.MalCikisFisSatiri.FisId)
                    .Distinct()
                    .ToList();
                _selnotia.ServiceContext.MalCikisFisiService.YuklemeYapilanMalCikisFisiMiktarlariniGuncelle(fisIdleri, KullaniciId);
                await _selnotia.SaveChangesAsync();

                _selnotia.ServiceContext.MalCikisYuklemeFisiService.YuklemeYapilanMalCikisFisiAlanlariGuncelle(fis);
                await _selnotia.SaveChangesAsync();

                // The recalculation order matches Kaydet: shipment plan exit states, then
                // goods-out quantities (saved), then the loaded goods-out fields (saved), then
                // commit.
                _selnotia.CommitTransaction();
                return Ok();
            }
            catch
            {
                // Any failure rolls back the lock check's work, the write and the recalculations
                // together, and then rethrows.
                _selnotia.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Mal çıkış yükleme fişi siler
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpDelete("{id}")]
        [KullaniciIslem(KullaniciIslemTuru.MalCikisYuklemeFisiSil)]
        public async Task<ActionResult> Sil(
           int id)
        {
            // The slip to delete is loaded from the database, not taken from the client. Its rows
            // are what the recalculation below reads after deletion.
            MalCikisYuklemeFisi fis = _selnotia.MalCikisYuklemeFisiDb.IdIleBul(id);
            if (fis == null)
            {
                return BadRequest("Fiş bulunamadı");
            }

            if (fis.ERPVeritabani != ERPVeritabani || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
            {
                return BadRequest("Firma/Dönem hatalı");
            }

            // Deletion has its own validator entry point, FisSilmeIslemiHatalariniAl. Any message
            // stops the delete with 400 before the transaction starts.
            MalCikisYuklemeFisiValidator validator = new MalCikisYuklemeFisiValidator(_selnotia, fis, KullaniciId);
            List<string> hatalar = validator.FisSilmeIslemiHatalariniAl();
            if (hatalar.Count > 0)
            {
                return BadRequest(hatalar);
            }

            try
            {
                // The linked shipment plans are read inside the transaction but before the delete.
                // Read after the delete, the link to this slip would no longer be there to find.
                _selnotia.BeginTransaction();

                // Verilerin sonradan kaybolmaması için bu veriyi silmeden önce çekiyoruz
                List<SevkiyatPlaniFisi> sevkiyatPlaniFisleri =
                    _selnotia.SevkiyatPlaniFisiDb.YuklemeFisiIdIleBul(fis.Id);

                _selnotia.MalCikisYuklemeFisiDb.Sil(fis);
                // Unlike save and update, deletion removes the drafts of every user for this slip
                // number, not only the caller's.
                _selnotia.ServiceContext.FisTaslagiService.FisNoIleTumunuSil(FisTaslagiTuru.MalCikisYuklemeFisi, fis.FisNo);
                await _selnotia.SaveChangesAsync(); // Silmelerden sonra SaveChange yapmanız lazım ki mal çıkış fişi alanları doğru hesaplansın

                KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}");

                // Fişin bazı alanlarına tetikleyiciler aracılığıyla güncelleme yapılıyor
                // Güncelleme olan mal çıkış fişlerindeki çıkış durumu bilgilerini de güncelliyoruz
                foreach (SevkiyatPlaniFisi sevkiyatPlaniFisi in sevkiyatPlaniFisleri)
                {
                    _selnotia.ServiceContext.SevkiyatPlaniFisiService.FisCikisDurumunuGuncelle(sevkiyatPlaniFisi.Id);
                }

                // Mal çıkış fişi bilgilerinde miktar hesaplanması lazım, bu sebeple sıralı olarak yapmamız lazım (burada değer eklenmesi, altındakinde ise okunması lazım)
                List<int> fisIdleri =
                    fis.Satirlar.Select(x => x.MalCikisFisSatiri.FisId)
                    .Distinct()
                    .ToList();
                // The goods-out slip ids come from the rows of the entity loaded before deletion,
                // so the slips that lost their loading rows are still recalculated.
                _selnotia.ServiceContext.MalCikisFisiService.YuklemeYapilanMalCikisFisiMiktarlariniGuncelle(fisIdleri, KullaniciId);
                await _selnotia.SaveChangesAsync();

                // Silinen fişlerin çıkış durumlarının güncellenmesi için aşağıdaki metodu çağırmamız lazım
                _selnotia.ServiceContext.MalCikisYuklemeFisiService.YuklemeYapilanMalCikisFisiAlanlariGuncelle(fis);
                await _selnotia.SaveChangesAsync();

                _selnotia.CommitTransaction();
                return Ok();
            }
            catch
            {
                // Rollback restores the slip, its drafts and all recalculated values, and then the
                // error is rethrown.
                _selnotia.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Mal çıkış yükleme fişlerinin durumunu 'Yüklendi' duruma getirir
        /// </summary>
        /// <returns></returns>
        [HttpPatch("Durum/Yukle")]
        public async Task<TopluIslemSonuc> TopluDurumDegistir(
            [FromBody] List<int> idList)
        {
            // Each id is handled on its own and saved at once. There is no shared transaction, so
            // earlier successes stay saved when a later id fails.
            TopluIslemSonuc sonuc = new TopluIslemSonuc();

            // Duplicate ids are not removed. With [5, 5], the first pass marks slip 5 as loaded
            // and counts a success. The second pass finds it already Yuklendi and counts a
            // failure.
            foreach (int id in idList)
            {
                // A missing slip and a slip from another scope are thrown on purpose, so they land
                // in the catch below and are counted as failures without stopping the loop.
                try
                {
                    MalCikisYuklemeFisi fis = _selnotia.MalCikisYuklemeFisiDb.IdIleBul(id);
                    if (fis == null)
                    {
                        throw new InvalidOperationException($"Mal çıkış yükleme fişi bulunamadı. Id: {id}");
                    }

                    if (fis.ERPVeritabani != ERPVeritabani || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
                    {
                        throw new InvalidOperationException($"Firma/Dönem hatalı. Id: {id}");
                    }

                    // A slip that is already in Yuklendi is skipped with a message and counted as
                    // a failure, not as a success.
                    if (fis.Durum == MalCikisYuklemeFisiDurumu.Yuklendi)
                    {
                        sonuc.BasarisizAdet += 1;
                        sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş zaten yüklendiği için işlem yapılmadı");
                        continue;
                    }

                    fis.Durum = MalCikisYuklemeFisiDurumu.Yuklendi;
                    _selnotia.MalCikisYuklemeFisiDb.Guncelle(fis);
                    // Saving per slip means each status change is persisted before the next id is
                    // looked at.
                    await _selnotia.SaveChangesAsync();

                    sonuc.BasariliAdet += 1;
                    sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş yüklendi durumuna alındı.");
                }
                catch (Exception ex)
                {
                    // The response only says that this id failed. The exception itself goes to the
                    // log, so the client never sees the error text.
                    sonuc.BasarisizAdet += 1;
                    sonuc.Mesajlar.Add($"#{id} referanslı fiş yüklendi durumuna alınamadı");
                    _logger.LogError(ex, $"#{id} referanslı fiş yüklendi durumuna alınırken beklenmeyen bir hata oluştu.");
                }
            }

            return sonuc;
        }

        /// <summary>
        /// Mal çıkış yükleme fişi durumunu 'Yükleniyor' duruma getirir
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpPatch("{id}/Durum/Yukleniyor")]
        public ActionResult DurumDegistir(int id)
        {
            // A missing slip is thrown as an exception here, unlike the scope mismatch below,
            // which returns 400.
            MalCikisYuklemeFisi fis = _selnotia.MalCikisYuklemeFisiDb.IdIleBul(id);
            if (fis == null)
            {
                throw new InvalidOperationException($"Mal çıkış yükleme fişi bulunamadı. Id: {id}");
            }

            if (fis.ERPVeritabani != ERPVeritabani || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
            {
                return BadRequest("Firma/Dönem hatalı");
            }

            // The current status is not checked. A slip that is already Yukleniyor is written
            // again with the same value.
            fis.Durum = MalCikisYuklemeFisiDurumu.Yukleniyor;
            _selnotia.MalCikisYuklemeFisiDb.Guncelle(fis);
            // This endpoint saves synchronously and outside any explicit transaction.
            _selnotia.SaveChanges();

            return Ok();
        }

        /// <summary>
        /// Fişe fiş ile satır ekler
        /// </summary>
        /// <param name="istek"></param>
        /// <returns></returns>
        [HttpPatch("Goruntule/Ekle/Satir/MalCikis")]
        public ActionResult<MalCikisYuklemeFisiGoruntuleSatirIslemCevap> GoruntuleSatirEkle(
            MalCikisYuklemeFisiGoruntuleSatirMalCikisEkleIstek istek)
        {
            // Duplicate ids in the request are dropped first, so the database query and the
            // comparison with existing rows each see every goods-out slip once.
            List<int> fisIdleri = istek.MalCikisFisIdleri.Distinct().ToList();

            // Fiş'in daha önce eklenmiş olmaması lazım
            MalCikisFisiFiltre malCikisFisiFiltre = new MalCikisFisiFiltre()
            {
                Idler = fisIdleri,
                YuklemeFisindeKullanildi = true
            };
            // The filter asks for any of the requested goods-out slips that a loading slip already
            // uses. Even one hit rejects the whole request, and no rows are added.
            List<MalCikisFisi> malCikisFisleri =
                _selnotia.MalCikisFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, malCikisFisiFiltre);
            if (malCikisFisleri.Count > 0)
            {
                return BadRequest("Bazı mal çıkış fişleri yükleme fişinde daha önce kullanılmıştır.");
            }

            // The manager wraps the slip the client sent, not a stored one, so the duplicate check
            // below only sees rows the client currently has.
            MalCikisYuklemeFisiManager malCikisYuklemeFisiManager = new MalCikisYuklemeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            // Row signatures are taken before any change and passed to TaslagaKaydet after the
            // rows change. Moving this call below SatirEkle would give the draft save the changed
            // rows instead.
            Dictionary<int, string> imzalar = malCikisYuklemeFisiManager.SatirImzalariniAl();

            MalCikisYuklemeFisiGoruntuleSatirIslemCevap cevap = new MalCikisYuklemeFisiGoruntuleSatirIslemCevap();
            // These are the goods-out slip ids that rows on the submitted slip already reference,
            // deduplicated.
            List<int> mevcutFisler =
                malCikisYuklemeFisiManager.Get().Satirlar.Select(s => s.MalCikisFisSatiri.FisId)
                .Distinct()
                .ToList();
            // With requested [3, 7] and existing [7, 9], the intersection is [7], and the request
            // is refused.
            List<int> tekrarEdenFisler = fisIdleri.Intersect(mevcutFisler).ToList();
            if (tekrarEdenFisler.Count > 0)
            {
                // The error lists the numbers of the goods-out slips found on the existing rows,
                // deduplicated and joined with ", ".
                List<string> tekrarEdenFisNolari = malCikisYuklemeFisiManager.Get().Satirlar
                    .Where(s => tekrarEdenFisler.Contains(s.MalCikisFisSatiri.FisId))
                    .Select(s => s.MalCikisFisSatiri.Fis.FisNo)
                    .Distinct()
                    .ToList();
                string hataMesaji = string.Join(", ", tekrarEdenFisNolari);
                return BadRequest("Aşağıdaki mal çıkış fişleri satırlarda zaten mevcut: " + hataMesaji);
            }

            // Fiş satırı ekliyoruz
            List<MalCikisYuklemeFisSatiri> eklenenSatirlar = malCikisYuklemeFisiManager.SatirEkle(fisIdleri);

            // Geçici Fiş'e Kaydet
            malCikisYuklemeFisiManager.TaslagaKaydet(imzalar, VersionInfo.GetAPIVersion());

            // The response carries the whole updated slip and, in SatirIndeks, the position of the
            // first row SatirEkle returned in that slip's row list.
            cevap.Fis = malCikisYuklemeFisiManager.Get();
            cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(eklenenSatirlar.First());
            return cevap;
        }


        /// <summary>
        /// Fişe sevkiyat planı satırı ekler
        /// </summary>
        /// <param name="istek"></param>
        /// <returns></returns>
        [HttpPatch("Goruntule/Ekle/Satir/SevkiyatPlani")]
        public ActionResult<MalCikisYuklemeFisiGoruntuleSatirIslemCevap> GoruntuleSatirEkle(
            MalCikisYuklemeFisiGoruntuleSatirSevkiyatPlaniEkleIstek istek)
        {
            // Shipment plan ids are deduplicated and checked first. A plan whose goods-out slips
            // are all used in a loading slip already rejects the whole request.
            List<int> fisIdleri = istek.SevkiyatPlaniFisIdleri.Distinct().ToList();

            // Fiş'in daha önce eklenmiş olmaması lazım
            SevkiyatPlaniFisiFiltre sevkiyatPlaniFisiFiltre = new SevkiyatPlaniFisiFiltre()
            {
                Idler = fisIdleri,
                TumMalCikisFisleriYuklemeFisindeKullanildi = true
            };
            // Only plans that match TumMalCikisFisleriYuklemeFisindeKullanildi count as used, so a
            // plan with some goods-out slips still free passes this check.
            List<SevkiyatPlaniFisi> sevkiyatPlaniFisleri =
                _selnotia.SevkiyatPlaniFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, sevkiyatPlaniFisiFiltre);
            if (sevkiyatPlaniFisleri.Count > 0)
            {
                return BadRequest("Bazı sevkiyat planı fişleri yükleme fişinde daha önce kullanılmıştır.");
            }

            // fisIdleri ile ilişkili mal çıkışlarını al
            MalCikisFisiFiltre malCikisFisiFiltre = new MalCikisFisiFiltre
            {
                SevkiyatPlaniFisiIdleri = fisIdleri
            };
            // The plans are expanded into their goods-out slips, and from here on every check and
            // insert works with goods-out slip ids, not plan ids.
            List<MalCikisFisi> malCikisFisleri =
                _selnotia.MalCikisFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, malCikisFisiFiltre);
            // If the plans have no goods-out slips in this scope, this list is empty, and
            // SatirEkle receives an empty list.
            List<int> malCikisFisIdleri = malCikisFisleri.Select(fis => fis.Id).ToList();

            MalCikisYuklemeFisiManager malCikisYuklemeFisiManager = new MalCikisYuklemeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            Dictionary<int, string> imzalar = malCikisYuklemeFisiManager.SatirImzalariniAl();

            MalCikisYuklemeFisiGoruntuleSatirIslemCevap cevap = new MalCikisYuklemeFisiGoruntuleSatirIslemCevap();
            List<int> mevcutFisler =
                malCikisYuklemeFisiManager.Get().Satirlar.Select(s => s.MalCikisFisSatiri.FisId)
                .Distinct()
                .ToList();
            // The existing-row check compares goods-out slip ids. A plan is refused when any of
            // its goods-out slips is already on a row of the submitted slip.
            List<int> tekrarEdenFisler = malCikisFisIdleri.Intersect(mevcutFisler).ToList();
            if (tekrarEdenFisler.Count > 0)
            {
                // Although the message names shipment plans, the numbers listed come from the
                // goods-out slips on the matching rows.
                List<string> tekrarEdenFisNolari = malCikisYuklemeFisiManager.Get().Satirlar
                    .Where(s => tekrarEdenFisler.Contains(s.MalCikisFisSatiri.FisId))
                    .Select(s => s.MalCikisFisSatiri.Fis.FisNo)
                    .Distinct()
                    .ToList();
                string hataMesaji = string.Join(", ", tekrarEdenFisNolari);
                return BadRequest("Aşağıdaki sevkiyat planı fişleri satırlarda zaten mevcut: " + hataMesaji);
            }

            // malCikisFisleri ile mal çıkış yükleme fiş bilgileri doldurur
            List<MalCikisYuklemeFisSatiri> eklenenSatirlar = malCikisYuklemeFisiManager.SatirEkle(malCikisFisIdleri);

            // Geçici Fiş'e Kaydet
            malCikisYuklemeFisiManager.TaslagaKaydet(imzalar, VersionInfo.GetAPIVersion());

            cevap.Fis = malCikisYuklemeFisiManager.Get();
            cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(eklenenSatirlar.First());
            return cevap;
        }

        /// <summary>
        /// Fişe mal çıkış hazırlık satırı ekler
        /// </summary>
        /// <param name="istek"></param>
        /// <returns></returns>
        [HttpPatch("Goruntule/Ekle/Satir/MalCikisHazirlik")]
        public ActionResult<MalCikisYuklemeFisiGoruntuleSatirIslemCevap> GoruntuleSatirEkle(
            MalCikisYuklemeFisiGoruntuleSatirMalCikisHazirlikEkleIstek istek)
        {
            // Same flow as the shipment plan overload. Preparation slip ids are deduplicated,
            // rejected as a whole if any is fully used, and then expanded into goods-out slips.
            List<int> fisIdleri = istek.MalCikisHazirlikFisIdleri.Distinct().ToList();

            // Fiş'in daha önce eklenmiş olmaması lazım
            MalCikisHazirlikFisiFiltre malCikisHazirlikFisiFiltre = new MalCikisHazirlikFisiFiltre()
            {
                Idler = fisIdleri,
                TumMalCikisFisleriYuklemeFisindeKullanildi = true
            };
            // Only preparation slips whose goods-out slips are all used already are counted here.
            // Partly used ones pass this check.
            List<MalCikisHazirlikFisi> malCikisHazirlikFisleri =
                _selnotia.MalCikisHazirlikFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, malCikisHazirlikFisiFiltre);
            if (malCikisHazirlikFisleri.Count > 0)
            {
                return BadRequest("Bazı mal çıkış hazırlık fişleri yükleme fişinde daha önce kullanılmıştır.");
            }

            // fisIdleri ile ilişkili mal çıkışlarını al
            MalCikisFisiFiltre malCikisFisiFiltre = new MalCikisFisiFiltre
            {
                HazirlikFisiIdleri = fisIdleri
            };
            // The HazirlikFisiIdleri filter maps the preparation slips to their goods-out slips
            // within the current database, firm and period.
            List<MalCikisFisi> malCikisFisleri =
                _selnotia.MalCikisFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, malCikisFisiFiltre);
            List<int> malCikisFisIdleri = malCikisFisleri.Select(fis => fis.Id).ToList();

            MalCikisYuklemeFisiManager malCikisYuklemeFisiManager = new MalCikisYuklemeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            Dictionary<int, string> imzalar = malCikisYuklemeFisiManager.SatirImzalariniAl();

            MalCikisYuklemeFisiGoruntuleSatirIslemCevap cevap = new MalCikisYuklemeFisiGoruntuleSatirIslemCevap();
            List<int> mevcutFisler =
                malCikisYuklemeFisiManager.Get().Satirlar.Select(s => s.MalCikisFisSatiri.FisId)
                .Distinct()
                .ToList();
            // The comparison is again on goods-out slip ids, so a preparation slip is refused if
            // any of its goods-out slips is already on the submitted slip.
            List<int> tekrarEdenFisler = malCikisFisIdleri.Intersect(mevcutFisler).ToList();
            if (tekrarEdenFisler.Count > 0)
            {
                List<string> tekrarEdenFisNolari = malCikisYuklemeFisiManager.Get().Satirlar
                    .Where(s => tekrarEdenFisler.Contains(s.MalCikisFisSatiri.FisId))
                    .Select(s => s.MalCikisFisSatiri.Fis.FisNo)
                    .Distinct()
                    .ToList();
                string hataMesaji = string.Join(", ", tekrarEdenFisNolari);
                return BadRequest("Aşağıdaki mal çıkış hazırlık fişleri satırlarda zaten mevcut: " + hataMesaji);
            }

            // malCikisFisleri ile mal çıkış yükleme fiş bilgileri doldurur
            List<MalCikisYuklemeFisSatiri> eklenenSatirlar = malCikisYuklemeFisiManager.SatirEkle(malCikisFisIdleri);

            // Geçici Fiş'e Kaydet
            malCikisYuklemeFisiManager.TaslagaKaydet(imzalar, VersionInfo.GetAPIVersion());

            cevap.Fis = malCikisYuklemeFisiManager.Get();
            cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(eklenenSatirlar.First());
            return cevap;
        }

        /// <summary>
        /// Fişten satır çıkarır
        /// </summary>
        /// <param name="istek"></param>
        /// <returns></returns>
        [HttpPatch("Goruntule/Cikar/Satir")]
        public ActionResult<MalCikisYuklemeFisiGoruntuleSatirIslemCevap> GoruntuleSatirCikar(
            MalCikisYuklemeFisiGoruntuleSatirCikarIstek istek)
        {
            // Signatures are captured before MalzemeCikar changes the rows, for the draft save
            // that follows.
            MalCikisYuklemeFisiManager malCikisYuklemeFisiManager = new MalCikisYuklemeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            Dictionary<int, string> imzalar = malCikisYuklemeFisiManager.SatirImzalariniAl();

            MalCikisYuklemeFisiGoruntuleSatirIslemCevap cevap = new MalCikisYuklemeFisiGoruntuleSatirIslemCevap();
            // The removal is narrowed by the given material ids, quantity, customer and delivery
            // address. The manager returns the rows it touched.
            List<MalCikisYuklemeFisSatiri> satirlar =
                malCikisYuklemeFisiManager.MalzemeCikar(istek.MalzemeIdleri, istek.Miktar, istek.CariId, istek.SevkiyatAdresiId);

            // Geçici Fiş'e Kaydet
            malCikisYuklemeFisiManager.TaslagaKaydet(imzalar, VersionInfo.GetAPIVersion());

            // Satırın değerlerini doldur
            cevap.Fis = malCikisYuklemeFisiManager.Get();
            // SatirIndeks points at the first row MalzemeCikar returned, looked up in the row list
            // of the slip that is sent back.
            cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(satirlar.First());

            return cevap;
        }

        /// <summary>
        /// Fişe barkod ile satır ekler
        /// </summary>
        /// <param name="istek"></param>
        /// <returns></returns>
        [HttpPatch("Goruntule/Ekle/Satir/Barkod")]
        public ActionResult<MalCikisYuklemeFisiGoruntuleSatirIslemCevap> GoruntuleBarkodIleSatirEkle(
            MalCikisYuklemeFisiGoruntuleSatirEkleBarkodIstek istek)
        {
            // A null, empty or whitespace-only barcode is refused before the manager is built or
            // any setting is read.
            if (string.IsNullOrWhiteSpace(istek.Barkod))
            {
                return BadRequest("Barkod gereklidir");
            }

            MalCikisYuklemeFisiGoruntuleSatirIslemCevap cevap = new MalCikisYuklemeFisiGoruntuleSatirIslemCevap();

            try
            {
                // User parameters are read only to supply a default barcode template when the
                // request has none.
                MalCikisYuklemeFisiManager malCikisYuklemeFisiManager = new MalCikisYuklemeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
                Dictionary<int, string> imzalar = malCikisYuklemeFisiManager.SatirImzalariniAl();
                KullaniciParametreleri kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(KullaniciId);

                // Any request value that is not greater than zero falls back to the user's
                // default. With a request value of 0 and a user default of 7, template 7 is used;
                // with a request value of 3, template 3 is used.
                int? barkodSablonuId = istek.BarkodSablonuId > 0 ? istek.BarkodSablonuId : kullaniciParametreleri.MalCikisYuklemeFisiBarkodSablonuId;

                // Only the add path sets SELNOTIAStokYeriOtomatikSec. The barcode removal endpoint
                // builds the same options without it.
                MalCikisYuklemeFisSatiri satir = malCikisYuklemeFisiManager.BarkodIleMiktarEkle(
                    istek.Barkod,
                    istek.Miktar,
                    barkodSablonuId,
                    new MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler()
                    {
                        CariId = istek.CariId,
                        SevkiyatAdresiId = istek.SevkiyatAdresiId,
                        KoliId = istek.KoliId,
                        PaletId = istek.PaletId,
                        SatirTuru = istek.SatirTuru,
                        SELNOTIAStokYeriOtomatikSec = true,
                    });

                // Geçici Fiş'e Kaydet
                malCikisYuklemeFisiManager.TaslagaKaydet(imzalar, VersionInfo.GetAPIVersion());
                cevap.Fis = malCikisYuklemeFisiManager.Get();
                cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(satir);

                return Ok(cevap);
            }
            catch (MultipleOpenPackagesFoundException ex)
            {
                // More than one open box or pallet is answered with 200, not an error status. The
                // response carries the open boxes and pallets and echoes the box and pallet the
                // request had picked. No draft is saved on this path, because TaslagaKaydet comes
                // after the call that threw.
                cevap.Sonuc = MalCikisYuklemeFisiGoruntuleSatirIslemCevapSonuc.BirdenFazlaAcikKoliVeyaPaletVar;
                cevap.HataMesaji = ex.Message;
                cevap.AcikKoliler = ex.AcikKoliler;
                cevap.AcikPaletler = ex.AcikPaletler;
                cevap.SecilenKoliId = istek.KoliId;
                cevap.SecilenPaletId = istek.PaletId;
                return Ok(cevap);
            }
        }

        /// <summary>
        /// Fişten barkod ile satır çıkarır
        /// </summary>
        /// <param name="istek"></param>
        /// <returns></returns>
        [HttpPatch("Goruntule/Cikar/Satir/Barkod")]
        public ActionResult<MalCikisYuklemeFisiGoruntuleSatirIslemCevap> GoruntuleBarkodIleSatirCikar(
            MalCikisYuklemeFisiGoruntuleSatirCikarBarkodIstek istek)
        {
            // Mirrors the barcode add endpoint. An empty barcode is refused, and the template
            // falls back to the user's default when the request value is not greater than zero.
            if (string.IsNullOrWhiteSpace(istek.Barkod))
            {
                return BadRequest("Barkod gereklidir");
            }

            MalCikisYuklemeFisiGoruntuleSatirIslemCevap cevap = new MalCikisYuklemeFisiGoruntuleSatirIslemCevap();

            try
            {
                MalCikisYuklemeFisiManager malCikisYuklemeFisiManager = new MalCikisYuklemeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
                Dictionary<int, string> imzalar = malCikisYuklemeFisiManager.SatirImzalariniAl();
                KullaniciParametreleri kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(KullaniciId);

                int? barkodSablonuId = istek.BarkodSablonuId > 0 ? istek.BarkodSablonuId : kullaniciParametreleri.MalCikisYuklemeFisiBarkodSablonuId;

                // Removal uses the same options type as adding. The customer, address, box, pallet
                // and row type choose which row the removed quantity is taken from.
                MalCikisYuklemeFisSatiri satir = malCikisYuklemeFisiManager.BarkodIleMalzemeCikar(
                    istek.Barkod,
                    istek.Miktar,
                    barkodSablonuId,
                    new MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler()
                    {
                        CariId = istek.CariId,
                        SevkiyatAdresiId = istek.SevkiyatAdresiId,
                        KoliId = istek.KoliId,
                        PaletId = istek.PaletId,
                        SatirTuru = istek.SatirTuru,
                    });

                // Geçici Fiş'e Kaydet
                malCikisYuklemeFisiManager.TaslagaKaydet(imzalar, VersionInfo.GetAPIVersion());
                cevap.Fis = malCikisYuklemeFisiManager.Get();
                cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(satir);

                return Ok(cevap);
            }
            catch (MultipleOpenPackagesFoundException ex)
            {
                // As in the add endpoint, an ambiguous open box or pallet comes back as 200 with
                // the candidates and the request's own box and pallet ids.
                cevap.Sonuc = MalCikisYuklemeFisiGoruntuleSatirIslemCevapSonuc.BirdenFazlaAcikKoliVeyaPaletVar;
                cevap.HataMesaji = ex.Message;
                cevap.AcikKoliler = ex.AcikKoliler;
                cevap.AcikPaletler = ex.AcikPaletler;
                cevap.SecilenKoliId = istek.KoliId;
                cevap.SecilenPaletId = istek.PaletId;
                return Ok(cevap);
            }
        }

        /// <summary>
        /// Seçili satırlara koli/palet atar (toplu atama)
        /// </summary>
        /// <param name="istek"></param>
        /// <returns></returns>
        [HttpPatch("Goruntule/Ekle/Toplu/PaletKoli")]
        public ActionResult<MalCikisYuklemeFisiGoruntuleSatirIslemCevap> GoruntulePaletKoliNumarasiIleTopluEkle(
            MalCikisYuklemeFisiGoruntuleTopluEklePaletKoliNumarasiIstek istek)
        {
            // The null-conditional access also covers a null request body, which gets the same 400
            // as an empty row selection.
            if (istek?.SatirIndeksleri == null || istek.SatirIndeksleri.Count == 0)
            {
                return BadRequest("Satır seçimi gereklidir");
            }

            // Both ids must be positive whatever the assignment type. PaletId 4 with KoliId 0 is
            // refused.
            if (istek.PaletId <= 0 || istek.KoliId <= 0)
            {
                return BadRequest("Geçerli bir palet/koli ID'si gereklidir");
            }

            MalCikisYuklemeFisiGoruntuleSatirIslemCevap cevap = new MalCikisYuklemeFisiGoruntuleSatirIslemCevap();

            try
            {
                MalCikisYuklemeFisiManager malCikisYuklemeFisiManager = new MalCikisYuklemeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
                Dictionary<int, string> imzalar = malCikisYuklemeFisiManager.SatirImzalariniAl();

                // Rows are chosen by their positions in the submitted slip's row list, so these
                // indexes only hold for the row order the client sent.
                List<MalCikisYuklemeFisSatiri> atananSatirlar = malCikisYuklemeFisiManager.SatirlaraPaletKoliAta(
                    istek.SatirIndeksleri,
                    istek.PaletKoliAtamaTuru,
                    istek.PaletId,
                    istek.KoliId);

                // If no row was assigned, ilkSatir is null, and IndexOf below returns -1.
                MalCikisYuklemeFisSatiri? ilkSatir = atananSatirlar.FirstOrDefault();

                // Geçici Fiş'e Kaydet
                malCikisYuklemeFisiManager.TaslagaKaydet(imzalar, VersionInfo.GetAPIVersion());
                cevap.Fis = malCikisYuklemeFisiManager.Get();
                // SatirIndeks points at the first assigned row in the updated slip.
                cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(ilkSatir);

                return cevap;
            }
            catch (MultipleOpenPackagesFoundException ex)
            {
                // Unlike the barcode endpoints, this path does not echo the chosen box and pallet
                // ids back in the response.
                cevap.Sonuc = MalCikisYuklemeFisiGoruntuleSatirIslemCevapSonuc.BirdenFazlaAcikKoliVeyaPaletVar;
                cevap.HataMesaji = ex.Message;
                cevap.AcikKoliler = ex.AcikKoliler;
                cevap.AcikPaletler = ex.AcikPaletler;
                return Ok(cevap);
            }
        }

        /// <summary>
        /// Fiş içinde bir satırın miktarlarını değiştirir
        /// </summary>
        /// <param name="istek"></param>
        /// <returns></returns>
        [HttpPatch("Goruntule/Degistir/Miktar")]
        public MalCikisYuklemeFisi GoruntuleDegistirMiktar(
            MalCikisYuklemeFisiGoruntuleSatirDegistirIstek<double> istek)
        {
            // Signatures are captured before the quantity change, for the draft save.
            MalCikisYuklemeFisiManager malCikisYuklemeFisiManager = new MalCikisYuklemeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            Dictionary<int, string> imzalar = malCikisYuklemeFisiManager.SatirImzalariniAl();

            // The row to change is chosen by its index in the submitted row list, and the new
            // quantity is a double.
            malCikisYuklemeFisiManager.MiktarDegistir(istek.SatirIndeks, istek.Deger);

            // Geçici Fiş'e Kaydet
            malCikisYuklemeFisiManager.TaslagaKaydet(imzalar, VersionInfo.GetAPIVersion());

            // Returns the updated slip itself rather than the response wrapper the other row
            // endpoints use.
            return malCikisYuklemeFisiManager.Get();
        }


        /// <summary>
        ///  ERP fişlerini isle
        /// </summary>
        /// <param name="idler"></param>
        /// <returns></returns>
        [HttpPut("ERPFisleriniIsle")]
        [KullaniciIslem(KullaniciIslemTuru.MalCikisYuklemeFisiErpFisiIsle)]
        public async Task<TopluIslemSonuc> ERPFisleriniIsle(int[] idler)
        {
            // The audit description lists the ids as sent. For [3, 8] it reads "Fişler: [3, 8]".
            KullaniciIslemAciklamaAta($"Fişler: [{String.Join(", ", idler)}]");
            // All posting work and the per-slip results happen in the service. Its bulk result is
            // passed through unchanged.
            var res = await _selnotia.ServiceContext.MalCikisYuklemeFisiService.ERPFisleriniIsleAsync(idler, KullaniciId);
            return res;
        }


        /// <summary>
        /// ERP fişlerini geri al
        /// </summary>
        /// <param name="id">Fiş ID</param>
        /// <param name="geriAlmayaZorla">Hataları dikkate alma</param>
        /// <returns></returns>
        [HttpPut("{id}/ERPFisleriniGeriAl")]
        [KullaniciIslem(KullaniciIslemTuru.MalCikisYuklemeFisiErpFisiGeriAl)]
        public async Task<ActionResult<ApiResponse>> ERPFisleriniGeriAl(int id, [FromQuery] bool geriAlmayaZorla = false)
        {
            // Only a missing ERP slip is turned into an error response. Any other exception from
            // the reversal propagates.
            try
            {
                await _selnotia.ServiceContext.MalCikisYuklemeFisiService.ERPFisiniGeriAlAsync(id, geriAlmayaZorla);
                return ApiResponse.Ok();
            }
            catch (ERPFicheNotFoundException ex)
            {
                // A missing ERP slip becomes application error code 1000, with the slip id and the
                // exception message in the text.
                return ApiResponse.Error(1000, $"ERP fişi bulunamadı. Fiş ID: {ex.FicheId}, Detay: {ex.Message}");
            }
        }

        /// <summary>
        /// Fiş satırı siler
        /// </summary>
        /// <param name="istek"></param>
        /// <returns></returns>
        [HttpPatch("Goruntule/Sil/Satir")]
        public ActionResult<MalCikisYuklemeFisiGoruntuleSatirIslemCevap> GoruntuleSatirSil(
            MalCikisYuklemeFisiGoruntuleSatirSilMalCikisFisiIstek istek)
        {
            // Signatures are taken before the row is removed, so the draft save gets the state
            // from before the deletion.
            MalCikisYuklemeFisiManager malCikisYuklemeFisiManager = new MalCikisYuklemeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            Dictionary<int, string> imzalar = malCikisYuklemeFisiManager.SatirImzalariniAl();

            // The row is chosen by its index in the submitted row list, and the rows after it
            // shift down by one.
            malCikisYuklemeFisiManager.SatirSil(istek.SatirIndeksi);

            MalCikisYuklemeFisiGoruntuleSatirIslemCevap cevap = new MalCikisYuklemeFisiGoruntuleSatirIslemCevap();

            // Geçici Fiş'e Kaydet
            malCikisYuklemeFisiManager.TaslagaKaydet(imzalar, VersionInfo.GetAPIVersion());
            // Only the updated slip is returned. SatirIndeks keeps its default value because there
            // is no row left to point at.
            cevap.Fis = malCikisYuklemeFisiManager.Get();

            return cevap;
        }
    }
}
