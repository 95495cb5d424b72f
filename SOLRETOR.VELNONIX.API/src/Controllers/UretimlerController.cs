/*
 * Serves HTTP endpoints for Uretim records and their related data: listing and lookup, a
 * recipe-based preview, creation, sarf lines, files, quality-control forms, planning, serial/lot
 * entry, mamul bilesen rows and ERP slip processing. Every action works through the shared unit of
 * work _velnonix, either reading a repository (the …Db members) directly or delegating to a
 * service under ServiceContext. Firm, period and user scope come from the base controller's
 * FirmaNo, DonemNo and KullaniciId. Most write actions stage changes through a service or
 * repository and then call SaveChanges. The serial/lot saves refresh remaining plan quantities
 * only after that save.
 */
using SOLRETOR.VELNONIX.API.Models;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure;
using SOLRETOR.VELNONIX.Infrastructure.Managers;
using SOLRETOR.VELNONIX.Infrastructure.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace SOLRETOR.VELNONIX.API.Controllers;
public class UretimlerController : VELNONIXController
{
    /// <summary>
    /// Unit of work shared by every action; it exposes the repositories, the ServiceContext
    /// services, SaveChanges and SistemAyarlari, which MiktariYuvarla reads.
    /// </summary>
    private readonly VELNONIXUnitOfWork _velnonix;
    private readonly ILogger<UretimlerController> _logger;

    public UretimlerController(VELNONIXUnitOfWork velnonix, ILogger<UretimlerController> logger)
    {
        _velnonix = velnonix;
        _logger = logger;
    }

    [HttpGet]
    public SayfaListe<Uretim> Bul([FromQuery] UretimSayfaFiltre filtre)
    {
        // FirmaNo is cast to int for this repository, and the paging filter is passed through
        // unchanged together with firm and period.
        return _velnonix.UretimDb.Bul((int)FirmaNo, DonemNo, filtre);
    }

    [HttpGet("{id}")]
    public ActionResult<Uretim> IdIleBul(int id)
    {
        // The lookup result is returned as is; with ASP.NET Core's default output formatters a
        // null value is sent as 204 No Content, not 404.
        return _velnonix.UretimDb.IdIleBul(id);
    }

    [HttpGet("Onizleme/Receteler/{receteId}")]
    public ActionResult<UretimDTO> RecetedenUretimOlustur(int receteId, [FromQuery] double? mamulMiktari = null)
    {
        // The recipe's existence is checked first, so an unknown receteId gets a 404 before any
        // DTO is built.
        Recete? recete = _velnonix.ReceteDb.IdIleBul(receteId);
        if (recete == null)
        {
            return NotFound($"Reçete bulunamadı. Id: {receteId}");
        }

        // The DTO is built from the recipe, and the same instance is then handed to
        // UretimKayitManager. Whatever the manager's calls change on it therefore reaches the
        // response returned below.
        var uretimDto = _velnonix.ServiceContext.ReceteUretimService.RecetedenUretimDTOOlustur(receteId, KullaniciId, DonemNo);
        var uretimKaydetManager = new UretimKayitManager(_velnonix, uretimDto, KullaniciId, FirmaNo, DonemNo);
        uretimKaydetManager.MaliyetleriGuncelle();

        // mamulMiktari is nullable, and a lifted comparison with null is false, so null, zero and
        // negative values all skip the rescale. For example, ?mamulMiktari=250 calls
        // MamulMiktariDegistir(0, 250) after costs have been updated.
        if (mamulMiktari > 0)
        {
            uretimKaydetManager.MamulMiktariDegistir(0, mamulMiktari.Value);
        }

        return Ok(uretimDto);
    }

    [HttpPost]
    public ActionResult<Uretim> UretimOlustur([Required, FromBody] UretimDTO uretimDto)
    {
        UretimKayitService kayitService = _velnonix.ServiceContext.UretimKayitService;
        // The service both saves and exposes the new id, so UretimIdAl is read only after
        // YeniKaydet has run.
        kayitService.YeniKaydet(uretimDto, KullaniciId);

        // Created(string, object) puts the literal text IdIleBul in the Location header and
        // answers 201 with a body holding only UretimId.
        return Created("IdIleBul", new { UretimId = kayitService.UretimIdAl });
    }

    [HttpGet("Sarflar")]
    public List<UretimSarf> Sarflar([FromQuery] UretimSarfFiltre filtre)
    {
        // Unlike Bul above, FirmaNo is passed here without a cast.
        return _velnonix.UretimSarfDb.Bul(FirmaNo, filtre);
    }

    [HttpPost("{id}/Sarflar")]
    public ActionResult SarfEkle(int id, UretimSarfEkleDTO uretimSarfEkleDTO)
    {
        // The service only stages the new sarf for the Uretim identified by the route id;
        // SaveChanges commits it.
        _velnonix.ServiceContext.UretimService.SarfEkle(id, uretimSarfEkleDTO);
        _velnonix.SaveChanges();

        return Ok();
    }

    [HttpGet("Sarflar/{id}")]
    public UretimSarf IdIleSarfBul(int id)
    {
        return _velnonix.UretimSarfDb.IdIleBul(id);
    }

    [HttpPatch("Sarflar")]
    public ActionResult SarfEkle([FromBody] List<UretimSarfGuncelleDTO> istek)
    {
        // An empty batch is rejected with 400 before any service call.
        if (istek.Count == 0)
        {
            return BadRequest();
        }

        // Each item names its own target through UretimSarfId. A single SaveChanges after the loop
        // commits the whole batch, so if any update throws, nothing from this request is saved.
        foreach (UretimSarfGuncelleDTO uretimSarfGuncelleDTO in istek)
        {
            _velnonix.ServiceContext.UretimService.SarfGuncelle(uretimSarfGuncelleDTO.UretimSarfId, uretimSarfGuncelleDTO);
        }
        _velnonix.SaveChanges();

        return Ok();
    }

    [HttpGet("Sarflar/Operasyonlar")]
    public List<SarfOperasyonTanim> UretimSarfOperasyonlari([FromQuery] SarfOperasyonTanimFiltre filtre)
    {
        // The definition type is fixed to Uretim; the query filter narrows the results only within
        // that type.
        return _velnonix.SarfOperasyonTanimDb.Bul(SarfOperasyonTanimTur.Uretim, filtre);
    }

    [HttpGet("{id}/Ozellikler")]
    public UretimOzellikleriViewModel UretimOzellikBilgileri(int id)
    {
        return _velnonix.ServiceContext.UretimService.OzellikleriAl(id, KullaniciId);
    }

    [HttpGet("{id}/Gorseller")]
    public ActionResult<Dosya> IdIleGorselleriBul(int id)
    {
        // The Uretim record is needed for DosyaVeritabani, which selects where both file lists are
        // read from.
        Uretim? uretim = _velnonix.UretimDb.IdIleBul(id);
        if (uretim == null)
        {
            return NotFound();
        }

        // Two file kinds are gathered for the same id: UretimMamul files come first in the
        // response and UretimHammadde files follow.
        List<Dosya> uretimDosyalari = _velnonix.DosyaDb.Bul(uretim.DosyaVeritabani, DosyaTuru.UretimMamul, id);
        List<Dosya> uretimIsEmriDosyalari = _velnonix.DosyaDb.Bul(uretim.DosyaVeritabani, DosyaTuru.UretimHammadde, id);
        var dosyalar = new List<Dosya>();
        foreach (Dosya dosya in uretimDosyalari)
        {
            // PDF'li dosyalar Data alanına url bilgisi alınarak bu linkteki dosyayı request atacak şekilde hazırlandı.
            if (dosya.Ad.StartsWith("PDF"))
            {
                // For PDF-named files, Data is replaced by the UTF-8 bytes of a relative URL
                // pointing to UretimGorseliniBul with "pdf" as the file name. For example, id 12
                // and file 7 give "/api/Uretimler/12/Gorseller/7/pdf". Other files keep their own
                // bytes.
                string url = $"/api/Uretimler/{id}/Gorseller/{dosya.Id}/pdf";
                byte[] data = Encoding.UTF8.GetBytes(url);
                dosya.Data = data;
            }

            dosyalar.Add(dosya);
        }

        foreach (Dosya dosya in uretimIsEmriDosyalari)
        {
            // PDF'li dosyalar Data alanına url bilgisi alınarak bu linkteki dosyayı request atacak şekilde hazırlandı.
            if (dosya.Ad.StartsWith("PDF"))
            {
                // Same replacement as in the mamul loop, applied to the hammadde files.
                string url = $"/api/Uretimler/{id}/Gorseller/{dosya.Id}/pdf";
                byte[] data = Encoding.UTF8.GetBytes(url);
                dosya.Data = data;
            }

            dosyalar.Add(dosya);
        }

        return Ok(dosyalar);
    }

    /// <summary>
    /// The endpoint is reachable without authentication. It is the target of the PDF links built in
    /// IdIleGorselleriBul.
    /// </summary>
    [AllowAnonymous]
    [HttpGet("{uretimId}/Gorseller/{gorselId}/{dosyaAdi}")]
    public IActionResult UretimGorseliniBul(int uretimId, int gorselId, string dosyaAdi)
    {
        Uretim? uretim = _velnonix.UretimDb.IdIleBul(uretimId);
        if (uretim == null)
        {
            return NotFound();
        }

        // The file is looked up in the Uretim's own DosyaVeritabani, so the Uretim has to be
        // loaded first.
        Dosya? dosya = _velnonix.DosyaDb.IdIleBul(uretim.DosyaVeritabani, gorselId);
        // A file is served only if its ModulId equals the route uretimId and its kind is
        // UretimMamul or UretimHammadde; any mismatch gets the same 404 as a missing file.
        if (dosya == null || dosya.ModulId != uretimId || (dosya.Tur != DosyaTuru.UretimMamul && dosya.Tur != DosyaTuru.UretimHammadde))
        {
            return NotFound();
        }

        // The content type is chosen only from the name prefix: names starting with "PDF" are sent
        // as application/pdf and all others as image/jpeg.
        string mediaType = dosya.Ad.StartsWith("PDF") ? "application/pdf" : "image/jpeg";
        return File(dosya.Data, mediaType);
    }

    [HttpGet("{id}/YalinUretimFisleri")]
    public IEnumerable<YalinUretimFisi> UretimYalinUretimFisleri(int id)
    {
        // The fis service resolves the fis list from the Uretim id and the current period.
        return _velnonix.ServiceContext.UretimFisService.YalinUretimFisleriniAl(id, DonemNo);
    }

    [HttpPatch("{id}/Durum")]
    public ActionResult UretimDurumunuDegistir(int id, [FromBody] UretimDurumunuDegistirParametreler parametreler)
    {
        // The service stages the new status, and SaveChanges then commits it.
        _velnonix.ServiceContext.UretimService.UretimDurumunuDegistir(id, parametreler.Durum);
        _velnonix.SaveChanges();

        return Ok();
    }

    [HttpGet("{id}/ProsesKaliteKontrolFormlari")]
    public List<ProsesKaliteKontrolFormu> UretimKaliteKontrolFormlari(int id)
    {
        // KaliteKontrolFormReferanslari holds comma-separated form ids. When it is null, empty or
        // whitespace, every form is returned unfiltered.
        Uretim uretim = _velnonix.UretimDb.IdIleBul(id);
        List<ProsesKaliteKontrolFormu> tumFormlar = _velnonix.ProsesKaliteKontrolFormuDb.Listele();
        if (string.IsNullOrWhiteSpace(uretim.KaliteKontrolFormReferanslari))
        {
            return tumFormlar;
        }

        // Each token is parsed with int.Parse, so a non-numeric token throws FormatException. For
        // example, "3,5" keeps only the forms with Id 3 and 5.
        List<int> kontrolFormIdleri = uretim.KaliteKontrolFormReferanslari.Split(",").Select(x => int.Parse(x)).ToList();
        return tumFormlar.Where(x => kontrolFormIdleri.Contains(x.Id)).ToList();
    }

    [HttpGet("{id}/ProsesKaliteKontrolFormlari/Girisler")]
    public IEnumerable<ProsesKaliteKontrolFormGirisi> UretimProsesKaliteKontrolFormGirisleri(int id, [FromQuery] ProsesKaliteKontrolFormGirisiFiltre filtre)
    {
        // The route id overwrites any UretimId sent in the query, so results always belong to this
        // Uretim. The same override is applied in the other filter-based actions below.
        filtre.UretimId = id;
        return _velnonix.ProsesKaliteKontrolFormGirisiDb.Bul(filtre);
    }

    [HttpGet("Planlama")]
    public ActionResult<List<IstasyondanUretimPlanlamaDTO>> Planlama([FromQuery] UretimFiltre filtre)
    {
        // The planning list is built from the query filter, with FirmaNo cast to int.
        List<IstasyondanUretimPlanlamaDTO> dtoListesi = _velnonix.ServiceContext.UretimService.PlanlamaListesiGetir(filtre, (int)FirmaNo, DonemNo);
        return Ok(dtoListesi);
    }

    [HttpPatch("{id}/SiralamaNo")]
    public ActionResult SiralamaNoGuncelle(int id, [FromBody] ApiParametre<int> parametre)
    {
        // This action does not call SaveChanges; it returns 200 once the service call completes.
        _velnonix.ServiceContext.UretimService.SiralamaNoGuncelleAtm(FirmaNo, DonemNo, id, parametre.Deger);

        return Ok();
    }

    [HttpGet("{id}/SevkFisleri")]
    public List<UretimFisiListeSatirViewModel> UretimSevkFisleri(int id)
    {
        // The single id is wrapped in a one-element list because the service takes a list of
        // Uretim ids.
        return _velnonix.ServiceContext.UretimFisService.UretimSevkFisleriniAl(new List<int> { id });
    }

    [HttpGet("{id}/SeriLotEkrani")]
    public UretimSeriLotEkraniViewModel UretimSeriLotEkrani(int id, [FromQuery] int? uretimdenGirisFisiId, [FromQuery] int? sarfFisiId, [FromQuery] int? fireFisiId, [FromQuery] bool izlemeYapilmayanlarDahil = false)
    {
        // The three fis ids are optional and passed through as null when absent.
        // izlemeYapilmayanlarDahil defaults to false.
        return _velnonix.ServiceContext.SeriLotService.UretimSeriLotEkraniAl(FirmaNo, DonemNo, id, uretimdenGirisFisiId, sarfFisiId, fireFisiId, izlemeYapilmayanlarDahil);
    }

    [HttpGet("{id}/SeriLotlar")]
    public List<UretimSeriLot> UretimSeriLotlar(int id, [Required, FromQuery] UretimSeriLotFiltre filtre)
    {
        filtre.UretimId = id;
        return _velnonix.UretimSeriLotDb.Bul(FirmaNo, DonemNo, filtre);
    }

    [HttpGet("{id}/SeriLotlar/Mamuller/SonKullanmaTarihi")]
    public ActionResult MalzemeSonKullanmaTarihi(int id)
    {
        Uretim? uretim = _velnonix.UretimDb.IdIleBul(id);
        // The expiry date is derived by the service from the whole Uretim record rather than from
        // the id.
        DateTime sonKullanmaTarihi = _velnonix.ServiceContext.SeriLotService.UretimMamulSeriLotSonKullanmaTarihiAl(uretim);
        return Ok(new { SonKullanmaTarihi = sonKullanmaTarihi });
    }

    [HttpGet("{id}/Mamuller/{uretimMamulId}/YeniSeriLotNoOneri")]
    public ActionResult<YeniSeriLotNoUretOneriSonuc> MamulYeniSeriLotNo(int id, int uretimMamulId)
    {
        Uretim uretim = _velnonix.UretimDb.IdIleBul(id);
        if (uretim == null)
            return NotFound($"Üretim bulunamadı. Id: {id}");

        // The mamul is searched within the loaded Uretim's Mamuller, so an id belonging to another
        // Uretim also gets 404.
        UretimMamul? uretimMamul = uretim.Mamuller.FirstOrDefault(x => x.Id == uretimMamulId);
        if (uretimMamul == null)
            return NotFound($"Üretim Mamul bulunamadı. Id: {uretimMamulId}");

        // Only LotNumarasi tracking maps to a lot number; any other tracking type is treated as a
        // serial number.
        SeriNoLotTuru seriNoLotTuru = uretimMamul.MalzemeIzlemeTuru == MalzemeIzlemeTuru.LotNumarasi ?
            SeriNoLotTuru.LotNumarasi : SeriNoLotTuru.SeriNumarasi;

        // The proposed number is built from the Uretim's UretimNo and the mamul's MamulERPId. It
        // is returned together with the expiry date in one result.
        string yeniSeriLotNo = _velnonix.ServiceContext.SeriLotService.UretimMamulYeniSeriLotNumarasiAl(FirmaNo, DonemNo, uretim.UretimNo, uretimMamul.MamulERPId, seriNoLotTuru);
        DateTime sonKullanmaTarihi = _velnonix.ServiceContext.SeriLotService.UretimMamulSeriLotSonKullanmaTarihiAl(uretim);
        var seriLotNoUretOneriSonuc = new YeniSeriLotNoUretOneriSonuc
        {
            BaslangicSeriLotNo = yeniSeriLotNo,
            SonKullanmaTarihi = sonKullanmaTarihi
        };

        return Ok(seriLotNoUretOneriSonuc);
    }

    [HttpGet("{id}/SeriLotlar/GirisYapilabilir")]
    public ActionResult<List<SeriLotSecDto>> UretimSeriLotGirisHareketleri(int id, [FromQuery] SeriLotSecimListesiAlParametreler parametreler)
    {
        parametreler.UretimId = id;
        try
        {
            // Validate reports invalid input by throwing ArgumentException. That exception is
            // logged and returned as a 400 with its message, and any other exception propagates.
            parametreler.Validate();
        }
        catch (ArgumentException ex)
        {
            _logger.LogError(ex, "Giriş yapılabilir seri/lotlar listelenemedi");
            return BadRequest(ex.Message);
        }

        List<SeriLotSecDto> seriLotlar = _velnonix.ServiceContext.SeriLotService.SeriLotSecimListesiAl(FirmaNo, DonemNo, parametreler);
        return Ok(seriLotlar);
    }

    [HttpGet("{id}/SeriLotlar/Kullanilabilir")]
    public ActionResult<List<SeriLotGirisHareketiSecListItemDTO>> UretimSeriLotGirisHareketleri(int id, [Required, FromQuery] SeriLotGirisHareketSecimListesiAlParametreler parametreler)
    {
        // This overload shares its name with the action above but has a different route and
        // parameter type; the same validate-then-400 pattern applies.
        parametreler.UretimId = id;
        try
        {
            parametreler.Validate();
        }
        catch (ArgumentException ex)
        {
            _logger.LogError(ex, "Kullanılabilir seri/lotlar listelenemedi");
            return BadRequest(ex.Message);
        }

        List<SeriLotGirisHareketiSecListItemDTO> seriLotGirisHareketleri = _velnonix.ServiceContext.SeriLotService.SeriLotGirisHareketSecimListesiAl(FirmaNo, DonemNo, parametreler);
        return Ok(seriLotGirisHareketleri);
    }

    [HttpPost("SeriLotlar/PlanlamaRezerv/Mamul")]
    public List<UretimPlanlamaSeriLotSecimListItemDto> UretimMamulPlanlamaSeriLotSecimListesiAl([Required, FromBody] UretimMamulPlanlamaSeriLotSecimListesiAlParametreler parametreler)
    {
        // The three PlanlamaRezerv actions use POST only to carry their parameter objects in the
        // body. The service results are returned directly.
        List<UretimPlanlamaSeriLotSecimListItemDto> result = _velnonix.ServiceContext.SeriLotService.UretimMamulPlanlamaSeriLotSecimListesiAl(FirmaNo, DonemNo, parametreler);
        return result;
    }

    [HttpPost("SeriLotlar/PlanlamaRezerv/Sarf")]
    public List<UretimPlanlamaSeriLotSecimListItemDto> UretimSarfPlanlamaSeriLotSecimListesiAl([Required, FromBody] UretimSarfPlanlamaSeriLotSecimListesiAlParametreler parametreler)
    {
        List<UretimPlanlamaSeriLotSecimListItemDto> result = _velnonix.ServiceContext.SeriLotService.UretimSarfPlanlamaSeriLotSecimListesiAl(FirmaNo, DonemNo, parametreler);
        return result;
    }

    [HttpPost("SeriLotlar/PlanlamaRezerv/Fire")]
    public List<UretimPlanlamaSeriLotSecimListItemDto> UretimFirePlanlamaSeriLotSecimListesiAl([Required, FromBody] UretimFirePlanlamaSeriLotSecimListesiAlParametreler parametreler)
    {
        List<UretimPlanlamaSeriLotSecimListItemDto> result = _velnonix.ServiceContext.SeriLotService.UretimFirePlanlamaSeriLotSecimListesiAl(FirmaNo, DonemNo, parametreler);
        return result;
    }

    [HttpGet("{id}/PlanlananSeriLotlar")]
    public List<SeriLotPlanlanan> UretimPlanlananSeriLotlar(int id, [FromQuery] SeriLotPlanlananFiltre filtre)
    {
        filtre.UretimId = id;
        return _velnonix.SeriLotPlanlananDb.Bul(FirmaNo, DonemNo, filtre);
    }

    [HttpPut("{id}/SeriLotlar")]
    public ActionResult UretimSeriLotlarKaydet(int id, [Required, FromBody] UretimSeriLotKaydetIstek parametreler)
    {
        Uretim? uretim = _velnonix.UretimDb.IdIleBul(id);
        if (uretim == null)
        {
            return NotFound($"{id} referanslı üretim bulunamadı");
        }

        // Once ERPFisiIslendi is 1, serial/lot data is locked and the request is refused with 400.
        if (uretim.ERPFisiIslendi == 1)
        {
            return BadRequest("'" + uretim.UretimNo + "' numaralı üretimin erp fişleri işlendiği için seri/lot bilgileri değiştirilemez");
        }

        // Each row is bound to the route id, and its Miktar is rounded by its KayitTuru. SNMIKTAR
        // is then set to the rounded value, so the two fields always match.
        foreach (UretimSeriLot uretimSeriLot in parametreler.SeriLotlar)
        {
            uretimSeriLot.UretimId = id;
            uretimSeriLot.Miktar = MiktariYuvarla(uretimSeriLot.KayitTuru, uretimSeriLot.Miktar);
            uretimSeriLot.SNMIKTAR = uretimSeriLot.Miktar;
        }

        // With no UretimFisIdleri, the rows are converted to planned entries and saved as the
        // plan. Otherwise they are saved as actual rows scoped to the given fis ids.
        if (parametreler.UretimFisIdleri.Count == 0)
        {
            List<SeriLotPlanlanan> seriLotPlanlanlar = parametreler.SeriLotlar.Select(x => x.PlanlananaCevir()).ToList();
            _velnonix.SeriLotPlanlananDb.EkleGuncelleSil(id, seriLotPlanlanlar);
        }
        else
        {
            _velnonix.UretimSeriLotDb.EkleGuncelleSil(FirmaNo, DonemNo, id, parametreler.UretimFisIdleri, parametreler.SeriLotlar);
        }
        // The save runs before the plan refresh, so the remaining quantities are recalculated only
        // after these changes are committed.
        _velnonix.SaveChanges();
        _velnonix.ServiceContext.SeriLotService.UretimPlanKalanMiktarlariniYenile(id);
        return Ok();
    }

    [HttpPut("{id}/PlanlananSeriLotlar")]
    public ActionResult UretimPlanlananSeriLotlarKaydet(int id, [Required, FromBody] PlanlananSeriLotKaydetIstek parametreler)
    {
        Uretim? uretim = _velnonix.UretimDb.IdIleBul(id);
        if (uretim == null)
        {
            return NotFound($"{id} referanslı üretim bulunamadı");
        }

        if (uretim.ERPFisiIslendi == 1)
        {
            return BadRequest("'" + uretim.UretimNo + "' numaralı üretimin erp fişleri işlendiği için seri/lot bilgileri değiştirilemez");
        }

        // Same lock, binding and rounding as in UretimSeriLotlarKaydet, but the rows always go to
        // the planned repository.
        foreach (SeriLotPlanlanan seriLot in parametreler.SeriLotlar)
        {
            seriLot.UretimId = id;
            seriLot.Miktar = MiktariYuvarla(seriLot.KayitTuru, seriLot.Miktar);
        }

        _velnonix.SeriLotPlanlananDb.EkleGuncelleSil(id, parametreler.SeriLotlar);
        _velnonix.SaveChanges();
        _velnonix.ServiceContext.SeriLotService.UretimPlanKalanMiktarlariniYenile(id);
        return Ok();
    }

    /// <summary>
    /// Mamul rows are rounded to MiktarHaneSayisiMamul decimals and every other kind to
    /// MiktarHaneSayisiSarf. Math.Round uses banker's rounding by default, so with 2 decimals
    /// 3.14159 becomes 3.14 and 2.125 becomes 2.12.
    /// </summary>
    private double MiktariYuvarla(UretimSeriLotKayitTuru kayitTuru, double miktar)
    {
        return kayitTuru == UretimSeriLotKayitTuru.Mamul ?
            Math.Round(miktar, _velnonix.SistemAyarlari.MiktarHaneSayisiMamul) :
            Math.Round(miktar, _velnonix.SistemAyarlari.MiktarHaneSayisiSarf);
    }

    [HttpPost("{id}/SeriLotlarOtomatikDoldur")]
    public List<UretimSeriLot> UretimSeriLotOtomatikDoldur(int id, [Required, FromBody] UretimSeriLotOtomatikDoldurParametreler parametreler)
    {
        // This action calls no SaveChanges; the filled list is only returned in the response.
        List<UretimSeriLot> uretimSeriLotlar = _velnonix.ServiceContext.SeriLotService.UretimSeriLotOtomatikDoldur(FirmaNo, DonemNo, id, parametreler);
        return uretimSeriLotlar;
    }

    [HttpPost("{id}/PlanlananSeriLotlarOtomatikDoldur")]
    public List<SeriLotPlanlanan> PlanlananSeriLotOtomatikDoldur(int id, [Required, FromBody] UretimSeriLotOtomatikDoldurParametreler parametreler)
    {
        // Likewise, no SaveChanges is called here, and the filled planned rows are only returned.
        List<SeriLotPlanlanan> seriLotPlanlananlar = _velnonix.ServiceContext.SeriLotService.PlanlananSeriLotOtomatikDoldur(FirmaNo, DonemNo, id, parametreler);
        return seriLotPlanlananlar;
    }

    [HttpGet("Mamuller/{uretimMamulId}/Bilesenler")]
    public List<UretimMamulBilesen> MamulBilesenBul(int uretimMamulId)
    {
        return _velnonix.ServiceContext.MamulBilesenService.UretimBilesenleriniListele(uretimMamulId);
    }

    [HttpPut("Mamuller/{uretimMamulId}/Bilesenler")]
    public ActionResult MamulBilesenKaydet(int uretimMamulId, [FromBody] List<UretimMamulBilesen> bilesenler)
    {
        // The service stages the bilesen list for the given mamul, and SaveChanges commits it. The
        // three bilesen actions below follow the same service-then-save order.
        _velnonix.ServiceContext.MamulBilesenService.UretimBilesenleriniKaydet(uretimMamulId, bilesenler);
        _velnonix.SaveChanges();

        return Ok();
    }

    [HttpPost("Mamuller/{uretimMamulId}/Bilesenler/TiplerdenEkle")]
    public ActionResult MamulBilesenTiplerdenEkle(int uretimMamulId, [FromBody] MamulBilesenTiplerdenEkleDTO dto)
    {
        // The row count, per-row quantity and type rows all come from the DTO, while firm and user
        // come from the request context.
        _velnonix.ServiceContext.MamulBilesenService.UretimBilesenleriniTiplerdenEkle(uretimMamulId, dto.Satirlar, dto.SatirSayisi, dto.SatirMiktari, FirmaNo, KullaniciId);
        _velnonix.SaveChanges();

        return Ok();
    }

    [HttpPost("Mamuller/{uretimMamulId}/Bilesenler/Paket")]
    public ActionResult MamulBilesenPaketOlustur(int uretimMamulId, [FromBody] MamulBilesenPaketOlusturDTO dto)
    {
        _velnonix.ServiceContext.MamulBilesenService.UretimMamulBilesenPaketOlustur(uretimMamulId, dto.BilesenIdleri, dto.BilesenKodu, dto.BilesenAdi, FirmaNo);
        _velnonix.SaveChanges();

        return Ok();
    }

    [HttpDelete("Mamuller/Bilesenler/{bilesenId}")]
    public ActionResult MamulBilesenSil(int bilesenId)
    {
        _velnonix.ServiceContext.MamulBilesenService.UretimBilesenSil(bilesenId);
        _velnonix.SaveChanges();

        return Ok();
    }

    [HttpPost("ErpFisleriniIsle")]
    public ActionResult<List<UretimErpFisIslemeSonucu>> ErpFisleriniIsle([Required, FromBody] List<int> uretimIdleri)
    {
        // A null or empty id list gets 400 before any processing.
        if (uretimIdleri == null || uretimIdleri.Count == 0)
        {
            return BadRequest("En az bir üretim id'si gönderilmelidir");
        }

        // Duplicate ids are removed first, so [5, 5, 7] is processed as [5, 7]. A per-Uretim
        // result list is returned, and the final argument is always false from this endpoint.
        var uretimErpFisIslemeSonucLari = _velnonix.ServiceContext.UretimFisService.TamamlanmisUretimlerinErpFisleriniIsle(FirmaNo, DonemNo, uretimIdleri.Distinct().ToList(), KullaniciId, false);
        return Ok(uretimErpFisIslemeSonucLari);
    }

    [HttpPost("{id}/ErpFisleriniGeriAl")]
    public ActionResult ErpFisleriniGeriAl(int id)
    {
        Uretim? uretim = _velnonix.UretimDb.IdIleBul(id);
        if (uretim == null)
        {
            return NotFound($"{id} referanslı üretim bulunamadı");
        }

        // Only the value 0 is refused here; any other ERPFisiIslendi value goes on to the
        // reversal, and this action calls no SaveChanges.
        if (uretim.ERPFisiIslendi == 0)
        {
            return BadRequest("'" + uretim.UretimNo + "' numaralı üretimin erp fişleri zaten işlenmemiş durumda olduğu için işlem yapılamıyor");
        }

        _velnonix.ServiceContext.UretimFisService.UretimFisleriniGeriAl(id, DonemNo);
        return Ok();
    }
}
