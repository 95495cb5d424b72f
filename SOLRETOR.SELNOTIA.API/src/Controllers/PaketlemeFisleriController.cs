/*
 * Exposes HTTP endpoints for packing slips: a paged list, fetch by id, a blank template for a new
 * slip, save, update and delete, plus PATCH "Goruntule" endpoints that edit a slip posted in the
 * request body. Every read, update or delete of a stored slip first checks that its ERP database,
 * firm and period match the caller's own. Save and update share one fixed sequence: set the
 * context fields, validate through PaketlemeFisiManager, fill material tracking data, stamp record
 * info on the header and lines, stage the change, then call SaveChangesAsync once. The PATCH
 * endpoints wrap the posted slip in a new manager, apply one operation and return manager.Get(),
 * never calling SaveChangesAsync themselves.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Attributes;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Extensions;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;
using System.Text.Json;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    public class PaketlemeFisleriController : SELNOTIAControllerBase
    {
        private readonly SELNOTIAUnitOfWork _selnotia;
        private readonly ILogger<PaketlemeFisleriController> _logger;

        public PaketlemeFisleriController(SELNOTIAUnitOfWork selnotia, ILogger<PaketlemeFisleriController> logger)
        {
            _selnotia = selnotia;
            _logger = logger;
        }

        [HttpGet]
        [KullaniciIslem(KullaniciIslemTuru.PaketlemeFisiGoruntule)]
        public SayfaListe<PaketlemeFisi> Get([FromQuery] int sayfaNo, [FromQuery] int satirLimiti, [FromQuery] PaketlemeFisiFiltre filtre)
        {
            // The user's parameters supply both the warehouses the user may view and the terminal
            // listing preference used below.
            var parametreler = _selnotia.KullaniciParametreleriniAl(KullaniciId);
            var length = parametreler.AmbarlarGirisGoruntule;
            // Requested warehouses are narrowed to the allowed ones, and an empty request means
            // all allowed ones. With allowed {1, 2}, a request of {2, 5} becomes {2} and a request
            // of {} becomes {1, 2}.
            filtre.AmbarNolar = filtre.AmbarNolar.Any() ? filtre.AmbarNolar.Where(length.Contains).ToList() : [.. length];
            // The terminal default order applies only when the client chose no sort field, so an
            // explicit sort always wins. Under that default the list is sorted by Id in ascending
            // order.
            if (!filtre.Sirala.HasValue && IsTerminal && parametreler.TerminalFisListelemeTuru == TerminalFisListelemeTuru.EskidenYeniye)
            {
                filtre.Sirala = PaketlemeFisiSiralamaAlani.Id;
                filtre.SiralamaTuru = SiralamaTuru.Artan;
            }
            return _selnotia.PaketlemeFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, sayfaNo, satirLimiti, filtre);
        }

        [HttpGet("{id}")]
        [KullaniciIslem(KullaniciIslemTuru.PaketlemeFisiGoruntule)]
        public ActionResult<PaketlemeFisi> IdIleBul(int id)
        {
            var fis = _selnotia.PaketlemeFisiDb.IdIleBul(id);
            // A missing slip is reported as 400 Bad Request, not 404.
            if (fis is null)
                return BadRequest("Fiş bulunamadı");
            // Rejects a slip that belongs to another ERP database, firm or period, even when its
            // id exists.
            if (fis.ERPVeritabani != ERPVeritabani || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
                return BadRequest("Firma/Dönem hatalı");
            KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}");
            return Ok(fis);
        }

        [HttpPost("Olustur/Yeni")]
        public PaketlemeFisi YeniPaketlemeFisiOlustur()
        {
            // Nothing is saved here. The method only returns a filled template, and the client
            // posts it back to Kaydet.
            var kullaniciParametreleri = _selnotia.KullaniciParametreDb.ModelOlarakAl(KullaniciId);
            var erpContext = _selnotia.GetERPContext(ERPVeritabani);
            var divisionlar = erpContext.CAPIDIV.FirmaNoIleBul(FirmaNo);
            var ambarlar = erpContext.CAPIWHOUSE.FirmaNoIleBul(FirmaNo);
            // Throws when the user's default entry warehouse is not among the firm's warehouses.
            var ambar = ambarlar.FirstOrDefault(x => x.NR == kullaniciParametreleri.VarsayilanGirisAmbari) ?? throw new InvalidOperationException("Kullanıcı ambar parametresini kontrol ediniz");
            // The workplace is the division that the chosen warehouse points to via DIVISNR. First
            // throws if the firm has no such division.
            var division = divisionlar.First(x => x.NR == ambar.DIVISNR);
            // FisNo is "AMB" followed by twelve digits: two-digit year, month, day, hour, minute
            // and second. Two templates made within the same second therefore share a number, and
            // Kaydet rejects the second one as a duplicate.
            return new PaketlemeFisi
            {
                ERPVeritabani = ERPVeritabani,
                FirmaNo = FirmaNo,
                DonemNo = DonemNo,
                FisTarihi = DateTime.Now,
                FisNo = "AMB" + DateTime.Now.ToString("yyMMddHHmmss"),
                IsyeriNo = division.NR,
                IsyeriAdi = division.NAME,
                AmbarNo = ambar.NR,
                AmbarAdi = ambar.NAME
            };
        }

        [HttpPost]
        [KullaniciIslem(KullaniciIslemTuru.PaketlemeFisiEkle)]
        public async Task<ActionResult> Kaydet(PaketlemeFisi fis)
        {
            // Logs the whole serialized request body at debug level.
            _logger.LogDebug($"Request Kaydet: {JsonSerializer.Serialize(fis)}");

            // The duplicate check takes only the slip number, so it runs before any context field
            // is set on the slip.
            var mevcut = _selnotia.PaketlemeFisiDb.FisNoIleBul(fis.FisNo);
            if (mevcut is not null)
                return BadRequest($"{fis.FisNo} fiş numarası ile bir fiş zaten mevcut");

            // Client-sent database, firm and period values are replaced with the caller's context,
            // so a slip is always saved under the caller's firm and period.
            fis.ERPVeritabani = ERPVeritabani;
            fis.FirmaNo = FirmaNo;
            fis.DonemNo = DonemNo;

            var manager = new PaketlemeFisiManager(_selnotia, fis, IsTerminal, KullaniciId);
            // Validation runs before anything is staged. All errors are joined with newlines into
            // a single 400 body.
            var hatalar = manager.KayitHatalariniAl();
            if (hatalar.Count > 0)
                return BadRequest(string.Join(Environment.NewLine, hatalar));

            // Tracking data is filled only after validation has passed, so rejected slips are
            // never modified by it.
            manager.MalzemeIzlemeHareketiBilgileriniDoldur();

            // The header and each line are stamped separately, each with its own Id, before the
            // slip is added to the context.
            KayitBilgisiGuncelle(fis.Id, fis);
            fis.Satirlar.ForEach(x => KayitBilgisiGuncelle(x.Id, x));

            _selnotia.PaketlemeFisiDb.Ekle(fis);
            await _selnotia.SaveChangesAsync();

            // Reads fis.Id only after the save has completed.
            KullaniciIslemKaynakIdAta(fis.Id);
            KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}");
            return Ok();
        }

        [HttpPut("{id}")]
        [KullaniciIslem(KullaniciIslemTuru.PaketlemeFisiDegistir)]
        public async Task<ActionResult> Guncelle(int id, PaketlemeFisi fis)
        {
            _logger.LogDebug($"Request Guncelle ({id}): {JsonSerializer.Serialize(fis)}");

            // The id in the route must equal the id in the body. Otherwise the slip being checked
            // and the slip being written could differ.
            if (id != fis.Id)
                return BadRequest("Id ile fis.id aynı değil");

            var eskiFis = _selnotia.PaketlemeFisiDb.IdIleBul(id);
            if (eskiFis is null)
                return BadRequest("Fiş bulunamadı");
            if (eskiFis.ERPVeritabani != ERPVeritabani || eskiFis.FirmaNo != FirmaNo || eskiFis.DonemNo != DonemNo)
                return BadRequest("Firma/Dönem hatalı");

            // Context fields come from the stored slip. After the check above, these equal the
            // caller's own values.
            fis.ERPVeritabani = eskiFis.ERPVeritabani;
            fis.FirmaNo = eskiFis.FirmaNo;
            fis.DonemNo = eskiFis.DonemNo;

            var manager = new PaketlemeFisiManager(_selnotia, fis, IsTerminal, KullaniciId);
            var hatalar = manager.KayitHatalariniAl();
            if (hatalar.Count > 0)
                return BadRequest(string.Join(Environment.NewLine, hatalar));

            manager.MalzemeIzlemeHareketiBilgileriniDoldur();

            KayitBilgisiGuncelle(fis.Id, fis);
            fis.Satirlar.ForEach(x => KayitBilgisiGuncelle(x.Id, x));

            _selnotia.PaketlemeFisiDb.EkleGuncelleSil(fis);
            await _selnotia.SaveChangesAsync();

            KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}");
            return Ok();
        }

        [HttpDelete("{id}")]
        [KullaniciIslem(KullaniciIslemTuru.PaketlemeFisiSil)]
        public async Task<ActionResult> Sil(int id)
        {
            var fis = _selnotia.PaketlemeFisiDb.IdIleBul(id);
            if (fis is null)
                return BadRequest("Fiş bulunamadı");
            if (fis.ERPVeritabani != ERPVeritabani || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
                return BadRequest("Firma/Dönem hatalı");

            // The firm and period check above runs before the delete is staged and saved.
            _selnotia.PaketlemeFisiDb.Sil(fis);
            await _selnotia.SaveChangesAsync();

            KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}");
            return Ok();
        }

        [HttpPatch("Goruntule/Ekle/Barkod")]
        public ActionResult<PaketlemeFisiGoruntuleBarkodEkleCevap> GoruntuleBarkodIleEkle(PaketlemeFisiGoruntuleBarkodEkleIstek istek)
        {
            var manager = new PaketlemeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            // A positive template id from the request is used as is. Zero or a negative value
            // falls back to the user's PaketlemeFisiBarkodSablonuId.
            var barkodSablonuId = istek.BarkodSablonuId > 0 ? istek.BarkodSablonuId : _selnotia.KullaniciParametreleriniAl(KullaniciId).PaketlemeFisiBarkodSablonuId;
            var malzemeBilgiler = new PaketlemeFisiManagerMalzemeBilgiler
            {
                YeniSatirOlustur = istek.YeniSatirOlustur,
                KoliId = istek.KoliId,
                PaletId = istek.PaletId,
                SELNOTIAStokYeriId = istek.SELNOTIAStokYeriId
            };
            var islem = manager.BarkodIleEkle(istek.Barkod, istek.Miktar, barkodSablonuId, malzemeBilgiler);
            // When the barcode produced no line, only Koli, Palet and SELNOTIAStokYeri are
            // returned, and Fis stays unset in the response.
            if (islem.Satir is null)
                return new PaketlemeFisiGoruntuleBarkodEkleCevap
                {
                    Koli = islem.Koli,
                    Palet = islem.Palet,
                    SELNOTIAStokYeri = islem.SELNOTIAStokYeri
                };
            var cevap = new PaketlemeFisiGoruntuleBarkodEkleCevap();
            cevap.Fis = manager.Get();
            // The index is looked up in the list that Get returns. If that list does not hold the
            // line, the index is -1.
            cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(islem.Satir);
            return cevap;
        }

        [HttpPatch("Goruntule/Cikar/Barkod")]
        public ActionResult<PaketlemeFisiGoruntuleMalzemeIslemCevap> GoruntuleBarkodIleMalzemeCikar(PaketlemeFisiGoruntuleMalzemeCikarBarkodIstek istek)
        {
            var manager = new PaketlemeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            var barkodSablonuId = istek.BarkodSablonuId > 0 ? istek.BarkodSablonuId : _selnotia.KullaniciParametreleriniAl(KullaniciId).PaketlemeFisiBarkodSablonuId;
            var malzemeBilgiler = new PaketlemeFisiManagerMalzemeBilgiler
            {
                KoliId = istek.KoliId,
                PaletId = istek.PaletId
            };
            // Removal uses only the box and pallet ids from the request. Unlike the add endpoint,
            // it sends no stock location or new-line flag.
            var satir = manager.BarkodIleMalzemeCikar(istek.Barkod, istek.Miktar, barkodSablonuId, malzemeBilgiler);
            var response = new PaketlemeFisiGoruntuleMalzemeIslemCevap();
            response.Fis = manager.Get();
            var indeks = response.Fis.Satirlar.IndexOf(satir);
            // A line missing from the returned list is sent as a null index instead of -1.
            response.SatirIndeks = indeks >= 0 ? indeks : null;
            return response;
        }

        [HttpPatch("Goruntule/Ekle/Malzeme")]
        public ActionResult<PaketlemeFisiGoruntuleMalzemeIslemCevap> GoruntuleMalzemeEkle(PaketlemeFisiGoruntuleMalzemeEkleIstek istek)
        {
            var manager = new PaketlemeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            PaketlemeFisSatiri? satir = null;
            // Each material id gets its own MalzemeEkle call with the same quantity and options.
            // Only the line from the last call is kept for the response index.
            foreach (var malzemeId in istek.MalzemeIdleri)
            {
                satir = manager.MalzemeEkle(malzemeId, istek.Miktar, new PaketlemeFisiManagerMalzemeBilgiler
                {
                    YeniSatirOlustur = istek.YeniSatirOlustur,
                    KoliId = istek.KoliId,
                    PaletId = istek.PaletId,
                    SELNOTIAStokYeriId = istek.SELNOTIAStokYeriId
                });
            }
            var cevap = new PaketlemeFisiGoruntuleMalzemeIslemCevap();
            cevap.Fis = manager.Get();
            // An empty id list leaves satir null, so the index is -1.
            cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(satir);
            return cevap;
        }

        [HttpPatch("Goruntule/KoliPaletAta")]
        public ActionResult<PaketlemeFisiGoruntuleMalzemeIslemCevap> GoruntuleKoliPaletAta(PaketlemeFisiGoruntuleKoliPaletAtaIstek istek)
        {
            var manager = new PaketlemeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            var satirlar = manager.SatirlaraKoliPaletAta(istek.SatirIndeksleri, istek.KoliId, istek.PaletId);
            var cevap = new PaketlemeFisiGoruntuleMalzemeIslemCevap();
            cevap.Fis = manager.Get();
            // First throws if no line was returned. Otherwise the index points at the first
            // affected line.
            cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(satirlar.First());
            return cevap;
        }

        [HttpPatch("Goruntule/Sil/Malzeme")]
        public PaketlemeFisi GoruntuleMalzemeSil(PaketlemeFisiGoruntuleMalzemeSilIstek istek)
        {
            var manager = new PaketlemeFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            // Removes a line by its position in the posted slip. The response is the whole slip,
            // with no line index.
            manager.MalzemeSil(istek.SatirIndeks);
            return manager.Get();
        }
    }
}
