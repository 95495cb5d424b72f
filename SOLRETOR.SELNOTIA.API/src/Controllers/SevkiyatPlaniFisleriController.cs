/*
 * ASP.NET Core controller for shipment plan slips, scoped to the caller's ERP database, firm and
 * period. Read endpoints filter by the user's permitted warehouses and reject slips from another
 * firm or period. Some endpoints only build or edit a slip in memory and return it without saving:
 * a blank template, a slip filled from sales orders, and the single-field edits under Goruntule.
 * Writes queue changes on the shared unit of work and commit them with one SaveChangesAsync call,
 * so the new goods-issue slips and the plan's status change are saved together.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Attributes;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Converters;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;
using SOLRETOR.VELNONIX.API.SDK;
using System.Text.Json;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    /// <summary>
    /// Sevkiyat planı fişi işlemleri
    /// </summary>
    public class SevkiyatPlaniFisleriController : SELNOTIAControllerBase
    {
        /// <summary>
        /// Shared gateway to the application repositories, ERP contexts, the service layer and
        /// SaveChangesAsync; nothing queued on it is persisted until SaveChangesAsync runs.
        /// </summary>
        private readonly SELNOTIAUnitOfWork _selnotia;
        private readonly ILogger<SevkiyatPlaniFisleriController> _logger;

        /// <summary>
        /// Keeps the injected unit of work and logger for the lifetime of this controller instance.
        /// </summary>
        public SevkiyatPlaniFisleriController(SELNOTIAUnitOfWork selnotia, ILogger<SevkiyatPlaniFisleriController> logger)
        {
            _selnotia = selnotia;
            _logger = logger;
        }

        /// <summary>
        /// Filtreye uygun sevkiyat planı fişlerini getirir
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [KullaniciIslem(KullaniciIslemTuru.SevkiyatPlaniFisiGoruntule)]
        public List<SevkiyatPlaniFisi> Get([FromQuery] SevkiyatPlaniFisiFiltre filtre)
        {
            // The user's parameters are used twice below: to limit the warehouses in the filter
            // and to choose the default terminal sort order.
            KullaniciParametreleri kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(KullaniciId);

            // Yetkili ambarlar ile filtreleme
            List<short> yetkiliAmbarlar = kullaniciParametreleri.AmbarlarCikisGoruntule.Select(x => x).ToList();
            // A requested warehouse list is narrowed to the ones the user may view; for example,
            // requested [1, 5] with permitted [1, 2] becomes [1]. If no list is given, every
            // permitted warehouse is used, so the query never reaches beyond the user's
            // warehouses.
            if (filtre.AmbarNolar.Any())
            {
                filtre.AmbarNolar = filtre.AmbarNolar.Where(x => yetkiliAmbarlar.Contains(x)).ToList();
            }
            else
            {
                filtre.AmbarNolar = yetkiliAmbarlar;
            }

            // The default order is applied only when the caller chose no sort field, the request
            // comes from a terminal, and the user's setting is newest to oldest. In that case
            // results are sorted by Id in descending order.
            if (!filtre.Sirala.HasValue && IsTerminal && kullaniciParametreleri.TerminalFisListelemeTuru == TerminalFisListelemeTuru.YenidenEskiye)
            {
                filtre.Sirala = SevkiyatPlaniFisiSiralamaAlani.Id;
                filtre.SiralamaTuru = SiralamaTuru.Azalan;
            }

            // The query always runs in the current ERP database, firm and period, in addition to
            // the adjusted filter.
            return _selnotia.SevkiyatPlaniFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, filtre);
        }

        /// <summary>
        /// Id bilgisine göre sevkiyat planı fişi döndürür
        /// </summary>
        /// <param name="id">Fiş Id</param>
        /// <returns></returns>
        [HttpGet("{id}")]
        [KullaniciIslem(KullaniciIslemTuru.SevkiyatPlaniFisiGoruntule)]
        public ActionResult<SevkiyatPlaniFisi> IdIleBul(int id)
        {
            // A missing slip produces 400 with a message, not 404.
            var fis = _selnotia.SevkiyatPlaniFisiDb.IdIleBul(id);

            if (fis == null)
            {
                return BadRequest("Fiş bulunamadı");
            }

            // Without this scope check, any Id would expose a slip that belongs to a different ERP
            // database, firm or period.
            if (fis.ERPVeritabani != ERPVeritabani || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
            {
                return BadRequest("Firma/Dönem hatalı");
            }

            // The plan code becomes the description of the current user operation once the slip is
            // known to be readable.
            KullaniciIslemAciklamaAta($"Plan: {fis.SevkiyatPlaniKodu}");

            return Ok(fis);
        }

        /// <summary>
        /// Yeni bir sevkiyat planı fişi oluşturur
        /// </summary>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        [HttpPost("Olustur/Yeni")]
        public SevkiyatPlaniFisi YeniFisOlustur()
        {
            // Builds an unsaved template and writes nothing. The user's default issue warehouse
            // decides the warehouse and the workplace.
            KullaniciParametreleri kullaniciParametreleri = _selnotia.KullaniciParametreDb.ModelOlarakAl(KullaniciId);
            var isyerleri = _selnotia.GetERPContext(ERPVeritabani).CAPIDIV.FirmaNoIleBul(FirmaNo);
            var ambarlar = _selnotia.GetERPContext(ERPVeritabani).CAPIWHOUSE.FirmaNoIleBul(FirmaNo);

            // The default warehouse must appear among the firm's warehouses. Otherwise the request
            // fails with InvalidOperationException before any field is set.
            var ambar = ambarlar.FirstOrDefault(x => x.NR == kullaniciParametreleri.VarsayilanCikisAmbari);
            if (ambar == null)
            {
                throw new InvalidOperationException("Kullanıcı ambar parametresini kontrol ediniz");
            }

            var parametreler = _selnotia.SistemParametreleriniAl(ERPVeritabani, FirmaNo, DonemNo);
            var tasiyicilar = _selnotia.GetERPContext(ERPVeritabani).SHPAGENT.Bul();
            // A null default carrier parameter becomes 0 through GetValueOrDefault. When no
            // carrier matches, TasiyiciId stays null and TasiyiciKodu becomes an empty string.
            var tasiyici = tasiyicilar.FirstOrDefault(x => x.LOGICALREF == parametreler.IrsaliyeTasiyiciVarsayilan.GetValueOrDefault());

            // First throws if none of the firm's workplaces has the number stored in the
            // warehouse's DIVISNR.
            var isyeri = isyerleri.First(x => x.NR == ambar.DIVISNR);

            var fis = new SevkiyatPlaniFisi();
            fis.ERPVeritabani = ERPVeritabani;
            fis.FirmaNo = FirmaNo;
            fis.DonemNo = DonemNo;
            fis.FisTarihi = DateTime.Now;
            fis.Durum = SevkiyatPlaniFisiDurumu.Planlaniyor;
            fis.MalCikisFisleriOlusturuldu = false;

            // The code is "SVK" followed by a 12-digit timestamp down to the second. Two templates
            // made in the same second get the same code, and Kaydet rejects a code that already
            // exists.
            fis.SevkiyatPlaniKodu = "SVK" + DateTime.Now.ToString("yyMMddHHmmss");
            fis.IsyeriNo = isyeri.NR;
            fis.IsyeriAdi = isyeri.NAME;
            fis.AmbarNo = ambar.NR;
            fis.AmbarAdi = ambar.NAME;
            fis.TasiyiciId = tasiyici?.LOGICALREF;
            fis.TasiyiciKodu = tasiyici?.CODE ?? string.Empty;

            return fis;
        }

        #region Satış Siparişi ile İlgili İşlemler

        /// <summary>
        /// Satış siparişleri ile ilgili olan sevkiyat planı fişi oluşturur
        /// </summary>
        /// <returns></returns>
        [HttpPost("Olustur/SatisSiparisi")]
        public async Task<ActionResult<SatisSiparisindenSevkiyatPlaniFisiOlusturCevap>> SatisSiparisindenSevkiyatPlaniFisiOlustur(SatisSiparisindenSevkiyatPlaniFisiOlusturIstek istek)
        {
            // A null or empty order Id list is rejected before any ERP access.
            if (istek.Idler == null || istek.Idler.Count == 0)
            {
                return BadRequest("Idler değeri gereklidir");
            }

            // Order headers and lines are read through the context for the current ERP database,
            // firm and period.
            var donem = _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo).GetPeriodContext(DonemNo);

            // Duplicate Ids are removed, and orders already present in the slip's subgroups are
            // skipped. For example, Idler [7, 7, 9] with an existing subgroup for order 9 leaves
            // [7], so an order is not added twice.
            var distinctIdler = istek.Idler.Distinct().ToList();
            var mevcutSiparisIdleri = istek.Fis.AltGruplar.Select(ag => ag.SiparisERPId).ToList();

            var kalanIdler = distinctIdler.Where(id => !mevcutSiparisIdleri.Contains(id)).ToList();

            var fisler = new List<Logo.Models.LG_FFF_PP_ORFICHE>();
            // Each remaining order header is loaded by Id, and its lines are attached in the next
            // loop before conversion.
            foreach (var id in kalanIdler)
            {
                fisler.Add(donem.ORFICHE.IdIleBul(id));
            }
            foreach (var fis in fisler)
            {
                fis.Satirlar = donem.ORFLINE.FisIdIleBul(fis.LOGICALREF);
            }

            var sevkiyatPlani = istek.Fis;
            // Because && binds tighter than ||, conversion runs when there are new orders or a
            // non-empty SatirIdleri list. Line Ids alone can therefore add content even when every
            // order was skipped.
            if (fisler.Any() || istek.SatirIdleri != null && istek.SatirIdleri.Any())
            {
                var sevkiyatPlaniFisiConverter = new SiparisSevkiyatPlaniFisi(_selnotia, ERPVeritabani, FirmaNo, DonemNo);
                var yeniFis = sevkiyatPlaniFisiConverter.Olustur(fisler, istek.SatirIdleri);
                // Each converted subgroup gets Id 0 before it is appended to the incoming slip, so
                // it carries no Id from the converter.
                foreach (var item in yeniFis.AltGruplar)
                {
                    item.Id = 0;
                    sevkiyatPlani.AltGruplar.Add(item);
                }
            }

            var sonuc = new SatisSiparisindenSevkiyatPlaniFisiOlusturCevap() { Fis = sevkiyatPlani };

            // Component filling runs only when the system's component-check setting is not
            // Kullanilmiyor. Otherwise the slip is returned exactly as assembled above.
            if (_selnotia.SistemParametreleriniAl(sonuc.Fis).BilesenKontrolTuru != BilesenKontrolTuru.Kullanilmiyor)
            {
                var apiClient = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);
                var manager = new SevkiyatPlaniFisiManager(_selnotia, apiClient, sevkiyatPlani, KullaniciId);
                // Recipes chosen earlier go in through SecilenReceteler. The recipes that still
                // need a choice come back, and a non-empty list sets ReceteSecimiGerekli so the
                // caller can choose and send the request again.
                var receteSecimiGerekli = await manager.BilesenleriDoldurAsync(istek.SecilenReceteler);
                sonuc.Fis = manager.Get();
                sonuc.ReceteSecimiGerekli = receteSecimiGerekli.Any();
                sonuc.SecilecekReceteler = receteSecimiGerekli;
            }

            return sonuc;
        }

        #endregion

        #region Mal Çıkış Fişi İşlemleri

        /// <summary>
        /// Turns a stored plan into goods-issue slips, at most once per plan. The outcome is
        /// reported as success and failure counts with messages rather than as an HTTP error.
        /// </summary>
        [HttpPost("{id}/MalCikisFisleriniOlustur")]
        [KullaniciIslem(KullaniciIslemTuru.SevkiyatPlaniFisiMalCikisFisiOlustur)]
        public async Task<TopluIslemSonuc> MalCikisFisleriniOlustur(int id)
        {
            var kullaniciParametreleri = _selnotia.KullaniciParametreDb.ModelOlarakAl(KullaniciId);
            var sonuc = new TopluIslemSonuc();

            var fis = _selnotia.SevkiyatPlaniFisiDb.IdIleBul(id);

            // Unlike IdIleBul, a missing slip or a wrong firm or period throws here instead of
            // returning 400.
            if (fis == null)
                throw new InvalidOperationException($"Sevkiyat planı fişi bulunamadı. Id: {id}");

            if (fis.ERPVeritabani != ERPVeritabani || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
                throw new InvalidOperationException("Firma/Dönem hatalı");

            // If goods-issue slips were already generated, the call counts one failure, adds a
            // message and returns without saving anything, so a repeated call cannot create a
            // second set.
            if (fis.MalCikisFisleriOlusturuldu)
            {
                sonuc.BasarisizAdet++;
                sonuc.Mesajlar.Add($"{fis.SevkiyatPlaniKodu} (#{fis.Id}) numaralı fiş zaten oluşturulduğu için işlem yapılmadı");
                return sonuc;
            }

            var validator = new SevkiyatPlaniFisiValidator(_selnotia, fis, KullaniciId);

            var converter = new SevkiyatPlaniFisiMalCikisFisi(_selnotia, ERPVeritabani, FirmaNo, DonemNo, KullaniciId);
            // The converter derives the goods-issue slips from the plan's contents, using the
            // current scope and user.
            var malCikisFisleri = converter.SevkiyatFisindenMalCikisFisleriniOlustur(fis);

            foreach (var malCikisFisi in malCikisFisleri)
            {
                // KayitBilgisiGuncelle is applied to each slip, each of its lines and each line
                // component, each with its own Id, before the slip is queued for insert.
                KayitBilgisiGuncelle(malCikisFisi.Id, malCikisFisi);

                malCikisFisi.Satirlar.ForEach(x =>
                {
                    KayitBilgisiGuncelle(x.Id, x);
                    x.Bilesenler.ForEach(y => { KayitBilgisiGuncelle(y.Id, y); });
                });

                _selnotia.MalCikisFisiDb.Ekle(malCikisFisi);
            }

            // The flag and the Planlandi status are set before the single save. The new
            // goods-issue slips and the plan update are then committed together.
            fis.MalCikisFisleriOlusturuldu = true;
            fis.Durum = SevkiyatPlaniFisiDurumu.Planlandi;

            _selnotia.SevkiyatPlaniFisiDb.Guncelle(fis);

            await _selnotia.SaveChangesAsync();

            KullaniciIslemAciklamaAta($"Plan: {fis.SevkiyatPlaniKodu}");

            // A success is counted only after SaveChangesAsync completes. An exception thrown
            // before that point leaves the counts unchanged.
            sonuc.BasariliAdet++;
            sonuc.Mesajlar.Add($"{fis.SevkiyatPlaniKodu} (#{fis.Id}) numaralı fiş başarı ile oluşturuldu.");

            return sonuc;
        }

        /// <summary>
        /// Mal Çıkış fişlerini Geri Alır
        /// </summary>
        /// <param name="id"></param>
        [HttpPut("{id}/MalCikisFisleriniGeriAl")]
        [KullaniciIslem(KullaniciIslemTuru.SevkiyatPlaniFisiMalCikisFisiGeriAl)]
        public async Task<ActionResult> MalCikisFisleriniGeriAl(int id)
        {
            // The service does the undo. The slip it returns supplies the plan code used as the
            // operation description.
            var fis = await _selnotia.ServiceContext.SevkiyatPlaniFisiService.MalCikisFisleriniGeriAlAtmAsync(id, KullaniciId);
            KullaniciIslemAciklamaAta($"Plan: {fis.SevkiyatPlaniKodu}");

            return Ok();
        }
        #endregion

        #region Deoot Transfer İşlemleri
        /// <summary>
        /// Fiş içerisindeki eksik malzemeleri bulur
        /// <param name="id">Sevkiyat plan fişi Id</param>
        /// </summary>
        /// <returns></returns>
        [HttpGet("{id}/EksikMalzemeler")]
        [KullaniciIslem(KullaniciIslemTuru.SevkiyatPlaniFisiGoruntule)]
        public SevkiyatPlaniEksikMalzemelerDto EksikMalzemeler(int id)
        {
            // Only the service call and the operation description happen here; the plan code comes
            // from the returned result.
            var eksikMalzemeler = _selnotia.ServiceContext.SevkiyatPlaniFisiService.EksikMalzemeleriBul(id);
            KullaniciIslemAciklamaAta($"Plan: {eksikMalzemeler.SevkiyatPlaniKodu}");
            return eksikMalzemeler;
        }

        /// <summary>
        /// Sevkiyat plan fişi id'ye göre depo transferlerini oluşturur
        /// </summary>
        /// <param name="id">Sevkiyat plan fişi Id</param>
        /// <param name="istek">eksik malzeme bilgileri ve ambar transfer bilgisi</param>
        /// <exception cref="SevkiyatPlaniFisiNotFoundException"></exception>
        /// <exception cref="InvalidOperationException"></exception>
        /// <returns>
        /// Transfer fiş numaraları
        /// </returns>
        [HttpPost("{id}/DepoTransferFisleriniOlustur")]
        [KullaniciIslem(KullaniciIslemTuru.SevkiyatPlaniFisiDepoTransferFisiOlustur)]
        public async Task<List<string>> DepoTransferFisleriniOlustur(int id, SevkiyatPlaniDepoTransferFisiOlusturIstek istek)
        {
            // Only the transfer slip numbers are returned. The operation is tied to the plan Id,
            // and its description lists the numbers separated by commas.
            var depoTransferFisleri = await _selnotia.ServiceContext.SevkiyatPlaniFisiService.DepoTransferFisleriniOlusturAtmAsync(id, istek, KullaniciId);
            var fisNolari = depoTransferFisleri.Select(x => x.FisNo).ToList();
            KullaniciIslemKaynakIdAta(id);
            KullaniciIslemAciklamaAta($"Depo Transfer Fişleri: {string.Join(", ", fisNolari)}");
            return fisNolari;
        }

        /// <summary>
        /// Sevkiyat planı fişi Id'ye göre depo transfer fişlerini silme işlemi
        /// </summary>
        /// <param name="id"> Sevkiyat planı fişi Id</param>
        [HttpPut("{id}/DepoTransferFisleriniGeriAl")]
        [KullaniciIslem(KullaniciIslemTuru.SevkiyatPlaniFisiDepoTransferFisiGeriAl)]
        public async Task<ActionResult> DepoTransferFisleriniGeriAl(int id)
        {
            // The service returns the removed transfer slips, and their numbers go into the
            // operation description.
            var silinenDepoTransfers = await _selnotia.ServiceContext.SevkiyatPlaniFisiService.DepoTransferFisleriniGeriAlAtmAsync(id);
            KullaniciIslemKaynakIdAta(id);
            KullaniciIslemAciklamaAta($"Silinen Depo Transfer Fişleri: {string.Join(", ", silinenDepoTransfers.Select(x => x.FisNo))}");
            return Ok();
        }
        #endregion

        #region CRUD İşlemleri
        /// <summary>
        /// Sevkiyat planı fişi kaydetme (CREATE) işlemi
        /// </summary>
        /// <param name="fis"> Sevkiyat planı fişi</param>
        /// <returns></returns>

        [HttpPost]
        [KullaniciIslem(KullaniciIslemTuru.SevkiyatPlaniFisiEkle)]
        public async Task<ActionResult> Kaydet(SevkiyatPlaniFisi fis)
        {
            // Debug logging serializes the whole incoming slip, including every nested subgroup,
            // line and component.
            _logger.LogDebug("Request Kaydet: " + JsonSerializer.Serialize(fis));

            // Plan codes must be unique across stored slips, so a second save with the same code
            // is rejected.
            var hataliFis = _selnotia.SevkiyatPlaniFisiDb.SevkiyatKoduIleBul(fis.SevkiyatPlaniKodu);
            if (hataliFis != null)
            {
                return BadRequest($"{fis.SevkiyatPlaniKodu} fiş numarası ile bir fiş zaten mevcut");
            }

            // The slip needs at least one subgroup with at least one line. A list of subgroups
            // that are all empty is refused just like a null one.
            if (fis.AltGruplar == null || !fis.AltGruplar.Any(x => x.Satirlar.Any()))
            {
                return BadRequest("Fiş satırı eklenmesi gerekmektedir");
            }

            // Validation errors are returned as a list in a 400 response, and nothing is queued.
            var validator = new SevkiyatPlaniFisiValidator(_selnotia, fis, KullaniciId);
            var hatalar = validator.KayitIslemiHatalariniAl();
            if (hatalar.Count > 0)
            {
                return BadRequest(hatalar);
            }

            // KayitBilgisiGuncelle runs for every level of the graph, from header to subgroups to
            // lines to components, each with its own Id, before the insert is queued.
            KayitBilgisiGuncelle(fis.Id, fis);
            fis.AltGruplar.ForEach(altGrup =>
            {
                KayitBilgisiGuncelle(altGrup.Id, altGrup);
                altGrup.Satirlar.ForEach(satir =>
                {
                    KayitBilgisiGuncelle(satir.Id, satir);
                    satir.Bilesenler.ForEach(bilesen => { KayitBilgisiGuncelle(bilesen.Id, bilesen); });
                });
            });

            _selnotia.SevkiyatPlaniFisiDb.Ekle(fis);
            await _selnotia.SaveChangesAsync();

            // This runs after SaveChangesAsync, so the operation gets the slip's Id as it stands
            // after the save.
            KullaniciIslemKaynakIdAta(fis.Id);
            KullaniciIslemAciklamaAta($"Plan: {fis.SevkiyatPlaniKodu}");

            return Ok();
        }
        /// <summary>
        /// Sevkiyat planı fişi güncelleme (UPDATE) işlemi
        /// </summary>
        /// <param name="id">Sevkiyat planı fişi Id</param>
        /// <param name="fis">Sevkiyat planı fişi</param>
        /// <returns></returns>
        [HttpPut("{id}")]
        [KullaniciIslem(KullaniciIslemTuru.SevkiyatPlaniFisiDegistir)]
        public async Task<ActionResult> Guncelle(int id, SevkiyatPlaniFisi fis)
        {
            _logger.LogDebug($"Request Guncelle ({id}): " + JsonSerializer.Serialize(fis));

            // The route Id and the body Id must match. This prevents the body from updating a slip
            // other than the one named in the URL.
            if (id != fis.Id)
            {
                return BadRequest("Id ile fis.id aynı değil");
            }

            // Validation runs on the request body before the stored slip is loaded.
            var validator = new SevkiyatPlaniFisiValidator(_selnotia, fis, KullaniciId);
            var hatalar = validator.KayitIslemiHatalariniAl();
            if (hatalar.Count > 0)
            {
                return BadRequest(hatalar);
            }

            var mevcutFis = _selnotia.SevkiyatPlaniFisiDb.IdIleBul(id);

            // The scope comparison uses the stored slip's database, firm and period, not the
            // values sent in the body.
            if (mevcutFis != null && (mevcutFis.ERPVeritabani != ERPVeritabani || mevcutFis.FirmaNo != FirmaNo || mevcutFis.DonemNo != DonemNo))
            {
                return BadRequest("Firma/Dönem hatalı");
            }

            // The same per-level KayitBilgisiGuncelle pass as in Kaydet runs over the incoming
            // graph before it is handed to EkleGuncelleSil.
            KayitBilgisiGuncelle(fis.Id, fis);
            fis.AltGruplar.ForEach(altGrup =>
            {
                KayitBilgisiGuncelle(altGrup.Id, altGrup);
                altGrup.Satirlar.ForEach(satir =>
                {
                    KayitBilgisiGuncelle(satir.Id, satir);
                    satir.Bilesenler.ForEach(bilesen => { KayitBilgisiGuncelle(bilesen.Id, bilesen); });
                });
            });

            // The whole incoming graph is passed in one call and committed by the save that
            // follows.
            _selnotia.SevkiyatPlaniFisiDb.EkleGuncelleSil(fis);
            await _selnotia.SaveChangesAsync();
            KullaniciIslemAciklamaAta($"Plan: {fis.SevkiyatPlaniKodu}");
            return Ok();
        }
        /// <summary>
        /// Sevkiyat planı fişi id'ye göre silme işlemi
        /// </summary>
        /// <param name="id">Sevkiyat plan fişi Id</param>
        [HttpDelete("{id}")]
        [KullaniciIslem(KullaniciIslemTuru.SevkiyatPlaniFisiSil)]
        public async Task<ActionResult> Sil(int id)
        {
            // Deletion is handled entirely by the service; the returned slip provides the plan
            // code for the description.
            var silinenFis = await _selnotia.ServiceContext.SevkiyatPlaniFisiService.SilAtmAsync(id, KullaniciId);
            KullaniciIslemAciklamaAta($"Plan: {silinenFis.SevkiyatPlaniKodu}");
            return Ok();
        }
        #endregion

        #region Görüntüle
        /// <summary>
        /// Sevkiyat planı fişindeki satırı silmek için kullanılır
        /// </summary>
        /// <param name="istek">Fiş bilgisi ve silinecek satır indexi</param>
        [HttpPatch("Goruntule/Sil/Satir")]
        public SevkiyatPlaniFisi GoruntuleSatirSil(SevkiyatPlaniFisiGoruntuleSatirIstek istek)
        {
            // Each Goruntule endpoint applies one edit to the slip sent in the request and returns
            // the result. A manager is built around that slip, the edit is applied at the given
            // subgroup and line index, and Get returns the slip. Nothing is saved.
            var apiClient = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);
            var manager = new SevkiyatPlaniFisiManager(_selnotia, apiClient, istek.Fis, KullaniciId);
            manager.SatirSil(istek.AltGrupIndeks, istek.SatirIndeks);
            return manager.Get();
        }

        /// <summary>
        /// Sevkiyat planı fişindeki satır türünü değiştirmeke için kullanılır
        /// </summary>
        /// <param name="istek">Fiş bilgisi, satır indexi ve tür bilgisi</param>
        [HttpPatch("Goruntule/Degistir/SatirTuru")]
        public SevkiyatPlaniFisi GoruntuleDegistirSatirTuru(SevkiyatPlaniFisiGoruntuleSatirDegistirIstek<SevkiyatPlaniFisSatiriTuru> istek)
        {
            // Same pattern with a new line type as the value; the change is not persisted.
            var apiClient = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);
            var manager = new SevkiyatPlaniFisiManager(_selnotia, apiClient, istek.Fis, KullaniciId);
            manager.SatirTuruDegistir(istek.AltGrupIndeks, istek.SatirIndeks, istek.Deger);
            return manager.Get();
        }

        /// <summary>
        /// Sevkiyat planı fişindeki satır birim değiştirmek için kullanılır
        /// </summary>
        /// <param name="istek">Fiş bilgisi, satır indexi ve değer bilgisi</param>
        [HttpPatch("Goruntule/Degistir/Birim")]
        public SevkiyatPlaniFisi GoruntuleDegistirBirim(SevkiyatPlaniFisiGoruntuleSatirDegistirIstek<int> istek)
        {
            // Same pattern with an integer unit value passed to BirimDegistir.
            var apiClient = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);
            var manager = new SevkiyatPlaniFisiManager(_selnotia, apiClient, istek.Fis, KullaniciId);
            manager.BirimDegistir(istek.AltGrupIndeks, istek.SatirIndeks, istek.Deger);
            return manager.Get();
        }

        /// <summary>
        /// Sevkiyat planı fişindeki satır planlama miktarı değiştirmek için kullanılır
        /// </summary>
        /// <param name="istek">Fiş bilgisi, satır indexi ve miktar bilgisi</param>
        [HttpPatch("Goruntule/Degistir/PlanlamaMiktari")]
        public SevkiyatPlaniFisi GoruntuleDegistirPlanlamaMiktari(SevkiyatPlaniFisiGoruntuleSatirDegistirIstek<double> istek)
        {
            // Same pattern with a double quantity passed to PlanlamaMiktariDegistir.
            var apiClient = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);
            var manager = new SevkiyatPlaniFisiManager(_selnotia, apiClient, istek.Fis, KullaniciId);
            manager.PlanlamaMiktariDegistir(istek.AltGrupIndeks, istek.SatirIndeks, istek.Deger);
            return manager.Get();
        }

        /// <summary>
        /// Sevkiyat planı fişindeki satır birim fiyat değiştirmek için kullanılır
        /// </summary>
        /// <param name="istek">Fiş bilgisi, satır indexi ve değer bilgisi</param>
        [HttpPatch("Goruntule/Degistir/BirimFiyat")]
        public SevkiyatPlaniFisi GoruntuleDegistirBirimFiyat(SevkiyatPlaniFisiGoruntuleSatirDegistirIstek<double> istek)
        {
            // Same pattern with a double price passed to BirimFiyatDegistir.
            var apiClient = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);
            var manager = new SevkiyatPlaniFisiManager(_selnotia, apiClient, istek.Fis, KullaniciId);
            manager.BirimFiyatDegistir(istek.AltGrupIndeks, istek.SatirIndeks, istek.Deger);
            return manager.Get();
        }

        /// <summary>
        /// Sevkiyat planı fişindeki satır birim fiyat dövizi değiştirmek için kullanılır
        /// </summary>
        /// <param name="istek">Fiş bilgisi, satır indexi ve değer bilgisi</param>
        [HttpPatch("Goruntule/Degistir/BirimFiyatDoviz")]
        public SevkiyatPlaniFisi GoruntuleDegistirBirimFiyatDoviz(SevkiyatPlaniFisiGoruntuleSatirDegistirIstek<double> istek)
        {
            // Same pattern with a double value passed to BirimFiyatDovizDegistir; the slip is
            // returned unsaved.
            var apiClient = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);
            var manager = new SevkiyatPlaniFisiManager(_selnotia, apiClient, istek.Fis, KullaniciId);
            manager.BirimFiyatDovizDegistir(istek.AltGrupIndeks, istek.SatirIndeks, istek.Deger);
            return manager.Get();
        }
        #endregion
    }
}
