/*
 * Serves the HTTP endpoints for sales return slips: listing, fetching, creating, updating and
 * deleting them in the local store, building drafts from scratch or from ERP sales dispatches, and
 * handing stored slips to service calls that post them to the ERP or undo that posting. Actions
 * that load a stored slip by id first check that it belongs to the ERP database, firm and period
 * of the current request, which come from the base controller. The Goruntule endpoints take the
 * whole slip from the client, let a fresh SatisIadeFisiManager apply one change, and return the
 * recalculated slip without saving it. Kaydet and Guncelle run the manager's tracking fill-in
 * before the validator, and persist through SaveChangesAsync only when validation returns no
 * errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using KullaniciIslemAttribute = SOLRETOR.SELNOTIA.ApplicationCore.Attributes.KullaniciIslemAttribute;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Converters;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    /// <summary>
    /// Each action builds its own managers and validators per call; the only state held on the
    /// controller is the unit of work and the logger injected through the constructor.
    /// </summary>
    public class SatisIadeFisleriController : SELNOTIAControllerBase
    {
        /// <summary>
        /// Single entry point for both the local slip tables and the per-database ERP contexts;
        /// every action reads and writes through it.
        /// </summary>
        private readonly SELNOTIAUnitOfWork _selnotia;
        private readonly ILogger<SatisIadeFisleriController> _logger;

        public SatisIadeFisleriController(SELNOTIAUnitOfWork selnotia, ILogger<SatisIadeFisleriController> logger)
        {
            _selnotia = selnotia;
            _logger = logger;
        }

        [KullaniciIslem(KullaniciIslemTuru.SatisIadeFisiGoruntule)]
        [HttpGet]
        public List<SatisIadeFisi> Get([FromQuery] SatisIadeFisiFiltre filtre)
        {
            KullaniciParametreleri parametreler = _selnotia.KullaniciParametreleriniAl(KullaniciId);
            List<short> yetkiliAmbarlar = parametreler.AmbarlarGirisGoruntule.Select(x => x).ToList();
            // An explicit warehouse list is intersected with the allowed ones, so asking for [1,
            // 5] with permission for [1, 2] queries only [1]; an empty list in the request means
            // all allowed warehouses.
            if (filtre.AmbarNolar.Any())
            {
                filtre.AmbarNolar = filtre.AmbarNolar.Where(x => yetkiliAmbarlar.Contains(x)).ToList();
            }
            else
            {
                filtre.AmbarNolar = yetkiliAmbarlar;
            }

            // Only when the client chose no sort field, the caller is a terminal and the user
            // prefers newest-first does the query sort by Id descending; an explicit Sirala is
            // always kept.
            if (filtre.Sirala.HasValue == false && IsTerminal && parametreler.TerminalFisListelemeTuru == TerminalFisListelemeTuru.YenidenEskiye)
            {
                filtre.Sirala = SatisIadeFisiSiralamaAlani.Id;
                filtre.SiralamaTuru = SiralamaTuru.Azalan;
            }

            return _selnotia.SatisIadeFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, filtre);
        }

        [KullaniciIslem(KullaniciIslemTuru.SatisIadeFisiGoruntule)]
        [HttpGet("{id}")]
        public ActionResult<SatisIadeFisi> IdIleBul(int id)
        {
            var fis = _selnotia.SatisIadeFisiDb.IdIleBul(id);
            if (fis == null)
            {
                return BadRequest("Fiş bulunamadı");
            }

            if (fis.ERPVeritabani != ERPVeritabani || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
            {
                return BadRequest("Firma/Dönem hatalı");
            }

            KullaniciIslemAciklamaAta("Fiş No: " + fis.FisNo + ", Cari: " + fis.CariUnvan);

            return Ok(fis);
        }

        [HttpPost("Olustur/Yeni")]
        public SatisIadeFisi YeniIadeFisiOlustur()
        {
            var kullaniciParametreleri = _selnotia.KullaniciParametreDb.ModelOlarakAl(KullaniciId);
            List<L_CAPIDIV> subeler = _selnotia.GetERPContext(ERPVeritabani).CAPIDIV.FirmaNoIleBul(FirmaNo);
            List<L_CAPIWHOUSE> ambarlar = _selnotia.GetERPContext(ERPVeritabani).CAPIWHOUSE.FirmaNoIleBul(FirmaNo);
            // The user's default entry warehouse must exist in the firm's warehouse list,
            // otherwise the draft cannot be built and an InvalidOperationException is thrown.
            L_CAPIWHOUSE ambar = ambarlar.FirstOrDefault(x => x.NR == kullaniciParametreleri.VarsayilanGirisAmbari);
            if (ambar == null)
            {
                throw new InvalidOperationException("Kullanıcı ambar parametresini kontrol ediniz");
            }

            var parametreler = _selnotia.SistemParametreleriniAl(ERPVeritabani, FirmaNo, DonemNo);
            List<L_SHPAGENT> tasiyicilar = _selnotia.GetERPContext(ERPVeritabani).SHPAGENT.Bul();
            L_SHPAGENT varsayilanTasiyici =
                tasiyicilar.FirstOrDefault(x => x.LOGICALREF == parametreler.IrsaliyeTasiyiciVarsayilan.GetValueOrDefault());
            // First throws when no division of the firm has the warehouse's DIVISNR, so the chosen
            // warehouse must point at an existing division.
            var sube = subeler.First(x => x.NR == ambar.DIVISNR);
            var fis = new SatisIadeFisi();
            fis.ERPVeritabani = ERPVeritabani;
            fis.FirmaNo = FirmaNo;
            fis.DonemNo = DonemNo;
            fis.FisTarihi = DateTime.Now;
            fis.Durum = SatisIadeFisiDurumu.Beklemede;
            // The number is "SI" followed by twelve digits, two each for year, month, day, hour,
            // minute and second, so two drafts made within the same second get the same number and
            // the later one is refused by Kaydet's duplicate check.
            fis.FisNo = "SI" + DateTime.Now.ToString("yyMMddHHmmss");
            fis.DovizTuruSatirlar = parametreler.ParaBirimi;
            fis.SELNOTIAStokYeriKontrolTuru = parametreler.VarsayilanSELNOTIAStokYeriKontrolTuru;
            // Derives the header currency fields from the system's line currency; RaporlamaDovizi
            // sets only DovizTuruGenel and leaves DovizTuru at its default, and any value not
            // listed throws NotImplementedException.
            switch (fis.DovizTuruSatirlar)
            {
                case DovizTuruSatirlar.YerelParaBirimi:
                    fis.DovizTuruGenel = DovizTuruGenel.YerelParaBirimi;
                    fis.DovizTuru = DovizTuru.YerelParaBirimi;
                    break;
                case DovizTuruSatirlar.RaporlamaDovizi:
                    fis.DovizTuruGenel = DovizTuruGenel.RaporlamaDovizi;
                    break;
                case DovizTuruSatirlar.IslemDovizi:
                    fis.DovizTuruGenel = DovizTuruGenel.YerelParaBirimi;
                    fis.DovizTuru = DovizTuru.USD;
                    break;
                case DovizTuruSatirlar.EURO:
                    fis.DovizTuruGenel = DovizTuruGenel.IslemDovizi;
                    fis.DovizTuru = DovizTuru.EUR;
                    break;
                default:
                    throw new NotImplementedException($"{fis.DovizTuruSatirlar} satır döviz türü tanımlı değil");
            }

            fis.IsyeriNo = sube.NR;
            fis.IsyeriAdi = sube.NAME;
            fis.AmbarNo = ambar.NR;
            fis.AmbarAdi = ambar.NAME;
            // Without a default carrier the id stays null and the code becomes an empty string.
            fis.TasiyiciId = varsayilanTasiyici?.LOGICALREF;
            fis.TasiyiciKodu = varsayilanTasiyici?.CODE ?? string.Empty;
            // Operation and slip type come from the user's own parameters, while currency and
            // carrier came from the system parameters.
            fis.Islem = kullaniciParametreleri.SatisIadeFisiVarsayilanIslemTuru;
            fis.FisTuru = kullaniciParametreleri.SatisIadeFisTuru;
            return fis;
        }

        [KullaniciIslem(KullaniciIslemTuru.SatisIadeFisiEkle)]
        [HttpPost]
        public async Task<ActionResult> Kaydet(SatisIadeFisi fis)
        {
            _logger.LogDebug("Request Kaydet: " + System.Text.Json.JsonSerializer.Serialize(fis));
            var db = _selnotia.SatisIadeFisiDb;
            // A slip number must be unused both in the local table and among the current ERP
            // period's stock slips; either match is refused before the body is inspected further.
            SatisIadeFisi kayitliFis = db.FisNoIleBul(fis.FisNo);
            if (kayitliFis != null)
            {
                return BadRequest(fis.FisNo + " fiş numarası ile bir fiş zaten mevcut");
            }

            var erpDb = _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo).GetPeriodContext(DonemNo);
            LG_FFF_PP_STFICHE stokFisi = erpDb.STFICHE.FisNumarasiIleBul(fis.FisNo);
            if (stokFisi != null)
            {
                return BadRequest(fis.FisNo + " fiş numarası ile bir fiş ERP programında zaten mevcut");
            }

            // A null or empty row list and a missing customer code or title are rejected before
            // any field is overwritten or the manager runs.
            if (fis.Satirlar == null || fis.Satirlar.Any() == false)
            {
                return BadRequest("Fiş satırı eklenmesi gerekmektedir.");
            }

            if (string.IsNullOrEmpty(fis.CariKod) || string.IsNullOrEmpty(fis.CariUnvan))
            {
                return BadRequest("Cari seçiniz.");
            }

            // Scope, status and ERP link fields are overwritten from the request context, so
            // values the client sent for them are ignored and a new slip starts pending and not
            // posted to the ERP.
            fis.ERPVeritabani = ERPVeritabani;
            fis.FirmaNo = FirmaNo;
            fis.DonemNo = DonemNo;
            fis.Durum = SatisIadeFisiDurumu.Beklemede;
            fis.IrsaliyeERPId = null;
            fis.ERPFisiIslendi = false;
            // The manager fills the material tracking movement data before the validator is built,
            // so validation sees the slip with that data already filled.
            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, fis, IsTerminal, KullaniciId);
            manager.MalzemeIzlemeHareketiBilgileriniDoldur();
            var validator = new SatisIadeFisiValidator(_selnotia, fis, KullaniciId);
            List<string> hatalar = validator.KayitIslemiHatalariniAl();
            if (hatalar.Count > 0)
            {
                return BadRequest(hatalar);
            }

            // Record info is updated for the header and each row before the slip is added, all
            // within the unit of work that SaveChangesAsync then saves.
            KayitBilgisiGuncelle(fis.Id, fis);
            fis.Satirlar.ForEach(x => { KayitBilgisiGuncelle(x.Id, x); });
            db.Ekle(fis);
            await _selnotia.SaveChangesAsync();
            // Runs after SaveChangesAsync, so the audit source id is fis.Id as it stands once the
            // save has completed.
            KullaniciIslemKaynakIdAta(fis.Id);
            KullaniciIslemAciklamaAta("Fiş No: " + fis.FisNo + ", Cari: " + fis.CariUnvan);
            return Ok();
        }

        [KullaniciIslem(KullaniciIslemTuru.SatisIadeFisiDegistir)]
        [HttpPut("{id}")]
        public async Task<ActionResult> Guncelle(int id, SatisIadeFisi fis)
        {
            _logger.LogDebug($"Request Guncelle ({id}): " + System.Text.Json.JsonSerializer.Serialize(fis));
            if (id != fis.Id)
            {
                return BadRequest("Id ile fis.id aynı değil");
            }

            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, fis, IsTerminal, KullaniciId);
            manager.MalzemeIzlemeHareketiBilgileriniDoldur();
            var validator = new SatisIadeFisiValidator(_selnotia, fis, KullaniciId);
            List<string> hatalar = validator.KayitIslemiHatalariniAl();
            if (hatalar.Count > 0)
            {
                return BadRequest(hatalar);
            }

            var kayitliFis = _selnotia.SatisIadeFisiDb.IdIleBul(id);
            if (kayitliFis == null)
            {
                throw new InvalidOperationException($"Satış iade fişi bulunamadı. Id: {id}");
            }

            // The scope check uses the stored slip, since the body's own scope fields are replaced
            // below.
            if (kayitliFis.ERPVeritabani != ERPVeritabani || kayitliFis.FirmaNo != FirmaNo || kayitliFis.DonemNo != DonemNo)
            {
                return BadRequest("Firma/Dönem hatalı");
            }

            // A slip already posted to the ERP cannot be changed through this endpoint.
            if (kayitliFis.ERPFisiIslendi)
            {
                return BadRequest("Fiş işlendiği için değiştirme yapılamaz");
            }

            // Scope and ERP link fields are taken from the stored copy, so editing the body cannot
            // move the slip to another firm or period or change its ERP link.
            fis.ERPVeritabani = kayitliFis.ERPVeritabani;
            fis.FirmaNo = kayitliFis.FirmaNo;
            fis.DonemNo = kayitliFis.DonemNo;
            fis.IrsaliyeERPId = kayitliFis.IrsaliyeERPId;
            fis.ERPFisiIslendi = kayitliFis.ERPFisiIslendi;
            KayitBilgisiGuncelle(fis.Id, fis);
            fis.Satirlar.ForEach(x => { KayitBilgisiGuncelle(x.Id, x); });
            _selnotia.SatisIadeFisiDb.EkleGuncelleSil(fis);
            await _selnotia.SaveChangesAsync();
            KullaniciIslemAciklamaAta("Fiş No: " + fis.FisNo + ", Cari: " + fis.CariUnvan);
            return Ok();
        }

        [KullaniciIslem(KullaniciIslemTuru.SatisIadeFisiSil)]
        [HttpDelete("{id}")]
        public async Task<ActionResult> Sil(int id)
        {
            SatisIadeFisi fis = _selnotia.SatisIadeFisiDb.IdIleBul(id);
            if (fis == null)
            {
                return BadRequest("Fiş bulunamadı");
            }

            if (fis.ERPVeritabani != ERPVeritabani || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
            {
                return BadRequest("Firma/Dönem hatalı");
            }

            var validator = new SatisIadeFisiValidator(_selnotia, fis, KullaniciId);
            List<string> hatalar = validator.FisSilmeIslemiHatalariniAl();
            if (hatalar.Count > 0)
            {
                return BadRequest(hatalar);
            }

            _selnotia.SatisIadeFisiDb.Sil(fis);
            await _selnotia.SaveChangesAsync();
            KullaniciIslemAciklamaAta("Fiş No: " + fis.FisNo + ", Cari: " + fis.CariUnvan);
            return Ok();
        }

        [HttpPost("Olustur/ERP/SatisIrsaliyesi")]
        public ActionResult<SatisIadeFisi> SatisIrsaliyesindenIadeFisiOlustur(
            SatisIrsaliyesindenSatisIadeFisiOlusturIstek istek)
        {
            // A null or empty id list returns 400 before any ERP context is opened.
            if (istek.Idler == null || istek.Idler.Count == 0)
            {
                return BadRequest("Idler değeri gereklidir");
            }

            LogoContext erp = _selnotia.GetERPContext(ERPVeritabani);
            FirmContext firmaErp = erp.GetFirmContext(FirmaNo);
            PeriodContext donemErp = firmaErp.GetPeriodContext(DonemNo);
            // Duplicate ids are dropped first, so [12, 12, 15] loads two dispatches.
            var idler = istek.Idler.Distinct().ToList();
            var irsaliyeler = new List<LG_FFF_PP_STFICHE>();
            // Stops at the first id that is missing or not a sales or retail sales dispatch and
            // returns 400 naming it, before lines are loaded for any dispatch.
            foreach (var irsId in idler)
            {
                var irsaliye = donemErp.STFICHE.IdIleBul(irsId);
                if (irsaliye == null)
                {
                    return BadRequest($"İrsaliye veya faturaya bağlı irsaliye bulunamadı. Id: {irsId}");
                }

                if (irsaliye.TRCODE != STFICHE_TRCODE.SatisIrsaliyesi && irsaliye.TRCODE != STFICHE_TRCODE.PerakendeSatisIrsaliyesi)
                {
                    return BadRequest("Sadece satış irsaliyeleri kabul edilir. İrsaliye No: " + irsaliye.FICHENO);
                }

                // An INVOICEREF of 0 or less means no linked invoice, so the invoice is fetched
                // and attached only when the value is positive.
                if (irsaliye.INVOICEREF > 0)
                {
                    irsaliye.INVOICE = donemErp.INVOICE.IdIleBul(irsaliye.INVOICEREF);
                }

                irsaliyeler.Add(irsaliye);
            }

            if (idler.Count != irsaliyeler.Count)
            {
                return BadRequest("Idler ile bulunan irsaliye sayısı eşit değil");
            }

            // Lines are loaded only after every header has passed its checks.
            foreach (var irsaliye in irsaliyeler)
            {
                irsaliye.STLINES = donemErp.STLINE.StokFisiReferansiIleBul(irsaliye.LOGICALREF);
            }

            // The loaded dispatches, the requested row ids and the operation go to the converter,
            // and the manager runs Hesapla on its result before the slip is returned.
            var converter = new StokFisiSatisIadeFisi(_selnotia, ERPVeritabani, FirmaNo, DonemNo);
            SatisIadeFisi fis = converter.Olustur(irsaliyeler, istek.SatirIdleri, istek.Islem);
            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, fis, IsTerminal, KullaniciId);
            manager.Hesapla();
            return manager.Get();
        }

        [KullaniciIslem(KullaniciIslemTuru.SatisIadeFisiErpFisiIsle)]
        [HttpPut("ERPFisleriniIsle")]
        public async Task<TopluIslemSonuc> ERPFisleriniIsle(int[] idler)
        {
            KullaniciIslemAciklamaAta("Fişler: [" + String.Join(", ", idler) + "]");
            var sonuc = await _selnotia.ServiceContext.SatisIadeFisiService.ERPFisleriniIsleAsync(idler, KullaniciId);
            return sonuc;
        }

        [HttpPut("{id}/ERP/Object/Kaydet")]
        public async Task<ActionResult> ObjectIleKaydet(int id)
        {
            var sistemParametreleri = _selnotia.SistemParametreleriniAl(ERPVeritabani, FirmaNo, DonemNo);
            if (sistemParametreleri.ObjectServiceKullan == false)
            {
                return BadRequest("Object servisi kullanılmıyor");
            }

            SatisIadeFisi fis = _selnotia.SatisIadeFisiDb.IdIleBul(id);
            if (fis == null)
            {
                return NotFound("Satış iade fişi bulunamadı");
            }

            if (fis.ERPVeritabani != ERPVeritabani || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
            {
                return NotFound("Satış iade fişi bilgileri uygun değil");
            }

            if (fis.ERPFisiIslendi == false)
            {
                return BadRequest("Satış iade fişinin erp fişi bulunmuyor");
            }

            if (fis.IrsaliyeERPId.HasValue == false || fis.IrsaliyeERPId.Value == 0)
            {
                return BadRequest("Satış iade fişinin erp fişi bulunmuyor");
            }

            // The service's return value is wrapped in a 200 response as it is, so the body has to
            // be read to learn the result of the update.
            var hata = await _selnotia.ServiceContext.LObjectService.SatinAlmaIrsaliyesiGuncelleAsync(FirmaNo, DonemNo, fis.IrsaliyeERPId.Value, sistemParametreleri);
            return Ok(hata);
        }

        [KullaniciIslem(KullaniciIslemTuru.SatisIadeFisiErpFisiGeriAl)]
        [HttpPut("{id}/ERPFisleriniGeriAl")]
        public ActionResult<ApiResponse> ERPFisleriniGeriAl(int id, [FromQuery] bool geriAlmayaZorla = false)
        {
            KullaniciIslemAciklamaAta($"Fiş Id: {id}, Zorla: {geriAlmayaZorla}");
            try
            {
                _selnotia.ServiceContext.SatisIadeFisiService.ERPFisiniGeriAl(id, geriAlmayaZorla);
                return ApiResponse.Ok();
            }
            catch (ERPFicheNotFoundException ex)
            {
                return ApiResponse.Error(1000, $"ERP fişi bulunamadı. Fiş ID: {ex.FicheId}, Detay: {ex.Message}");
            }
        }

        [HttpPatch("Goruntule/Degistir/DovizTuruGenel")]
        public SatisIadeFisi GoruntuleDovizTuruGenelDegistir(
            SatisIadeFisiGoruntuleDegistirIstek<DovizTuruGenel> istek)
        {
            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.DovizTuruGenelDegistir(istek.Deger);
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/DovizTuruSatirlar")]
        public SatisIadeFisi GoruntuleDovizTuruSatirlarDegistir(
            SatisIadeFisiGoruntuleDegistirIstek<DovizTuruSatirlar> istek)
        {
            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.DovizTuruSatirlarDegistir(istek.Deger);
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/DovizTuru")]
        public SatisIadeFisi GoruntuleDovizTuruDegistir(
            SatisIadeFisiGoruntuleDegistirIstek<DovizTuru> istek)
        {
            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.DovizTuruDegistir(istek.Deger);
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/DovizKuru")]
        public SatisIadeFisi GoruntuleDovizKuruDegistir(SatisIadeFisiGoruntuleDegistirIstek<double> istek)
        {
            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.DovizKuruDegistir(istek.Deger);
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/GuncelDovizKuru")]
        public SatisIadeFisi GoruntuleGuncelDovizKuruAta(SatisIadeFisiGoruntuleDegistirIstek istek)
        {
            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.GuncelDovizKuruAta();
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/DovizKuruRaporlama")]
        public SatisIadeFisi GoruntuleDovizKuruRaporlamaDegistir(SatisIadeFisiGoruntuleDegistirIstek<double> istek)
        {
            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.DovizKuruRaporlamaDegistir(istek.Deger);
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/GuncelDovizKuruRaporlama")]
        public SatisIadeFisi GoruntuleGuncelDovizKuruRaporlamaAta(SatisIadeFisiGoruntuleDegistirIstek istek)
        {
            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.GuncelDovizKuruRaporlamaAta();
            return manager.Get();
        }

        [HttpPatch("Goruntule/Ekle/Satir/Barkod")]
        public ActionResult<SatisIadeFisiGoruntuleSatirMalzemeEkleCevap> GoruntuleBarkodIleSatirEkleAsync(
            SatisIadeFisiGoruntuleSatirEkleBarkodIstek istek)
        {
            if (string.IsNullOrWhiteSpace(istek.Barkod))
            {
                return BadRequest("Barkod gereklidir");
            }

            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            var cevap = new SatisIadeFisiGoruntuleSatirMalzemeEkleCevap();
            var parametreler = _selnotia.KullaniciParametreleriniAl(KullaniciId);
            // A positive BarkodSablonuId from the request wins, otherwise the user's parameter is
            // used, so 0 falls back to the parameter while 4 uses template 4.
            int? sablonId = istek.BarkodSablonuId > 0
                ? istek.BarkodSablonuId
                : parametreler.SatisIadeFisiBarkodSablonuId;
            SatisIadeFisSatiri eklenenSatir = manager.BarkodIleMalzemeEkle(istek.Barkod, istek.Miktar, sablonId,
                new SatisIadeFisiManagerMalzemeEkleBilgiler() { SatirTuru = istek.SatirTuru });
            manager.FisToplamlariniHesapla();
            cevap.Fis = manager.Get();
            // SatirIndeks is the position of the returned row object in the recalculated row list;
            // IndexOf gives -1 when that object is not in the list.
            cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(eklenenSatir);
            return cevap;
        }

        [HttpPatch("Goruntule/Cikar/Satir/Barkod")]
        public ActionResult<SatisIadeFisiGoruntuleSatirIslemCevap> GoruntuleBarkodIleSatirCikar(
            SatisIadeFisiGoruntuleSatirCikarBarkodIstek istek)
        {
            if (string.IsNullOrWhiteSpace(istek.Barkod))
            {
                return BadRequest("Barkod gereklidir");
            }

            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            var cevap = new SatisIadeFisiGoruntuleSatirIslemCevap();
            var parametreler = _selnotia.KullaniciParametreleriniAl(KullaniciId);
            int? sablonId = istek.BarkodSablonuId > 0
                ? istek.BarkodSablonuId
                : parametreler.SatisIadeFisiBarkodSablonuId;
            SatisIadeFisSatiri cikarilanSatir = manager.BarkodIleMalzemeCikar(istek.Barkod, istek.Miktar, sablonId,
                new SatisIadeFisiManagerMalzemeCikarBilgiler() { SatirTuru = istek.SatirTuru });
            manager.FisToplamlariniHesapla();
            cevap.Fis = manager.Get();
            // If the returned row object is not in the recalculated list, IndexOf gives -1 as the
            // row index.
            cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(cikarilanSatir);
            return cevap;
        }

        [HttpPatch("Goruntule/Ekle/Satir")]
        public ActionResult<SatisIadeFisiGoruntuleSatirIslemCevap> GoruntuleSatirEkle(
            SatisIadeFisiGoruntuleSatirEkleIstek istek)
        {
            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            var cevap = new SatisIadeFisiGoruntuleSatirIslemCevap();
            List<SatisIadeFisSatiri> eklenenler = manager.MalzemeEkle(istek.MalzemeIdleri,
                istek.Miktar, new SatisIadeFisiManagerMalzemeEkleBilgiler() { SatirTuru = istek.SatirTuru });
            manager.FisToplamlariniHesapla();
            cevap.Fis = manager.Get();
            // First needs at least one added row; an empty result makes it throw
            // InvalidOperationException.
            cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(eklenenler.First());
            return cevap;
        }

        [HttpPatch("Goruntule/Cikar/Satir")]
        public ActionResult<SatisIadeFisiGoruntuleSatirIslemCevap> GoruntuleSatirCikar(SatisIadeFisiGoruntuleSatirCikarIstek istek)
        {
            // Removal needs at least one material id; an empty list returns 400 before any manager
            // work.
            if (istek.MalzemeIdleri.Count == 0)
            {
                return BadRequest("Malzeme referansı gereklidir");
            }

            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            var cevap = new SatisIadeFisiGoruntuleSatirIslemCevap();
            List<SatisIadeFisSatiri> cikarilan = manager.MalzemeCikar(istek.MalzemeIdleri,
                istek.Miktar, new SatisIadeFisiManagerMalzemeCikarBilgiler() { SatirTuru = istek.SatirTuru });
            manager.FisToplamlariniHesapla();
            cevap.Fis = manager.Get();
            cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(cikarilan.First());
            return cevap;
        }

        [HttpPatch("Goruntule/Sil/Satir")]
        public ActionResult<SatisIadeFisiGoruntuleSatirIslemCevap> GoruntuleSatirSil(
            SatisIadeFisiGoruntuleSatirIstek istek)
        {
            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            var cevap = new SatisIadeFisiGoruntuleSatirIslemCevap();
            manager.SatirSil(istek.SatirIndeks);
            manager.FisToplamlariniHesapla();
            cevap.Fis = manager.Get();
            return cevap;
        }

        [HttpPatch("Goruntule/Degistir/SatirTuru")]
        public SatisIadeFisi GoruntuleDegistirSatirTuru(
            SatisIadeFisiGoruntuleSatirDegistirIstek<SatisIadeFisSatiriTuru> istek)
        {
            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.SatirTuruDegistir(istek.SatirIndeks, istek.Deger);
            manager.FisToplamlariniHesapla();
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/Birim")]
        public SatisIadeFisi GoruntuleDegistirBirim(SatisIadeFisiGoruntuleSatirDegistirIstek<int> istek)
        {
            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.BirimDegistir(istek.SatirIndeks, istek.Deger);
            manager.FisToplamlariniHesapla();
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/Miktar")]
        public SatisIadeFisi GoruntuleDegistirMiktar(SatisIadeFisiGoruntuleSatirDegistirIstek<double> istek)
        {
            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.MiktarDegistir(istek.SatirIndeks, istek.Deger);
            manager.FisToplamlariniHesapla();
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/BirimFiyat")]
        public SatisIadeFisi GoruntuleDegistirBirimFiyat(SatisIadeFisiGoruntuleSatirDegistirIstek<double> istek)
        {
            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.BirimFiyatDegistir(istek.SatirIndeks, istek.Deger);
            manager.FisToplamlariniHesapla();
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/BirimFiyatDoviz")]
        public SatisIadeFisi GoruntuleDegistirBirimFiyatDoviz(SatisIadeFisiGoruntuleSatirDegistirIstek<double> istek)
        {
            SatisIadeFisiManager manager = new SatisIadeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.BirimFiyatDovizDegistir(istek.SatirIndeks, istek.Deger);
            manager.FisToplamlariniHesapla();
            return manager.Get();
        }
    }
}
