/*
 * Exposes HTTP endpoints for count orders (SayimEmri): listing, creating, editing, deleting,
 * changing status, merging attached count slips into order lines, editing those lines, and posting
 * or reversing the resulting ERP slips. Every action that takes an id loads the order through
 * SayimEmriBul, which rejects orders from another ERP database, firm or period than the request's.
 * Line-building work goes to SayimEmriManager. A signature of the attached slip headers
 * (ToplamaImzasi) is stored when slips are merged; line edits are refused once it no longer
 * matches, so Topla must run again after slips change. Saving always ends with SaveChangesAsync on
 * the shared unit of work.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.API.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Attributes;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class SayimEmirleriController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly ILogger<SayimEmirleriController> _logger;
    public SayimEmirleriController(SELNOTIAUnitOfWork selnotia, ILogger<SayimEmirleriController> logger)
    {
        _selnotia = selnotia;
        _logger = logger;
    }

    [HttpGet]
    [KullaniciIslem(KullaniciIslemTuru.SayimEmriGoruntule)]
    public List<SayimEmri> Get([FromQuery]SayimEmriFiltre filtre)
    {
        // Recorded before the next line replaces AmbarNolar, so the check below can tell a caller
        // who asked for specific warehouses from one who asked for none.
        var tumAmbarlarFiltrede = filtre.AmbarNolar.Count > 0;
        filtre.AmbarNolar = _selnotia.KullaniciParametreleriniAl(KullaniciId).YetkiliAmbarlariAl(filtre.AmbarNolar);

        if (tumAmbarlarFiltrede && filtre.AmbarNolar.Count == 0)
            return new List<SayimEmri>(); // Filtrede ambar yetkileri varken, yetkili ambar kalmadıysa, boş donmeli

        return _selnotia.SayimEmriDb.Bul(ERPVeritabani, FirmaNo, DonemNo, filtre);
    }
    
    /// <summary>
    /// This action has no KullaniciIslem attribute, so access is checked inline: holding either the
    /// slip-view or the order-view permission is enough, and lacking both gives a 403 body.
    /// </summary>
    [HttpGet("Aktifler")]
    public ActionResult<List<SayimEmri>> Aktifler()
    {
        if (!SELNOTIACacheManager.YetkisiVarMi(KullaniciId, KullaniciIslemTuru.SayimFisiGoruntule) &&
            !SELNOTIACacheManager.YetkisiVarMi(KullaniciId, KullaniciIslemTuru.SayimEmriGoruntule))
            return StatusCode(403, new
            {
                Kod = 403,
                Mesaj = "Bu işlem için yetkiniz bulunmuyor: " + KullaniciIslemHelper.AdAl(KullaniciIslemTuru.SayimFisiGoruntule),
                HataKodu = "YETKI_YOK",
                Detay = KullaniciIslemTuru.SayimFisiGoruntule.ToString()
            });
        
        var filtre = new SayimEmriFiltre
        {
            AmbarNolar = _selnotia.KullaniciParametreleriniAl(KullaniciId).YetkiliAmbarlariAl(new List<short>())
        };
        filtre.Durumlar.Add(SayimEmriDurum.Aktif);
        
        return _selnotia.SayimEmriDb.Bul(ERPVeritabani, FirmaNo, DonemNo, filtre);
    }

    [HttpGet("{id}")]
    [KullaniciIslem(KullaniciIslemTuru.SayimEmriGoruntule)]
    public ActionResult<SayimEmriVeFisleriCevap> IdIleBul(int id)
    {
        // Lines are loaded because both the response and the ToplamaGuncel check below read
        // Satirlar.
        var (sayimEmri, hata) = SayimEmriBul(id, true);

        if (sayimEmri == null)
            return BadRequest(hata);

        var sayimFisleri = _selnotia.SayimEmriDb.SayimFisiBasliklariniBul(id);

        KullaniciIslemAciklamaAta("Emir No: " + sayimEmri.EmirNo);
        return new SayimEmriVeFisleriCevap
        {
            Emir = sayimEmri,
            SayimFisleri = sayimFisleri,
            ToplamaGuncel = sayimEmri.Satirlar.Count > 0 && sayimEmri.ToplamaImzasi == SayimEmriManager.ImzaHesapla(sayimFisleri)
        };
    }

    /// <summary>
    /// Only builds and returns an unsaved template for the client; nothing is written here. The
    /// user's default entry warehouse is used if the firm has it, otherwise the firm's first
    /// warehouse.
    /// </summary>
    [HttpPost("Olustur/Yeni")]
    public SayimEmri YeniSayimEmriOlustur()
    {
        var kullaniciParametreleri = _selnotia.KullaniciParametreDb.ModelOlarakAl(KullaniciId);
        var erp = _selnotia.GetERPContext(ERPVeritabani);
        var ambarlar = erp.CAPIWHOUSE.FirmaNoIleBul(FirmaNo);
        var divisler = erp.CAPIDIV.FirmaNoIleBul(FirmaNo);

        var ambar = ambarlar.FirstOrDefault(x => x.NR == kullaniciParametreleri.VarsayilanGirisAmbari) ??
                    ambarlar.FirstOrDefault();
        if (ambar == null)
            throw new InvalidOperationException("Ambar bulunamadı");

        // First throws if the chosen warehouse's division is not among the firm's divisions.
        var isyeri = divisler.First(x => x.NR == ambar.DIVISNR);

        return new SayimEmri
        {
            ERPVeritabani = ERPVeritabani,
            FirmaNo = FirmaNo,
            DonemNo = DonemNo,
            EmirNo = "SYE" + DateTime.Now.ToString("yyMMddHHmmss"),
            Tarih = DateTime.Now,
            Tur = SayimFisiTuru.ERPSayimFisi,
            Durum = SayimEmriDurum.Aktif,
            IsyeriNo = isyeri.NR,
            IsyeriAdi = isyeri.NAME,
            AmbarNo = ambar.NR,
            AmbarAdi = ambar.NAME
        };
    }

    [HttpPost]
    [KullaniciIslem(KullaniciIslemTuru.SayimEmriEkle)]
    public async Task<ActionResult<SayimEmri>> Kaydet(SayimEmri sayimEmri)
    {
        // Server-controlled fields are reset so a client cannot create an order that is already
        // merged, completed or linked to ERP slips. Id 0 also makes BaslikKontrolu treat any
        // existing order with the same number as a duplicate.
        sayimEmri.Id = 0;
        sayimEmri.ERPVeritabani = ERPVeritabani;
        sayimEmri.FirmaNo = FirmaNo;
        sayimEmri.DonemNo = DonemNo;
        sayimEmri.Durum = SayimEmriDurum.Aktif;
        sayimEmri.ToplamaImzasi = string.Empty;
        sayimEmri.ToplamaTarihi = null;
        sayimEmri.SayimFazlasiFisiERPId = null;
        sayimEmri.ERPSayimFazlasiFisiNo = string.Empty;
        sayimEmri.SayimEksigiFisiERPId = null;
        sayimEmri.ERPSayimEksigiFisiNo = string.Empty;
        sayimEmri.Satirlar = [];

        var hata = BaslikKontrolu(sayimEmri);

        if (hata != null)
            return BadRequest(hata);

        KayitBilgisiGuncelle(sayimEmri.Id, sayimEmri);

        _selnotia.SayimEmriDb.Ekle(sayimEmri);
        await _selnotia.SaveChangesAsync();
        // Called only after the save, so the source id logged is the one the new record was stored
        // under.
        KullaniciIslemKaynakIdAta(sayimEmri.Id);

        KullaniciIslemAciklamaAta("Emir No: " + sayimEmri.EmirNo);
        return sayimEmri;
    }

    [HttpPut("{id}")]
    [KullaniciIslem(KullaniciIslemTuru.SayimEmriDegistir)]
    public async Task<ActionResult<SayimEmri>> Guncelle(int id, SayimEmri sayimEmri)
    {
        if (id != sayimEmri.Id)
            return BadRequest("Id ile emir id aynı değil");

        var (mevcutEmir, hata) = SayimEmriBul(id);

        if (mevcutEmir == null)
            return BadRequest(hata);

        if (mevcutEmir.Durum != SayimEmriDurum.Aktif)
            return BadRequest(mevcutEmir.EmirNo + " numaralı sayım emri aktif olmadığı için değiştirilemez");

        // Either attached slip headers or already merged lines count as a link.
        var sayimFisiVar = _selnotia.SayimEmriDb.SayimFisiBasliklariniBul(id).Count > 0 ||
                           _selnotia.SayimEmriDb.SatirVarMi(id);
        if (sayimFisiVar)
        {
            if (mevcutEmir.AmbarNo != sayimEmri.AmbarNo ||
                mevcutEmir.Tur != sayimEmri.Tur)
                return BadRequest("Sayım fişi bağlanmış emrin ambarı ve türü değiştirilemez");
        }

        // Status, merge date, ERP slip links and creation data come from the stored order, so PUT
        // edits only header fields. Lines are sent empty here and are changed only through Topla
        // and the line endpoints.
        sayimEmri.ERPVeritabani = mevcutEmir.ERPVeritabani;
        sayimEmri.FirmaNo = mevcutEmir.FirmaNo;
        sayimEmri.DonemNo = mevcutEmir.DonemNo;
        sayimEmri.Durum = mevcutEmir.Durum;
        sayimEmri.ToplamaTarihi = mevcutEmir.ToplamaTarihi;
        sayimEmri.SayimFazlasiFisiERPId = mevcutEmir.SayimFazlasiFisiERPId;
        sayimEmri.ERPSayimFazlasiFisiNo = mevcutEmir.ERPSayimFazlasiFisiNo;
        sayimEmri.SayimEksigiFisiERPId = mevcutEmir.SayimEksigiFisiERPId;
        sayimEmri.ERPSayimEksigiFisiNo = mevcutEmir.ERPSayimEksigiFisiNo;
        sayimEmri.Satirlar = [];
        sayimEmri.OlusturanId = mevcutEmir.OlusturanId;
        sayimEmri.OlusturmaTarihi = mevcutEmir.OlusturmaTarihi;
        sayimEmri.KayitStatusu = mevcutEmir.KayitStatusu;

        hata = BaslikKontrolu(sayimEmri);

        if (hata != null)
            return BadRequest(hata);

        // SetEquals ignores order and duplicates: stored {3,5} against incoming {5,3} is
        // unchanged, while {3,5} against {3} is a change. Any change to full-count mode,
        // per-location mode or the location set clears the signature, so lines must be merged
        // again before they can be edited.
        var stokYeriKumesiDegisti =
            mevcutEmir.TamSayim != sayimEmri.TamSayim ||
            mevcutEmir.StokYeriBazinda != sayimEmri.StokYeriBazinda ||
            !mevcutEmir.StokYerleri.Select(x => x.SELNOTIAStokYeriId).ToHashSet()
                .SetEquals(sayimEmri.StokYerleri.Select(x => x.SELNOTIAStokYeriId));

        sayimEmri.ToplamaImzasi = stokYeriKumesiDegisti ? string.Empty : mevcutEmir.ToplamaImzasi;
        
        KayitBilgisiGuncelle(sayimEmri.Id, sayimEmri);
        _selnotia.SayimEmriDb.Guncelle(sayimEmri);
        await _selnotia.SaveChangesAsync();

        KullaniciIslemAciklamaAta("Emir No: " + sayimEmri.EmirNo);
        return sayimEmri;
    }

    [HttpDelete("{id}")]
    [KullaniciIslem(KullaniciIslemTuru.SayimEmriSil)]
    public async Task<ActionResult> Sil(int id)
    {
        var (sayimEmri, hata) = SayimEmriBul(id);

        if (sayimEmri == null)
            return BadRequest(hata);

        // Completed orders must be reversed through ERPFisiGeriAl first, and orders with slips can
        // only be cancelled through DurumDegistir.
        if (sayimEmri.Durum == SayimEmriDurum.Tamamlandi)
            return BadRequest("Tamamlanan emir silinemez. Önce emri geri alın");

        if (_selnotia.SayimEmriDb.SayimFisiBasliklariniBul(id).Count > 0)
            return BadRequest("Sayım fişi bağlı olan emir silinemez. Emri iptal edebilirsiniz");

        _selnotia.SayimEmriDb.Sil(sayimEmri);
        await _selnotia.SaveChangesAsync();

        KullaniciIslemAciklamaAta("Emir No: " + sayimEmri.EmirNo);
        return Ok();
    }

    [HttpPatch("{id}/Durum")]
    [KullaniciIslem(KullaniciIslemTuru.SayimEmriDegistir)]
    public async Task<ActionResult> DurumDegistir(int id, SayimEmriDurumDegistirIstek istek)
    {
        var (sayimEmri, hata) = SayimEmriBul(id);

        if (sayimEmri == null)
            return BadRequest(hata);

        // Completed status is set only by ERPFisiIsle and left only by ERPFisiGeriAl; any other
        // move between non-completed statuses is accepted, including to the same status.
        if (istek.Durum == SayimEmriDurum.Tamamlandi)
            return BadRequest("Emir, ERP fişi işlenerek tamamlanır");

        if (sayimEmri.Durum == SayimEmriDurum.Tamamlandi)
            return BadRequest("Tamamlanan emrin durumu, emir geri alınarak değiştirilir");

        sayimEmri.Durum = istek.Durum;
        KayitBilgisiGuncelle(sayimEmri.Id, sayimEmri);
        _selnotia.SayimEmriDb.Guncelle(sayimEmri);
        await _selnotia.SaveChangesAsync();

        KullaniciIslemAciklamaAta($"Emir No: {sayimEmri.EmirNo}, Durum: {istek.Durum}");
        return Ok();
    }

    [HttpPost("{id}/Topla")]
    [KullaniciIslem(KullaniciIslemTuru.SayimEmriDegistir)]
    public async Task<ActionResult<SayimEmriToplaCevap>> Topla(int id)
    {
        var (sayimEmri, hata) = SayimEmriBul(id, true);

        if (sayimEmri == null)
            return BadRequest(hata);

        if (sayimEmri.Durum != SayimEmriDurum.Aktif)
            return BadRequest(sayimEmri.EmirNo + " numaralı sayım emri aktif olmadığı için sayımlar toplanamaz");

        var sayimFisleri = _selnotia.SayimEmriDb.SayimFisleriniBul(id);

        if (sayimFisleri.Count == 0)
            return BadRequest("Emre bağlı sayım fişi bulunmuyor");

        // The manager builds sayimEmri.Satirlar from the slips and returns warnings that do not
        // stop the save.
        var uyarilar = new SayimEmriManager(_selnotia, sayimEmri).SatirlariOlustur(sayimFisleri);

        // The signature is taken from the same slip list that built the lines, which lets later
        // calls detect slips changed after this merge.
        sayimEmri.ToplamaImzasi = SayimEmriManager.ImzaHesapla(sayimFisleri);
        sayimEmri.ToplamaTarihi = DateTime.Now;
        KayitBilgisiGuncelle(sayimEmri.Id, sayimEmri);

        _selnotia.SayimEmriDb.SatirlarlaGuncelle(sayimEmri);
        await _selnotia.SaveChangesAsync();

        KullaniciIslemAciklamaAta($"Emir No: {sayimEmri.EmirNo}, Fiş Sayısı: {sayimFisleri.Count}");
        
        return new SayimEmriToplaCevap
        {
            Uyarilar = uyarilar
        };
    }
    
    [HttpPatch("{id}/SayilmayanSeriLotlariEkle")]
    [KullaniciIslem(KullaniciIslemTuru.SayimEmriDegistir)]
    public async Task<ActionResult> SayilmayanSeriLotlariEkle(int id, SayimEmriSayilmayanSeriLotlariEkleIstek istek)
    {
        var (sayimEmri, hata) = SayimEmriBul(id, true);

        if (sayimEmri == null)
            return BadRequest(hata);
        
        var satirDegisiklikHata = SatirDegisikligiKontrolu(sayimEmri);

        if (satirDegisiklikHata != null)
            return BadRequest(satirDegisiklikHata);

        // An empty id list means every line. Ids that match no line of this order are ignored, not
        // reported.
        var satirlar = istek.SatirIdleri.Count > 0
            ? sayimEmri.Satirlar.Where(x => istek.SatirIdleri.Contains(x.Id)).ToList()
            : sayimEmri.Satirlar;

        var sayimEmriManager = new SayimEmriManager(_selnotia, sayimEmri);
        sayimEmriManager.SayilmayanSeriLotlariEkle(satirlar);

        KayitBilgisiGuncelle(sayimEmri.Id, sayimEmri);

        _selnotia.SayimEmriDb.SatirlarlaGuncelle(sayimEmri);
        await _selnotia.SaveChangesAsync();

        KullaniciIslemAciklamaAta("Emir No: " + sayimEmri.EmirNo);
        return Ok();
    }

    [HttpPut("{id}/Izlemeler/{izlemeId}/Kaynaklar")]
    [KullaniciIslem(KullaniciIslemTuru.SayimEmriDegistir)]
    public async Task<ActionResult> KaynaklariDegistir(int id, int izlemeId, List<SayimEmriSatiriIzlemeKaynak> kaynaklar)
    {
        var (sayimEmri, hata) = SayimEmriBul(id, true);

        if (sayimEmri == null)
            return BadRequest(hata);
        
        var satirDegisiklikHata = SatirDegisikligiKontrolu(sayimEmri);

        if (satirDegisiklikHata != null)
            return BadRequest(satirDegisiklikHata);

        var sayimEmriManager = new SayimEmriManager(_selnotia, sayimEmri);
        // The change is applied to the loaded order's lines, then saved together with them.
        sayimEmriManager.KaynaklariDegistir(izlemeId, kaynaklar);

        KayitBilgisiGuncelle(sayimEmri.Id, sayimEmri);

        _selnotia.SayimEmriDb.SatirlarlaGuncelle(sayimEmri);
        await _selnotia.SaveChangesAsync();

        KullaniciIslemAciklamaAta($"Emir No: {sayimEmri.EmirNo}, İzleme Id: {izlemeId}");
        return Ok();
    }

    [HttpPut("{id}/ERPFisiIsle")]
    [KullaniciIslem(KullaniciIslemTuru.SayimEmriErpFisiIsle)]
    public async Task<ActionResult<TopluIslemSonuc>> ERPFisiIsle(int id)
    {
        var (sayimEmri, hata) = SayimEmriBul(id);

        if (sayimEmri == null)
            return BadRequest(hata);

        KullaniciIslemAciklamaAta("Emir No: " + sayimEmri.EmirNo);
        // Only InvalidOperationException is turned into a failed entry in the result, with HTTP
        // 200; any other exception propagates. The success message differs for ERP slip orders and
        // adjustment orders.
        var sonuc = new TopluIslemSonuc();
        
        try
        {
            await _selnotia.ServiceContext.SayimEmriService.TamamlaAsync(id, KullaniciId);
            sonuc.BasariliAdet++;
            sonuc.Mesajlar.Add(sayimEmri.Tur == SayimFisiTuru.ERPSayimFisi ? sayimEmri.EmirNo + " numaralı sayım emrinin ERP fişleri başarı ile işlendi" : sayimEmri.EmirNo + " numaralı düzenleme sayım emri tamamlandı");
        }
        catch (InvalidOperationException ex)
        {
            _logger.LogError(ex, $"{sayimEmri.EmirNo} (#{sayimEmri.Id}) numaralı sayım emri işlenemedi: {ex.Message}");
            sonuc.BasarisizAdet++;
            sonuc.Mesajlar.Add(ex.Message);
        }

        return sonuc;
    }

    [HttpPut("{id}/ERPFisiGeriAl")]
    [KullaniciIslem(KullaniciIslemTuru.SayimEmriErpFisiGeriAl)]
    public async Task<ActionResult<ApiResponse>> ERPFisiGeriAl(int id, [FromQuery] bool geriAlmayaZorla = false)
    {
        var (mevcutEmir, hata) = SayimEmriBul(id);

        if (mevcutEmir == null)
            return BadRequest(hata);

        if (mevcutEmir.Durum != SayimEmriDurum.Tamamlandi)
            return BadRequest("Emir tamamlanmadığı için geri alınacak işlem yok");
        
        KullaniciIslemAciklamaAta($"Emir No: {mevcutEmir.EmirNo}, Zorla: {geriAlmayaZorla}");

        var erp = _selnotia.GetERPContext(mevcutEmir.ERPVeritabani);
        // The reversal runs inside a transaction on the order's firm and period context, so its
        // ERP changes are committed or rolled back together.
        var periodContext = erp.GetFirmContext(mevcutEmir.FirmaNo).GetPeriodContext(mevcutEmir.DonemNo);
        
        try
        {
            periodContext.Database.BeginTransaction();
            await _selnotia.ServiceContext.SayimEmriService.GeriAlAsync(id, geriAlmayaZorla, periodContext);
            periodContext.Database.CommitTransaction();
            return ApiResponse.Ok();
        }
        catch (ERPFicheNotFoundException ex)
        {
            periodContext.Database.RollbackTransaction();
            return ApiResponse.Error(1000, $"ERP fişi bulunamadı. Fiş ID: {ex.FicheId}, Detay: {ex.Message}");
        }
        catch
        {
            periodContext.Database.RollbackTransaction();
            throw;
        }
        finally
        {
            periodContext.Database.EndTransaction();
        }
    }

    /// <summary>
    /// Shared guard for the line-editing endpoints: the order must be Aktif, must already have
    /// merged lines, and its signature must still match the current slip headers. The first failing
    /// check decides the message; null means edits may proceed.
    /// </summary>
    private string? SatirDegisikligiKontrolu(SayimEmri sayimEmri)
    {
        if (sayimEmri.Durum != SayimEmriDurum.Aktif)
            return sayimEmri.EmirNo + " numaralı sayım emri aktif olmadığı için değiştirilemez";

        if (sayimEmri.Satirlar.Count == 0)
            return "Önce sayımları toplayın";

        if (sayimEmri.ToplamaImzasi != SayimEmriManager.ImzaHesapla(_selnotia.SayimEmriDb.SayimFisiBasliklariniBul(sayimEmri.Id)))
            return "Sayım fişleri, sayımlar toplandıktan sonra değişti. Sayımları yeniden toplayın";
        
        return null;
    }

    /// <summary>
    /// Returns null with a message both when the order does not exist and when it belongs to
    /// another database, firm or period, so orders outside the current context are never returned.
    /// </summary>
    private (SayimEmri?, string hata) SayimEmriBul(int id, bool satirlarla = false)
    {
        var sayimEmri = satirlarla ? _selnotia.SayimEmriDb.SatirlarlaBul(id) : _selnotia.SayimEmriDb.IdIleBul(id);

        if (sayimEmri == null)
            return (null, "Sayım emri bulunamadı");

        if (sayimEmri.ERPVeritabani != ERPVeritabani || sayimEmri.FirmaNo != FirmaNo || sayimEmri.DonemNo != DonemNo)
            return (null, "Firma/Dönem hatalı");

        return (sayimEmri, string.Empty);
    }
    
    /// <summary>
    /// Returns the first validation message, or null when valid. As a side effect it overwrites the
    /// warehouse name and workplace number and name from the ERP records, ignoring client values.
    /// </summary>
    private string? BaslikKontrolu(SayimEmri sayimEmri)
    {
        if (string.IsNullOrWhiteSpace(sayimEmri.EmirNo))
            return "Emir numarası boş olamaz";

        var mevcutEmir = _selnotia.SayimEmriDb.EmirNoIleBul(ERPVeritabani, FirmaNo, DonemNo, sayimEmri.EmirNo);
        // Matching on the same Id lets an update keep its own number while still rejecting a
        // number used by another order.
        if (mevcutEmir != null && mevcutEmir.Id != sayimEmri.Id)
            return sayimEmri.EmirNo + " numaralı bir sayım emri zaten mevcut";

        var erp = _selnotia.GetERPContext(ERPVeritabani);

        var ambar = erp.CAPIWHOUSE.FirmaNoIleBul(FirmaNo).FirstOrDefault(x => x.NR == sayimEmri.AmbarNo);
        if (ambar == null) return $"{sayimEmri.AmbarNo} numaralı ambar bulunamadı";

        if (!_selnotia.KullaniciParametreleriniAl(KullaniciId).AmbarYetkisiVarMi(ambar.NR)) return $"{ambar.NR} numaralı ambar için yetkiniz bulunmuyor";

        var isyeri = erp.CAPIDIV.FirmaNoIleBul(FirmaNo).FirstOrDefault(x => x.NR == ambar.DIVISNR);
        if (isyeri == null) return $"{ambar.NR} numaralı ambarın iş yeri bulunamadı";

        sayimEmri.AmbarAdi = ambar.NAME;
        sayimEmri.IsyeriNo = isyeri.NR;
        sayimEmri.IsyeriAdi = isyeri.NAME;

        // Runs last, after the names and workplace are filled in, so the manager sees the
        // completed header.
        var sayimEmriManager = new SayimEmriManager(_selnotia, sayimEmri);
        return sayimEmriManager.StokYeriSecimiHatasiniAl();
    }
}
