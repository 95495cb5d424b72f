/*
 * Serves HTTP endpoints for MalCikisFisi records, all scoped to the ERPVeritabani, FirmaNo,
 * DonemNo, KullaniciId and IsTerminal values the controller inherits. Listing, reading, saving and
 * updating go through the shared SELNOTIAUnitOfWork, and ERP-side checks use the ERP context it
 * hands out. Deleting, ERP processing and rollback are passed to MalCikisFisiService. The
 * Goruntule endpoints take the whole fiş from the client, wrap it in a new MalCikisFisiManager,
 * apply one change and return the result without saving. The client must send that returned fiş
 * back with its next edit and finally post it to Kaydet or Guncelle.
 */
using Microsoft.AspNetCore.Mvc;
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
using SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisBilesenTamamlanmaRaporu;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;
using System.Text.Json;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    /// <summary>
    /// IdIleBul, Guncelle and ObjectIleKaydet reject records whose ERPVeritabani, FirmaNo or
    /// DonemNo differ from the request's values. Kaydet and Guncelle instead overwrite those three
    /// fields on the incoming fiş.
    /// </summary>
    public class MalCikisFisleriController : SELNOTIAControllerBase
    {
        /// <summary>
        /// One unit of work is used for all database reads and SaveChangesAsync, and every manager,
        /// validator, converter and report provider built here receives this same instance.
        /// </summary>
        private readonly SELNOTIAUnitOfWork _selnotia;
        private readonly ILogger<MalCikisFisleriController> _logger;

        public MalCikisFisleriController(SELNOTIAUnitOfWork selnotia, ILogger<MalCikisFisleriController> logger)
        {
            _selnotia = selnotia;
            _logger = logger;
        }

        [HttpGet]
        [KullaniciIslemAttribute(KullaniciIslemTuru.MalCikisFisiGoruntule)]
        public List<MalCikisFisi> Get([FromQuery] MalCikisFisiFiltre filtre)
        {
            // Narrows the requested warehouses to those the user may view. With allowed {1,2,3}, a
            // request for {2,5} becomes {2}, and an empty request becomes {1,2,3}. If nothing
            // overlaps, the empty list is passed on as is.
            KullaniciParametreleri kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(KullaniciId);
            List<short> yetkiliAmbarlar = kullaniciParametreleri.AmbarlarCikisGoruntule.ToList();

            if (filtre.AmbarNolar.Any())
                filtre.AmbarNolar = filtre.AmbarNolar.Where(x => yetkiliAmbarlar.Contains(x)).ToList();
            else
                filtre.AmbarNolar = yetkiliAmbarlar;

            // Newest-first order is applied only when the client chose no sort field, the call
            // comes from a terminal and the user's listing setting is YenidenEskiye. An explicit
            // Sirala always wins.
            if (!filtre.Sirala.HasValue &&
                IsTerminal &&
                kullaniciParametreleri.TerminalFisListelemeTuru == ApplicationCore.Configuration.TerminalFisListelemeTuru.YenidenEskiye)
            {
                // En son eklenen kayıtlar üstte olacak şekilde listeler
                filtre.Sirala = MalCikisFisiSiralamaAlani.OlusturmaTarihi;
                filtre.SiralamaTuru = SiralamaTuru.Azalan;
            }

            // The search is always limited to the current ERP database, company and period,
            // whatever the filter holds.
            return _selnotia.MalCikisFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, filtre);
        }

        [HttpGet("{id}")]
        [KullaniciIslemAttribute(KullaniciIslemTuru.MalCikisFisiGoruntule)]
        public ActionResult<MalCikisFisi> IdIleBul(int id)
        {
            MalCikisFisi? fis = _selnotia.MalCikisFisiDb.IdIleBul(id);

            // A missing id and a fiş from another ERP database, company or period both give
            // BadRequest rather than NotFound. A fiş outside the current context is therefore
            // never returned.
            if (fis is null)
                return BadRequest("Fiş bulunamadı");
            else if (fis.ERPVeritabani != ERPVeritabani || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
                return BadRequest("Firma/Dönem hatalı");

            // The description is set only after both checks pass, so rejected requests carry none.
            KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}, Cari: {fis.CariUnvan}");
            return Ok(fis);
        }

        [HttpGet("{id}/BilesenTamamlanmaRaporu")]
        [KullaniciIslemAttribute(KullaniciIslemTuru.MalCikisFisiBilesenTamamlanmaRaporuGoruntule)]
        public List<MalCikisBilesenTamamlanmaRaporuRM> MalCikisBilesenTamamlanmaRaporu(int id)
        {
            // The provider receives the shared unit of work and only the fiş id. The cast assumes
            // GenerateReportData returns exactly this list type; any other type would raise
            // InvalidCastException.
            var raporProvider = new MalCikisBilesenTamamlanmaRaporuProvider(_selnotia);
            raporProvider.Parametreler.Id = id;
            return (List<MalCikisBilesenTamamlanmaRaporuRM>)raporProvider.GenerateReportData();
        }

        [HttpPost("Olustur/Yeni")]
        public MalCikisFisi YeniCikisFisiOlustur()
        {
            // Builds an unsaved fiş filled with defaults from user and system parameters. The
            // client edits it and posts it to Kaydet.
            KullaniciParametreleri kullaniciParametreleri = _selnotia.KullaniciParametreDb.ModelOlarakAl(KullaniciId);

            var saticiBirimleri = _selnotia.GetERPContext(ERPVeritabani).CAPIDIV.FirmaNoIleBul(FirmaNo);
            var ambarlar = _selnotia.GetERPContext(ERPVeritabani).CAPIWHOUSE.FirmaNoIleBul(FirmaNo);
            // The user's VarsayilanCikisAmbari must match one of the company's warehouses by NR.
            // Otherwise the request fails with InvalidOperationException instead of a BadRequest.
            var ambar = ambarlar.FirstOrDefault(x => x.NR == kullaniciParametreleri.VarsayilanCikisAmbari);
            if (ambar is null)
                throw new InvalidOperationException("Kullanıcı ambar parametresini kontrol ediniz");

            var parametreler = _selnotia.SistemParametreleriniAl(ERPVeritabani, FirmaNo, DonemNo);

            var tasiyicilar = _selnotia.GetERPContext(ERPVeritabani).SHPAGENT.Bul();
            // A null IrsaliyeTasiyiciVarsayilan is looked up as LOGICALREF 0. When no carrier
            // matches, TasiyiciId stays null and TasiyiciKodu becomes empty.
            var tasiyici = tasiyicilar.FirstOrDefault(x => x.LOGICALREF == parametreler.IrsaliyeTasiyiciVarsayilan.GetValueOrDefault(0));

            // The warehouse's DIVISNR must name an existing division; First throws
            // InvalidOperationException when none matches.
            var saticiBirimi = saticiBirimleri.First(x => x.NR == ambar.DIVISNR);

            var fis = new MalCikisFisi()
            {
                ERPVeritabani = ERPVeritabani,
                FirmaNo = FirmaNo,
                DonemNo = DonemNo,
                FisTarihi = DateTime.Now
            };
            // The initializer must run first, because SistemParametreleriniAl(fis) reads the ERP
            // database, company and period from the fiş itself.
            fis.Tur = _selnotia.SistemParametreleriniAl(fis).MalCikisFisiVarsayilanFisTuru;
            fis.Durum = MalCikisFisiDurumu.Beklemede;
            // The number is the fixed prefix plus a 12-digit timestamp (two-digit year, month,
            // day, hour, minute, second). Kaydet later rejects it if the same number already
            // exists locally or in the ERP.
            fis.FisNo = $"TORDAVEX{DateTime.Now:yyMMddHHmmss}";
            fis.DovizTuruSatirlar = parametreler.ParaBirimi;
            fis.SELNOTIAStokYeriKontrolTuru = parametreler.VarsayilanSELNOTIAStokYeriKontrolTuru;
            // Derives the header currency fields from the line currency setting. YerelParaBirimi
            // sets both to local. RaporlamaDovizi sets only DovizTuruGenel and leaves DovizTuru as
            // initialized. IslemDovizi gives local general with USD, and EURO gives IslemDovizi
            // general with EUR. Any other value throws NotImplementedException.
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
            fis.IsyeriNo = saticiBirimi.NR;
            fis.IsyeriAdi = saticiBirimi.NAME;
            fis.AmbarNo = ambar.NR;
            fis.AmbarAdi = ambar.NAME;
            // Reads the same default type that set fis.Tur, so KdvDahil is true exactly when the
            // new fiş starts as PerakendeSatis.
            fis.KdvDahil = _selnotia.SistemParametreleriniAl(fis).MalCikisFisiVarsayilanFisTuru == MalCikisFisiTur.PerakendeSatis;
            fis.TasiyiciId = tasiyici?.LOGICALREF;
            fis.TasiyiciKodu = tasiyici?.CODE ?? string.Empty;
            fis.Islem = kullaniciParametreleri.MalCikisFisiVarsayilanIslemTuru;
            return fis;
        }

        [HttpPost("Olustur/ERP/SatisSiparisi")]
        public async Task<ActionResult<SatisSiparisindenMalCikisFisiOlusturCevap>> SatisSiparisindenMalCikisFisiOlustur(SatisSiparisindenMalCikisFisiOlusturIstek istek)
        {
            // A null or empty id list is rejected before any ERP context is opened.
            if (istek.Idler == null || istek.Idler.Count == 0)
            {
                return BadRequest("Idler değeri gereklidir");
            }

            var context = _selnotia.GetERPContext(ERPVeritabani);
            var firmContext = context.GetFirmContext(FirmaNo);
            var periodContext = firmContext.GetPeriodContext(DonemNo);

            // Duplicate ids are loaded once, so [5, 5, 7] loads orders 5 and 7.
            var siparisIdListesi = istek.Idler.Distinct().ToList();
            var siparisler = new List<Logo.Models.LG_FFF_PP_ORFICHE>();
            foreach (var siparisId in siparisIdListesi)
            {
                var siparis = periodContext.ORFICHE.IdIleBul(siparisId);
                // The payment plan comes from the company context and the salesman from the
                // database-level context. A reference of zero or less leaves that navigation
                // unset.
                if (siparis.PAYDEFREF > 0)
                    siparis.PAYPLANS = firmContext.PAYPLANS.IdIleBul(siparis.PAYDEFREF);
                if (siparis.SALESMANREF > 0)
                    siparis.SLSMAN = context.SLSMAN.IdIleBul(siparis.SALESMANREF);
                siparisler.Add(siparis);
            }

            if (siparisIdListesi.Count != siparisler.Count)
                return BadRequest("Idler ile bulunan sipariş sayısı eşit değil");

            // Lines are attached only after every header has been loaded, and are read from the
            // same period context.
            foreach (var siparis in siparisler)
                siparis.Satirlar = periodContext.ORFLINE.FisIdIleBul(siparis.LOGICALREF);

            // Collects every line id of every selected order and looks up the quantities other
            // MalCikisFisi lines already use for them. The converter receives these together with
            // the client's chosen SatirIdleri.
            var siparisSatirIdleri = siparisler.SelectMany(x => x.Satirlar).Select(x => x.LOGICALREF).ToList();

            var siparisSatirKullanilanMiktarlari = _selnotia.MalCikisFisSatiriDb.SiparisFisSatiriKullanilanMiktarlariBul(ERPVeritabani, FirmaNo, DonemNo, siparisSatirIdleri);
            var converter = new SiparisMalCikisFisi(_selnotia, ERPVeritabani, FirmaNo, DonemNo);
            MalCikisFisi fis;
            // A client fiş that already has lines gets the orders appended to it. Otherwise a new
            // fiş is built with the client's Islem. In both cases istek.MalCikisFisi must be
            // present.
            if (istek.MalCikisFisi.Satirlar.Any())
            {
                fis = converter.MevcutFiseEkle(istek.MalCikisFisi, siparisler, istek.SatirIdleri, siparisSatirKullanilanMiktarlari);
            }
            else
            {
                fis = converter.Olustur(siparisler, istek.SatirIdleri, siparisSatirKullanilanMiktarlari, istek.MalCikisFisi.Islem);
            }

            // Hesapla runs before Get, so the returned fiş carries recalculated values.
            var fisManager = new MalCikisFisiManager(_selnotia, fis, IsTerminal, KullaniciId);
            fisManager.Hesapla();

            var sonuc = new SatisSiparisindenMalCikisFisiOlusturCevap
            {
                Fis = fisManager.Get()
            };

            // Components are filled only when component control is enabled for this fiş's context.
            // Any recipes returned still need a user choice: ReceteSecimiGerekli becomes true and
            // the client can repeat the call with SecilenReceteler filled in.
            if (_selnotia.SistemParametreleriniAl(fis).BilesenKontrolTuru != BilesenKontrolTuru.Kullanilmiyor)
            {
                var secilecekReceteler = await fisManager.BilesenleriDoldurAsync(istek.SecilenReceteler);
                sonuc.ReceteSecimiGerekli = secilecekReceteler.Any();
                sonuc.SecilecekReceteler = secilecekReceteler;
            }

            return sonuc;
        }

        [HttpPost]
        [KullaniciIslemAttribute(KullaniciIslemTuru.MalCikisFisiEkle)]
        public async Task<ActionResult> Kaydet(MalCikisFisi fis)
        {
            // Logs the whole serialized request body at Debug level.
            _logger.LogDebug($"Request Kaydet: {JsonSerializer.Serialize(fis)}");

            // The FisNo must be new both among local records and among STFICHE records of the
            // current ERP period.
            var fisBilgisi = _selnotia.MalCikisFisiDb.FisNoIleBul(fis.FisNo);
            if (fisBilgisi != null)
            {
                return BadRequest(fis.FisNo + " fiş numarası ile bir fiş zaten mevcut");
            }

            var erpFis = _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo).GetPeriodContext(DonemNo).STFICHE.FisNumarasiIleBul(fis.FisNo);
            if (erpFis != null)
            {
                return BadRequest(fis.FisNo + " fiş numarası ile bir fiş ERP programında zaten mevcut");
            }

            if (fis.Satirlar is null || !fis.Satirlar.Any())
            {
                return BadRequest("Fiş satırı eklenmesi gerekmektedir.");
            }

            if (string.IsNullOrEmpty(fis.CariKod) || string.IsNullOrEmpty(fis.CariUnvan))
            {
                return BadRequest("Cari seçiniz.");
            }


            // The server overrides context and state from the body, so every new fiş is saved as
            // Beklemede, with no ERP waybill id and not yet processed.
            fis.ERPVeritabani = ERPVeritabani;
            fis.FirmaNo = FirmaNo;
            fis.DonemNo = DonemNo;
            fis.Durum = MalCikisFisiDurumu.Beklemede;
            fis.IrsaliyeERPId = null;
            fis.ERPFisiIslendi = false;

            // Tracking movement data is filled before validation so the validator checks the
            // completed lines. Validation errors come back as a list in the BadRequest body.
            var manager = new MalCikisFisiManager(_selnotia, fis, IsTerminal, KullaniciId);
            manager.MalzemeIzlemeHareketiBilgileriniDoldur();
            var validator = new MalCikisFisiValidator(_selnotia, fis, KullaniciId);
            var hatalar = validator.KayitIslemiHatalariniAl();
            if (hatalar.Count > 0)
                return BadRequest(hatalar);


            // KayitBilgisiGuncelle runs on the header, then on each line and on each component of
            // that line, each with its own Id. Every line must therefore have a non-null
            // Bilesenler list.
            KayitBilgisiGuncelle(fis.Id, fis);

            fis.Satirlar.ForEach(x =>
            {
                KayitBilgisiGuncelle(x.Id, x);
                x.Bilesenler.ForEach(y =>
                {
                    KayitBilgisiGuncelle(y.Id, y);
                });
            });


            // Nothing is written until SaveChangesAsync. fis.Id is read only after it, so the id
            // recorded is the one present once saving ends.
            _selnotia.MalCikisFisiDb.Ekle(fis);
            await _selnotia.SaveChangesAsync();

            KullaniciIslemKaynakIdAta(fis.Id);
            KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}, Cari: {fis.CariUnvan}");
            return Ok();
        }

        [HttpPut("{id}")]
        [KullaniciIslemAttribute(KullaniciIslemTuru.MalCikisFisiDegistir)]
        public async Task<ActionResult> Guncelle(int id, MalCikisFisi fis)
        {
            _logger.LogDebug($"Request Guncelle ({id}): {JsonSerializer.Serialize(fis)}");
            // The route id must equal the body's Id before anything else is checked.
            if (id != fis.Id)
                return BadRequest("Id ile fis.id aynı değil");

            // A fiş already used by other fişler cannot be changed at all; this is checked before
            // validation and before loading the stored copy.
            if (_selnotia.MalCikisFisiDb.MalCikisFisiBaskaFislerdeKullanildiMi(id))
                return BadRequest($"{fis.FisNo} numaralı mal çıkış fişi diğer fişlerde kullanıldığı için değişiklik yapılamaz");


            var manager = new MalCikisFisiManager(_selnotia, fis, IsTerminal, KullaniciId);
            manager.MalzemeIzlemeHareketiBilgileriniDoldur();
            var validator = new MalCikisFisiValidator(_selnotia, fis, KullaniciId);
            var hatalar = validator.KayitIslemiHatalariniAl();
            if (hatalar.Count > 0)
                return BadRequest(hatalar);

            // Existence, context and processed state are checked on the stored copy, not the
            // incoming body. Clearing ERPFisiIslendi in the request therefore does not allow
            // editing a processed fiş.
            MalCikisFisi? mevcutFis = _selnotia.MalCikisFisiDb.IdIleBul(id);
            if (mevcutFis is null)
                return BadRequest($"Fiş bulunamadı. Id: {id}");
            if (mevcutFis.ERPVeritabani != ERPVeritabani ||
                mevcutFis.FirmaNo != FirmaNo ||
                mevcutFis.DonemNo != DonemNo)
                return BadRequest("Firma/Dönem hatalı");
            if (mevcutFis.ERPFisiIslendi)
                return BadRequest("Fiş işlendiği için değiştirme yapımaz");

            // Context fields are forced from the request. Durum and the ERP fields are taken from
            // the body as sent.
            fis.ERPVeritabani = ERPVeritabani;
            fis.FirmaNo = FirmaNo;
            fis.DonemNo = DonemNo;

            KayitBilgisiGuncelle(fis.Id, fis);
            fis.Satirlar.ForEach(x =>
            {
                KayitBilgisiGuncelle(x.Id, x);
                x.Bilesenler.ForEach(y =>
                {
                    KayitBilgisiGuncelle(y.Id, y);
                });
            });


            // The incoming graph goes to EkleGuncelleSil, and the following SaveChangesAsync
            // writes it.
            _selnotia.MalCikisFisiDb.EkleGuncelleSil(fis);

            await _selnotia.SaveChangesAsync();


            KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}, Cari: {fis.CariUnvan}");
            return Ok();
        }

        [HttpDelete("{id}")]
        [KullaniciIslemAttribute(KullaniciIslemTuru.MalCikisFisiSil)]
        public async Task<ActionResult> Sil(int id)
        {
            // Deletion rules live entirely in SilAtmAsync, which receives the user id. The
            // returned fiş only feeds the description.
            MalCikisFisi fis = await _selnotia.ServiceContext.MalCikisFisiService.SilAtmAsync(id, KullaniciId);

            KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}, Cari: {fis.CariUnvan}");
            return Ok();
        }

        [HttpPut("ERPFisleriniIsle")]
        [KullaniciIslemAttribute(KullaniciIslemTuru.MalCikisFisiErpFisiIsle)]
        public async Task<TopluIslemSonuc> ERPFisleriniIsle(int[] idler)
        {
            // Lists the ids in the description; for ids 4 and 9 it reads "Fişler: [4, 9]".
            KullaniciIslemAciklamaAta("Fişler: [" + string.Join(", ", idler) + "]");

            // Each id's outcome is reported in TopluIslemSonuc. The ids are not checked against
            // the current context here.
            TopluIslemSonuc sonuc = await _selnotia.ServiceContext.MalCikisFisiService.ERPFisleriniIsleAsync(idler, KullaniciId);
            return sonuc;
        }

        [HttpPut("{id}/ERP/Object/Kaydet")]
        public async Task<ActionResult> ObjectIleKaydet(int id)
        {
            // Checks run in order: Object service enabled, fiş exists, context matches, ERP fiş
            // processed, non-zero IrsaliyeERPId. Missing or foreign records give NotFound; the
            // rest give BadRequest.
            var sistemParametreleri = _selnotia.SistemParametreleriniAl(ERPVeritabani, FirmaNo, DonemNo);
            if (sistemParametreleri.ObjectServiceKullan == false)
            {
                return BadRequest("Object servisi kullanılmıyor");
            }

            MalCikisFisi fis = _selnotia.MalCikisFisiDb.IdIleBul(id);
            if (fis == null)
            {
                return NotFound("Mal çıkış fişi bulunamadı");
            }
            if (fis.ERPVeritabani != ERPVeritabani ||
                fis.FirmaNo != FirmaNo ||
                fis.DonemNo != DonemNo)
            {
                return NotFound("Mal çıkış fişi bilgileri uygun değil");
            }
            if (fis.ERPFisiIslendi == false)
            {
                return BadRequest("Mal çıkış fişinin erp fişi bulunmuyor");
            }
            if (!fis.IrsaliyeERPId.HasValue || fis.IrsaliyeERPId.Value == 0)
            {
                return BadRequest("Mal çıkış fişinin erp fişi bulunmuyor");
            }

            var hata = string.Empty;

            // A fiş in AmbarFisiIslendi state updates a material management fiche; any other state
            // updates a sales waybill. Both use IrsaliyeERPId. The error text comes back with
            // status 200 even when it is not empty, so callers must read the body.
            if (fis.Durum == MalCikisFisiDurumu.AmbarFisiIslendi)
            {
                hata = await _selnotia.ServiceContext.LObjectService.MalzemeYonetimFisiGuncelleAsync(FirmaNo, DonemNo, fis.IrsaliyeERPId.Value, sistemParametreleri);
            }
            else
            {
                hata = await _selnotia.ServiceContext.LObjectService.SatisIrsaliyesiGuncelleAsync(FirmaNo, DonemNo, fis.IrsaliyeERPId.Value, sistemParametreleri);
            }
            return Ok(hata);
        }

        [HttpPut("{id}/ERPFisleriniGeriAl")]
        [KullaniciIslemAttribute(KullaniciIslemTuru.MalCikisFisiErpFisiGeriAl)]
        public async Task<ActionResult<ApiResponse>> ERPFisleriniGeriAl(int id, [FromQuery] bool geriAlmayaZorla = false)
        {
            // Only ERPFicheNotFoundException becomes an ApiResponse error with code 1000; other
            // exceptions propagate. geriAlmayaZorla defaults to false and is passed through
            // unchanged.
            try
            {
                await _selnotia.ServiceContext.MalCikisFisiService.ERPFisiniGeriAlAsync(id, geriAlmayaZorla);

                return ApiResponse.Ok();
            }
            catch (ERPFicheNotFoundException ex)
            {
                return ApiResponse.Error(1000, $"ERP fişi bulunamadı. Fiş ID: {ex.FicheId}, Detay: {ex.Message}");
            }
        }

        #region Görüntüle

        /// <summary>
        /// Each Goruntule endpoint wraps the client-sent fiş in a new manager, applies one change
        /// and returns manager.Get(). Nothing here is saved.
        /// </summary>
        [HttpPatch("Goruntule/Degistir/Tur")]
        public MalCikisFisi GoruntuleFisTuruDegistir(MalCikisFisiGoruntuleDegistirIstek<MalCikisFisiTur> istek)
        {
            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            // The header-level changes here and below do not call FisToplamlariniHesapla in this
            // controller.
            manager.TurDegistir(istek.Deger);
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/DovizTuruGenel")]
        public MalCikisFisi GoruntuleDovizTuruGenelDegistir(MalCikisFisiGoruntuleDegistirIstek<DovizTuruGenel> istek)
        {
            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.DovizTuruGenelDegistir(istek.Deger);
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/DovizTuruSatirlar")]
        public MalCikisFisi GoruntuleDovizTuruSatirlarDegistir(MalCikisFisiGoruntuleDegistirIstek<DovizTuruSatirlar> istek)
        {
            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.DovizTuruSatirlarDegistir(istek.Deger);
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/DovizTuru")]
        public MalCikisFisi GoruntuleDovizTuruDegistir(MalCikisFisiGoruntuleDegistirIstek<DovizTuru> istek)
        {
            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.DovizTuruDegistir(istek.Deger);
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/DovizKuru")]
        public MalCikisFisi GoruntuleDovizKuruDegistir(MalCikisFisiGoruntuleDegistirIstek<double> istek)
        {
            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.DovizKuruDegistir(istek.Deger);
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/GuncelDovizKuru")]
        public MalCikisFisi GoruntuleGuncelDovizKuruAta(MalCikisFisiGoruntuleDegistirIstek istek)
        {
            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            // No value comes from the client; the manager sets the current rate itself.
            manager.GuncelDovizKuruAta();
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/DovizKuruRaporlama")]
        public MalCikisFisi GoruntuleDovizKuruRaporlamaDegistir(MalCikisFisiGoruntuleDegistirIstek<double> istek)
        {
            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.DovizKuruRaporlamaDegistir(istek.Deger);
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/GuncelDovizKuruRaporlama")]
        public MalCikisFisi GoruntuleGuncelDovizKuruRaporlamaAta(MalCikisFisiGoruntuleDegistirIstek istek)
        {
            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.GuncelDovizKuruRaporlamaAta();
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/FazlaBilesenleriFiseEkle")]
        public async Task<MalCikisFisi> TumFazlaBilesenleriFiseEkleAsync(MalCikisFisiGoruntuleDegistirIstek istek)
        {
            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            // Adds every surplus component through the manager and returns the edited fiş unsaved.
            await manager.TumFazlaBilesenleriFiseEkleAsync();
            return manager.Get();
        }

        [HttpPatch("Goruntule/Ekle/Satir/Barkod")]
        public async Task<ActionResult<MalCikisFisiGoruntuleSatirMalzemeEkleCevap>> GoruntuleBarkodIleSatirEkleAsync(MalCikisFisiGoruntuleSatirEkleBarkodIstek istek)
        {
            // Empty or whitespace-only barcodes are rejected before the manager is built.
            if (string.IsNullOrWhiteSpace(istek.Barkod))
            {
                return BadRequest("Barkod gereklidir");
            }

            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);

            MalCikisFisiGoruntuleSatirMalzemeEkleCevap cevap = new MalCikisFisiGoruntuleSatirMalzemeEkleCevap();
            try
            {
                KullaniciParametreleri kullaniciParam = _selnotia.KullaniciParametreleriniAl(KullaniciId);
                // A template id above zero in the request wins; null or zero falls back to the
                // user's MalCikisFisiBarkodSablonuId. So 3 uses template 3, and 0 uses the user's
                // default.
                int? barkodSablonu = istek.BarkodSablonuId > 0 ? istek.BarkodSablonuId : kullaniciParam.MalCikisFisiBarkodSablonuId;
                // SELNOTIAStokYeriOtomatikSec is always true for lines added through this
                // endpoint.
                var eklenenler = await manager.BarkodIleEkleAsync(istek.Barkod, istek.Miktar, barkodSablonu, new MalCikisFisiManagerMalzemeEkleBilgiler()
                {
                    YeniSatirOlustur = istek.YeniSatirOlustur,
                    KoliId = istek.KoliId,
                    PaletId = istek.PaletId,
                    SatirTuru = istek.SatirTuru,
                    SELNOTIAStokYeriOtomatikSec = true
                });
                manager.FisToplamlariniHesapla();
                cevap.Fis = manager.Get();
                // SatirIndeks is the position of the first added line in the returned fiş. First
                // throws when nothing was added, and IndexOf gives -1 if that line is not in the
                // returned list.
                cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(eklenenler.First());
                return cevap;
            }
            catch (MultipleOpenPackagesFoundException ex)
            {
                // Several open boxes or pallets are reported in the response body, not as an HTTP
                // error. The open candidates and the client's current selections are echoed so it
                // can choose one and retry. cevap.Fis is left unset on this path.
                cevap.Sonuc = MalCikisFisiGoruntuleSatirMalzemeEkleCevapSonuc.BirdenFazlaAcikKoliVeyaPaletVar;
                cevap.HataMesaji = ex.Message;
                cevap.AcikKoliler = ex.AcikKoliler;
                cevap.AcikPaletler = ex.AcikPaletler;
                cevap.SecilenKoliId = istek.KoliId;
                cevap.SecilenPaletId = istek.PaletId;
                return cevap;
            }
        }

        [HttpPatch("Goruntule/Cikar/Satir/Barkod")]
        public ActionResult<MalCikisFisiGoruntuleSatirIslemCevap> GoruntuleBarkodIleSatirCikar(MalCikisFisiGoruntuleSatirCikarBarkodIstek istek)
        {
            if (string.IsNullOrWhiteSpace(istek.Barkod))
            {
                return BadRequest("Barkod gereklidir");
            }

            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);

            MalCikisFisiGoruntuleSatirIslemCevap cevap = new MalCikisFisiGoruntuleSatirIslemCevap();
            try
            {
                KullaniciParametreleri kullaniciParam = _selnotia.KullaniciParametreleriniAl(KullaniciId);
                int? barkodSablonu = istek.BarkodSablonuId > 0 ? istek.BarkodSablonuId : kullaniciParam.MalCikisFisiBarkodSablonuId;
                // Removal by barcode returns the single affected line, whose position becomes
                // SatirIndeks.
                MalCikisFisSatiri cikarilan = manager.BarkodIleMalzemeCikar(istek.Barkod, istek.Miktar, barkodSablonu, new MalCikisFisiManagerMalzemeCikarBilgiler()
                {
                    KoliId = istek.KoliId,
                    PaletId = istek.PaletId,
                    SatirTuru = istek.SatirTuru
                });
                manager.FisToplamlariniHesapla();
                cevap.Fis = manager.Get();
                cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(cikarilan);
                return cevap;
            }
            catch (MultipleOpenPackagesFoundException ex)
            {
                cevap.Sonuc = MalCikisFisiGoruntuleSatirIslemCevapSonuc.BirdenFazlaAcikKoliVeyaPaletVar;
                cevap.HataMesaji = ex.Message;
                cevap.AcikKoliler = ex.AcikKoliler;
                cevap.AcikPaletler = ex.AcikPaletler;
                cevap.AcikPaletler = ex.AcikPaletler;
                cevap.SecilenKoliId = istek.KoliId;
                cevap.SecilenPaletId = istek.PaletId;
                return cevap;
            }
        }

        [HttpPatch("Goruntule/Ekle/Satir")]
        public async Task<ActionResult<MalCikisFisiGoruntuleSatirIslemCevap>> GoruntuleSatirEkle(MalCikisFisiGoruntuleSatirEkleIstek istek)
        {
            // At least one material is required before the manager is built.
            if (istek.Malzemeler.Count == 0)
            {
                return BadRequest("Malzeme referansı gereklidir");
            }

            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);

            MalCikisFisiGoruntuleSatirIslemCevap cevap = new MalCikisFisiGoruntuleSatirIslemCevap();
            try
            {
                // Same flow as the barcode add, but with explicit materials; the index again
                // points to the first added line.
                var eklenenler = await manager.MalzemeEkleAsync(istek.Malzemeler, new MalCikisFisiManagerMalzemeEkleBilgiler()
                {
                    YeniSatirOlustur = istek.YeniSatirOlustur,
                    KoliId = istek.KoliId,
                    PaletId = istek.PaletId,
                    SatirTuru = istek.SatirTuru,
                    SELNOTIAStokYeriOtomatikSec = true
                });
                manager.FisToplamlariniHesapla();
                cevap.Fis = manager.Get();
                cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(eklenenler.First());
                return cevap;
            }
            catch (MultipleOpenPackagesFoundException ex)
            {
                cevap.Sonuc = MalCikisFisiGoruntuleSatirIslemCevapSonuc.BirdenFazlaAcikKoliVeyaPaletVar;
                cevap.HataMesaji = ex.Message;
                cevap.AcikKoliler = ex.AcikKoliler;
                cevap.AcikPaletler = ex.AcikPaletler;
                cevap.SecilenKoliId = istek.KoliId;
                cevap.SecilenPaletId = istek.PaletId;
                return cevap;
            }
        }

        [HttpPatch("Goruntule/Cikar/Satir")]
        public ActionResult<MalCikisFisiGoruntuleSatirIslemCevap> GoruntuleSatirCikar(MalCikisFisiGoruntuleSatirCikarIstek istek)
        {
            if (istek.MalzemeIdleri.Count == 0)
            {
                return BadRequest("Malzeme referansı gereklidir");
            }

            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);

            MalCikisFisiGoruntuleSatirIslemCevap cevap = new MalCikisFisiGoruntuleSatirIslemCevap();
            try
            {
                // One Miktar applies to the whole list of material ids, and the index points to
                // the first affected line.
                var cikarilanlar = manager.MalzemeCikar(istek.MalzemeIdleri, istek.Miktar, new MalCikisFisiManagerMalzemeCikarBilgiler()
                {
                    KoliId = istek.KoliId,
                    PaletId = istek.PaletId,
                    SatirTuru = istek.SatirTuru
                });
                manager.FisToplamlariniHesapla();
                cevap.Fis = manager.Get();
                cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(cikarilanlar.First());
                return cevap;
            }
            catch (MultipleOpenPackagesFoundException ex)
            {
                cevap.Sonuc = MalCikisFisiGoruntuleSatirIslemCevapSonuc.BirdenFazlaAcikKoliVeyaPaletVar;
                cevap.HataMesaji = ex.Message;
                cevap.AcikKoliler = ex.AcikKoliler;
                cevap.AcikPaletler = ex.AcikPaletler;
                cevap.SecilenKoliId = istek.KoliId;
                cevap.SecilenPaletId = istek.PaletId;
                return cevap;
            }
        }

        [HttpPatch("Goruntule/Ekle/Toplu/PaletKoli")]
        public ActionResult<MalCikisFisiGoruntuleSatirIslemCevap> GoruntulePaletKoliNumarasiIleTopluEkle(MalCikisFisiGoruntuleTopluEklePaletKoliNumarasiIstek istek)
        {
            // The null-conditional check also rejects a missing request body.
            if (istek?.SatirIndeksleri == null || istek.SatirIndeksleri.Count == 0)
            {
                return BadRequest("Satır seçimi gereklidir");
            }

            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);

            MalCikisFisiGoruntuleSatirIslemCevap cevap = new MalCikisFisiGoruntuleSatirIslemCevap();
            try
            {
                // Totals are not recalculated after assigning pallets or boxes. If no line is
                // returned, the null first line gives an IndexOf result of -1 unless the list
                // holds a null entry. The catch below does not echo the client's selections.
                var eklenenler = manager.SatirlaraPaletKoliAta(istek.SatirIndeksleri, istek.PaletKoliAtamaTuru, istek.PaletId, istek.KoliId);
                var ilkEklenenSatir = eklenenler.FirstOrDefault();
                cevap.Fis = manager.Get();
                cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(ilkEklenenSatir);
                return cevap;
            }
            catch (MultipleOpenPackagesFoundException ex)
            {
                cevap.Sonuc = MalCikisFisiGoruntuleSatirIslemCevapSonuc.BirdenFazlaAcikKoliVeyaPaletVar;
                cevap.HataMesaji = ex.Message;
                cevap.AcikKoliler = ex.AcikKoliler;
                cevap.AcikPaletler = ex.AcikPaletler;
                return cevap;
            }
        }

        [HttpPatch("Goruntule/Sil/Satir")]
        public ActionResult<MalCikisFisiGoruntuleSatirIslemCevap> GoruntuleSatirSil(MalCikisFisiGoruntuleSatirIstek istek)
        {
            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);

            MalCikisFisiGoruntuleSatirIslemCevap cevap = new MalCikisFisiGoruntuleSatirIslemCevap();
            // SatirIndeks indexes fis.Satirlar. The response's SatirIndeks is left unset after
            // deletion.
            manager.SatirSil(istek.SatirIndeks);
            manager.FisToplamlariniHesapla();
            cevap.Fis = manager.Get();
            return cevap;
        }

        [HttpPatch("Goruntule/Degistir/SatirTuru")]
        public MalCikisFisi GoruntuleDegistirSatirTuru(MalCikisFisiGoruntuleSatirDegistirIstek<MalCikisFisSatiriTuru> istek)
        {
            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            // Changing the line type does not recalculate totals. The unit, quantity and price
            // endpoints below do.
            manager.SatirTuruDegistir(istek.SatirIndeks, istek.Deger);
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/Birim")]
        public MalCikisFisi GoruntuleDegistirBirim(MalCikisFisiGoruntuleSatirDegistirIstek<int> istek)
        {
            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            // The int value is the new unit reference for the indexed line, and totals are
            // recalculated afterwards.
            manager.BirimDegistir(istek.SatirIndeks, istek.Deger);
            manager.FisToplamlariniHesapla();
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/Miktar")]
        public MalCikisFisi GoruntuleDegistirMiktar(MalCikisFisiGoruntuleSatirDegistirIstek<double> istek)
        {
            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            // Changes the indexed line's quantity, then recalculates the fiş totals.
            manager.MiktarDegistir(istek.SatirIndeks, istek.Deger);
            manager.FisToplamlariniHesapla();
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/BirimFiyat")]
        public MalCikisFisi GoruntuleDegistirBirimFiyat(MalCikisFisiGoruntuleSatirDegistirIstek<double> istek)
        {
            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.BirimFiyatDegistir(istek.SatirIndeks, istek.Deger);
            manager.FisToplamlariniHesapla();
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/BirimFiyatDoviz")]
        public MalCikisFisi GoruntuleDegistirBirimFiyatDoviz(MalCikisFisiGoruntuleSatirDegistirIstek<double> istek)
        {
            MalCikisFisiManager manager = new MalCikisFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            // The currency-side price is changed separately from BirimFiyat, and totals are
            // recalculated after either one.
            manager.BirimFiyatDovizDegistir(istek.SatirIndeks, istek.Deger);
            manager.FisToplamlariniHesapla();
            return manager.Get();
        }

        #endregion

    }
}
