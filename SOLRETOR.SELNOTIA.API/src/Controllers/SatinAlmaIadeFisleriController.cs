/*
 * Exposes HTTP endpoints for SatinAlmaIadeFisi records. They list, fetch, build drafts, save,
 * update and delete records, convert ERP STFICHE records into a draft, and pass saved records to
 * ERP services. Actions take KullaniciId, ERPVeritabani, FirmaNo, DonemNo and IsTerminal from the
 * base controller, and all data access goes through the shared _selnotia unit of work, where
 * SaveChangesAsync commits the tracked changes. The Goruntule PATCH endpoints keep no server
 * state: the client posts the whole fiş, a fresh SatinAlmaIadeFisiManager edits it in memory, and
 * the edited copy goes back, so the client must always send its latest copy. Kaydet and Guncelle
 * run the manager's MalzemeIzlemeHareketiBilgileriniDoldur before the validator, so validation
 * sees the filled-in rows.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Attributes;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Converters;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using System.Text.Json;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    /// <summary>
    /// Takes only the unit of work and a logger from injection. It creates a manager, validator or
    /// converter inside each action, so none of them carries state from one request to the next.
    /// </summary>
    public class SatinAlmaIadeFisleriController : SELNOTIAControllerBase
    {
        /// <summary>
        /// Unit of work used for local record sets, user and system parameters, ERP contexts and
        /// services; each write action commits with one SaveChangesAsync call.
        /// </summary>
        private readonly SELNOTIAUnitOfWork _selnotia;
        private readonly ILogger<SatinAlmaIadeFisleriController> _logger;

        public SatinAlmaIadeFisleriController(SELNOTIAUnitOfWork selnotia, ILogger<SatinAlmaIadeFisleriController> logger)
        {
            _selnotia = selnotia;
            _logger = logger;
        }

        /// <summary>
        /// Lists records after narrowing the warehouse filter to the warehouses the user may view.
        /// ERPVeritabani, FirmaNo and DonemNo for the query come from the request context, not from
        /// the filter.
        /// </summary>
        [HttpGet]
        [KullaniciIslemAttribute(KullaniciIslemTuru.SatinAlmaIadeFisiGoruntule)]
        public List<SatinAlmaIadeFisi> Get([FromQuery] SatinAlmaIadeFisiFiltre filtre)
        {
            KullaniciParametreleri kullanici = _selnotia.KullaniciParametreleriniAl(KullaniciId);

            // A copy of the user's AmbarlarCikisGoruntule. Example: allowed [1, 2] and requested
            // [2, 5] gives [2]; an empty request gives [1, 2]; requested [5] leaves the filter
            // empty.
            List<short> yetkiliAmbarlar = [.. kullanici.AmbarlarCikisGoruntule.Select(x => x)];
            if (filtre.AmbarNolar.Any())
                filtre.AmbarNolar = filtre.AmbarNolar.Where(x => yetkiliAmbarlar.Contains(x)).ToList();
            else
                filtre.AmbarNolar = yetkiliAmbarlar;

            // Applies only when the client sent no Sirala, the call comes from a terminal and the
            // user prefers EskidenYeniye: sort by Id ascending. An explicit Sirala always wins.
            if (filtre.Sirala == null && IsTerminal && kullanici.TerminalFisListelemeTuru == TerminalFisListelemeTuru.EskidenYeniye)
            {
                filtre.Sirala = SatinAlmaIadeFisiSiralamaAlani.Id;
                filtre.SiralamaTuru = SiralamaTuru.Artan;
            }

            return _selnotia.SatinAlmaIadeFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, filtre);
        }

        /// <summary>
        /// Returns 400 both when the id is unknown and when the record belongs to a different
        /// database, firm or period than the caller's context. On success it stores FisNo and
        /// CariUnvan as the action description.
        /// </summary>
        [HttpGet("{id}")]
        [KullaniciIslemAttribute(KullaniciIslemTuru.SatinAlmaIadeFisiGoruntule)]
        public ActionResult<SatinAlmaIadeFisi> IdIleBul(int id)
        {
            SatinAlmaIadeFisi? result = _selnotia.SatinAlmaIadeFisiDb.IdIleBul(id);
            if (result == null)
                return BadRequest("Fiş bulunamadı");
            else if (result.ERPVeritabani != ERPVeritabani || result.FirmaNo != FirmaNo || result.DonemNo != DonemNo)
                return BadRequest("Firma/Dönem hatalı");

            KullaniciIslemAciklamaAta($"Fiş No: {result.FisNo}, Cari: {result.CariUnvan}");
            return Ok(result);
        }

        /// <summary>
        /// Builds a draft with defaults and writes nothing to the database. It throws
        /// InvalidOperationException when the user's VarsayilanCikisAmbari is not among the firm's
        /// warehouses.
        /// </summary>
        [HttpPost("Olustur/Yeni")]
        public SatinAlmaIadeFisi YeniIadeFisiOlustur()
        {
            KullaniciParametreleri kullaniciParametreleri = _selnotia.KullaniciParametreDb.ModelOlarakAl(KullaniciId);
            List<L_CAPIDIV> isyerleri = _selnotia.GetERPContext(ERPVeritabani).CAPIDIV.FirmaNoIleBul(FirmaNo);
            List<L_CAPIWHOUSE> ambarlar = _selnotia.GetERPContext(ERPVeritabani).CAPIWHOUSE.FirmaNoIleBul(FirmaNo);

            L_CAPIWHOUSE ambar = ambarlar.FirstOrDefault(x => x.NR == kullaniciParametreleri.VarsayilanCikisAmbari) ?? throw new InvalidOperationException("Kullanıcı ambar parametresini kontrol ediniz");
            SistemParametreleri parametreler = _selnotia.SistemParametreleriniAl(ERPVeritabani, FirmaNo, DonemNo);

            List<L_SHPAGENT> tasiyicilar = _selnotia.GetERPContext(ERPVeritabani).SHPAGENT.Bul();
            // A null IrsaliyeTasiyiciVarsayilan becomes 0. When no carrier has the resulting
            // LOGICALREF, tasiyici is null, so TasiyiciId stays null and TasiyiciKodu is empty.
            L_SHPAGENT? tasiyici = tasiyicilar.FirstOrDefault(x => x.LOGICALREF == (parametreler.IrsaliyeTasiyiciVarsayilan ?? 0));

            // The workplace is the firm's CAPIDIV whose NR equals the chosen warehouse's DIVISNR;
            // First throws when none matches.
            L_CAPIDIV isyeri = isyerleri.First(x => x.NR == ambar.DIVISNR);
            // FisNo is "SAI" followed by twelve digits of local time in yyMMddHHmmss. Two drafts
            // made in the same second get the same number, and Kaydet then rejects the second save
            // as a duplicate.
            SatinAlmaIadeFisi fis = new()
            {
                ERPVeritabani = ERPVeritabani,
                FirmaNo = FirmaNo,
                DonemNo = DonemNo,
                FisTarihi = DateTime.Now,
                Durum = SatinAlmaIadeFisiDurumu.Beklemede,
                FisNo = "SAI" + DateTime.Now.ToString("yyMMddHHmmss"),
                DovizTuruSatirlar = parametreler.ParaBirimi,
                SELNOTIAStokYeriKontrolTuru = parametreler.VarsayilanSELNOTIAStokYeriKontrolTuru,
                IsyeriNo = isyeri.NR,
                IsyeriAdi = isyeri.NAME,
                AmbarNo = ambar.NR,
                AmbarAdi = ambar.NAME,
                TasiyiciId = tasiyici?.LOGICALREF,
                TasiyiciKodu = tasiyici?.CODE ?? string.Empty,
                Islem = kullaniciParametreleri.SatinAlmaIadeFisiVarsayilanIslemTuru,
                FisTuru = kullaniciParametreleri.SatinAlmaIadeFisTuru
            };

            // Derives DovizTuruGenel and DovizTuru from the row currency mode in the system
            // parameters. RaporlamaDovizi sets only DovizTuruGenel and leaves DovizTuru at its
            // initial value; any mode not listed throws NotImplementedException.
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

            return fis;
        }

        /// <summary>
        /// Saves a new record. Checks run in this order: FisNo not present locally, FisNo not
        /// present in the ERP period's STFICHE, at least one row, and CariKod and CariUnvan both
        /// non-empty. Each failure returns 400 before anything is written.
        /// </summary>
        [HttpPost]
        [KullaniciIslemAttribute(KullaniciIslemTuru.SatinAlmaIadeFisiEkle)]
        public async Task<ActionResult> Kaydet(SatinAlmaIadeFisi fis)
        {
            _logger.LogDebug($"Request Kaydet: {JsonSerializer.Serialize(fis)}");

            var control = _selnotia.SatinAlmaIadeFisiDb.FisNoIleBul(fis.FisNo);
            if (control != null)
                return BadRequest($"{fis.FisNo} fiş numarası ile bir fiş zaten mevcut");

            var erpFisi = _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo).GetPeriodContext(DonemNo).STFICHE.FisNumarasiIleBul(fis.FisNo);
            if (erpFisi != null)
                return BadRequest($"{fis.FisNo} fiş numarası ile bir fiş ERP programında zaten mevcut");

            if (fis.Satirlar == null || fis.Satirlar.Any() == false)
                return BadRequest($"Fiş satırı eklenmesi gerekmektedir.");
            if (string.IsNullOrEmpty(fis.CariKod) || string.IsNullOrEmpty(fis.CariUnvan))
                return BadRequest("Cari seçiniz.");

            // The server overwrites the context and status fields, so a posted body cannot target
            // another firm or period, and it cannot arrive already linked to or marked as
            // processed in ERP.
            fis.ERPVeritabani = ERPVeritabani;
            fis.FirmaNo = FirmaNo;
            fis.DonemNo = DonemNo;
            fis.Durum = SatinAlmaIadeFisiDurumu.Beklemede;
            fis.IrsaliyeERPId = null;
            fis.ERPFisiIslendi = false;

            // Row tracking data is filled in before validation, so KayitIslemiHatalariniAl checks
            // the completed rows; any message returned blocks the save with 400.
            SatinAlmaIadeFisiManager manager = new(_selnotia, fis, IsTerminal, KullaniciId);
            manager.MalzemeIzlemeHareketiBilgileriniDoldur();

            SatinAlmaIadeFisiValidator validator = new(_selnotia, fis, KullaniciId);
            List<string> hatalar = validator.KayitIslemiHatalariniAl();
            if (hatalar.Count > 0)
                return BadRequest(hatalar);

            // KayitBilgisiGuncelle runs on the header and on every row, each with its own Id,
            // before Ekle; SaveChangesAsync then commits the header and rows together.
            KayitBilgisiGuncelle(fis.Id, fis);
            fis.Satirlar.ForEach(x => KayitBilgisiGuncelle(x.Id, x));
            _selnotia.SatinAlmaIadeFisiDb.Ekle(fis);
            await _selnotia.SaveChangesAsync();

            // Runs only after the save has succeeded, so the source id and description are set
            // only for a stored record.
            KullaniciIslemKaynakIdAta(fis.Id);
            KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}, Cari: {fis.CariUnvan}");
            return Ok();
        }

        /// <summary>
        /// Updates a record from the full posted copy; the route id must equal fis.Id, otherwise
        /// 400.
        /// </summary>
        [HttpPut("{id}")]
        [KullaniciIslemAttribute(KullaniciIslemTuru.SatinAlmaIadeFisiDegistir)]
        public async Task<ActionResult> Guncelle(int id, SatinAlmaIadeFisi fis)
        {
            _logger.LogDebug($"Request Guncelle ({id}): {JsonSerializer.Serialize(fis)}");

            if (id != fis.Id)
                return BadRequest("Id ile fis.id aynı değil");

            SatinAlmaIadeFisiManager manager = new(_selnotia, fis, IsTerminal, KullaniciId);
            manager.MalzemeIzlemeHareketiBilgileriniDoldur();

            SatinAlmaIadeFisiValidator validator = new(_selnotia, fis, KullaniciId);
            List<string> hatalar = validator.KayitIslemiHatalariniAl();
            if (hatalar.Count > 0)
                return BadRequest(hatalar);

            // An unknown id throws instead of returning 400. The context check covers both the
            // stored copy and the posted FirmaNo and DonemNo, and a stored record with
            // ERPFisiIslendi set cannot be changed.
            var db_fis = _selnotia.SatinAlmaIadeFisiDb.IdIleBul(id) ?? throw new InvalidOperationException($"Satın alma iade fişi bulunamadı. Id: {id}");
            if (db_fis.ERPVeritabani != ERPVeritabani || db_fis.FirmaNo != FirmaNo || db_fis.DonemNo != DonemNo || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
                return BadRequest("Firma/Dönem hatalı");
            if (db_fis!.ERPFisiIslendi)
                return BadRequest("Fiş işlendiği için değiştirme yapılamaz");

            // ERPVeritabani, IrsaliyeERPId and ERPFisiIslendi come from the stored copy, so an
            // update cannot change the ERP link or the processed flag.
            fis.ERPVeritabani = db_fis.ERPVeritabani;
            fis.IrsaliyeERPId = db_fis.IrsaliyeERPId;
            fis.ERPFisiIslendi = db_fis.ERPFisiIslendi;

            KayitBilgisiGuncelle(fis.Id, fis);
            fis.Satirlar.ForEach(x => KayitBilgisiGuncelle(x.Id, x));
            // Passes the whole posted graph, header and rows, to EkleGuncelleSil, then commits
            // with one SaveChangesAsync.
            _selnotia.SatinAlmaIadeFisiDb.EkleGuncelleSil(fis);
            await _selnotia.SaveChangesAsync();

            KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}, Cari: {fis.CariUnvan}");
            return Ok();
        }

        /// <summary>
        /// Deletes after the same context check used by IdIleBul. FisSilmeIslemiHatalariniAl
        /// applies the delete rules, and any message it returns blocks the delete with 400.
        /// </summary>
        [HttpDelete("{id}")]
        [KullaniciIslemAttribute(KullaniciIslemTuru.SatinAlmaIadeFisiSil)]
        public async Task<ActionResult> Sil(int id)
        {
            SatinAlmaIadeFisi? fis = _selnotia.SatinAlmaIadeFisiDb.IdIleBul(id);
            if (fis == null)
                return BadRequest("Fiş bulunamadı");
            else if (fis.ERPVeritabani != ERPVeritabani || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
                return BadRequest("Firma/Dönem hatalı");

            SatinAlmaIadeFisiValidator validator = new(_selnotia, fis, KullaniciId);
            List<string> hatalar = validator.FisSilmeIslemiHatalariniAl();
            if (hatalar.Count > 0)
                return BadRequest(hatalar);

            _selnotia.SatinAlmaIadeFisiDb.Sil(fis);
            await _selnotia.SaveChangesAsync();

            KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}, Cari: {fis.CariUnvan}");
            return Ok();
        }

        /// <summary>
        /// Builds a draft from one or more ERP STFICHE records given by id; nothing is persisted
        /// and the computed draft goes back to the client.
        /// </summary>
        [HttpPost("Olustur/ERP/SatinAlmaIrsaliyesi")]
        public ActionResult<SatinAlmaIadeFisi> SatinAlmaIrsaliyesindenIadeFisiOlustur(SatinAlmaIrsaliyesindenSatinAlmaIadeFisiOlusturIstek istek)
        {
            if (istek.Idler == null || istek.Idler.Count == 0)
                return BadRequest("Idler değeri gereklidir");

            LogoContext ctx = _selnotia.GetERPContext(ERPVeritabani);
            FirmContext firm = ctx.GetFirmContext(FirmaNo);
            PeriodContext period = firm.GetPeriodContext(DonemNo);

            // Duplicate ids are dropped first, so [7, 7, 9] becomes [7, 9] and each STFICHE is
            // loaded once.
            List<int> idler = istek.Idler.Distinct().ToList();
            List<LG_FFF_PP_STFICHE> ficheler = [];
            foreach (int id in idler)
            {
                LG_FFF_PP_STFICHE fiche = period.STFICHE.IdIleBul(id)!;
                // Each id must resolve to an STFICHE whose TRCODE is SatınAlmaİrsaliyesi; the
                // first id that fails ends the request with 400.
                if (fiche == null)
                    return BadRequest($"İrsaliye veya faturaya bağlı irsaliye bulunamadı. Id: {id}");
                else if (fiche.TRCODE != STFICHE_TRCODE.SatınAlmaİrsaliyesi)
                    return BadRequest($"Sadece satın alma irsaliyeleri kabul edilir. İrsaliye No: {fiche.FICHENO}");

                // When INVOICEREF is above zero, the linked INVOICE record is attached to the
                // STFICHE so the converter can read it.
                if (fiche.INVOICEREF > 0)
                    fiche.INVOICE = period.INVOICE.IdIleBul(fiche.INVOICEREF)!;

                ficheler.Add(fiche);
            }

            if (idler.Count != ficheler.Count)
                return BadRequest("Idler ile bulunan irsaliye sayısı eşit değil");

            // Lines are loaded in a second pass, so STLINE queries run only after every header has
            // passed its checks.
            foreach (LG_FFF_PP_STFICHE fiche in ficheler)
            {
                fiche.STLINES = period.STLINE.StokFisiReferansiIleBul(fiche.LOGICALREF);
            }

            // The converter merges the STFICHE records and their lines into one draft, using
            // SatirIdleri and Islem from the request; Hesapla then computes the draft before it is
            // returned.
            StokFisiSatinAlmaIadeFisi converter = new(_selnotia, ERPVeritabani, FirmaNo, DonemNo);
            SatinAlmaIadeFisi fis = converter.Olustur(ficheler, istek.SatirIdleri, istek.Islem);
            SatinAlmaIadeFisiManager manager = new(_selnotia, fis, IsTerminal, KullaniciId);
            manager.Hesapla();

            return manager.Get();
        }

        /// <summary>
        /// Hands the listed ids and the user to the service and returns its TopluIslemSonuc. The
        /// action description lists the ids, for example "Fişler: [3, 8]".
        /// </summary>
        [HttpPut("ERPFisleriniIsle")]
        [KullaniciIslemAttribute(KullaniciIslemTuru.SatinAlmaIadeFisiErpFisiIsle)]
        public async Task<TopluIslemSonuc> ERPFisleriniIsle(int[] idler)
        {
            KullaniciIslemAciklamaAta($"Fişler: [{string.Join(", ", idler)}]");

            return await _selnotia.ServiceContext.SatinAlmaIadeFisiService.ERPFisleriniIsleAsync(idler, KullaniciId);
        }

        /// <summary>
        /// Proceeds only when ObjectServiceKullan is set. The record must exist and belong to the
        /// caller's context (otherwise 404), and it must have ERPFisiIslendi set and an
        /// IrsaliyeERPId other than null or 0 (otherwise 400). That id and the parameters go to the
        /// object service, and its string result returns with 200.
        /// </summary>
        [HttpPut("{id}/ERP/Object/Kaydet")]
        public async Task<ActionResult> ObjectIleKaydet(int id)
        {
            SistemParametreleri parametreler = _selnotia.SistemParametreleriniAl(ERPVeritabani, FirmaNo, DonemNo);
            if (parametreler.ObjectServiceKullan == false)
                return BadRequest("Object servisi kullanılmıyor");

            SatinAlmaIadeFisi? fis = _selnotia.SatinAlmaIadeFisiDb.IdIleBul(id);
            if (fis == null)
                return NotFound("Satın alma iade fişi bulunamadı");
            if (fis.ERPVeritabani != ERPVeritabani || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
                return NotFound("Satın alma iade fişi bilgileri uygun değil");
            if (fis.ERPFisiIslendi == false)
                return BadRequest("Satın alma iade fişinin erp fişi bulunmuyor");
            if (fis.IrsaliyeERPId == null || fis.IrsaliyeERPId == 0)
                return BadRequest("Satın alma iade fişinin erp fişi bulunmuyor");

            string sonuc = await _selnotia.ServiceContext.LObjectService.SatisIrsaliyesiGuncelleAsync(FirmaNo, DonemNo, fis.IrsaliyeERPId.Value, parametreler);

            return Ok(sonuc);
        }


        /// <summary>
        /// geriAlmayaZorla defaults to false. Only ERPFicheNotFoundException becomes an ApiResponse
        /// error, with code 1000 and the fiche id in the message; any other exception leaves this
        /// action unhandled.
        /// </summary>
        [HttpPut("{id}/ERPFisleriniGeriAl")]
        [KullaniciIslemAttribute(KullaniciIslemTuru.SatinAlmaIadeFisiErpFisiGeriAl)]
        public ActionResult<API.Models.ApiResponse> ERPFisleriniGeriAl(int id, [FromQuery] bool geriAlmayaZorla = false)
        {
            try
            {
                KullaniciIslemAciklamaAta($"Fiş Id: {id}, Zorla: {geriAlmayaZorla}");
                _selnotia.ServiceContext.SatinAlmaIadeFisiService.ERPFisiniGeriAl(id, geriAlmayaZorla);
                return API.Models.ApiResponse.Ok();
            }
            catch (ERPFicheNotFoundException ex)
            {
                return API.Models.ApiResponse.Error(1000, $"ERP fişi bulunamadı. Fiş ID: {ex.FicheId}, Detay: {ex.Message}");
            }
        }

        /// <summary>
        /// Header edits use one pattern: wrap the posted fiş in a new manager, apply one change and
        /// return manager.Get(). Unlike the row edits further down, these header endpoints do not
        /// call FisToplamlariniHesapla.
        /// </summary>
        [HttpPatch("Goruntule/Degistir/DovizTuruGenel")]
        public SatinAlmaIadeFisi GoruntuleDovizTuruGenelDegistir(SatinAlmaIadeFisiGoruntuleDegistirIstek<DovizTuruGenel> istek)
        {
            SatinAlmaIadeFisiManager manager = new(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.DovizTuruGenelDegistir(istek.Deger);

            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/DovizTuruSatirlar")]
        public SatinAlmaIadeFisi GoruntuleDovizTuruSatirlarDegistir(SatinAlmaIadeFisiGoruntuleDegistirIstek<DovizTuruSatirlar> istek)
        {
            SatinAlmaIadeFisiManager manager = new(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.DovizTuruSatirlarDegistir(istek.Deger);

            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/DovizTuru")]
        public SatinAlmaIadeFisi GoruntuleDovizTuruDegistir(SatinAlmaIadeFisiGoruntuleDegistirIstek<DovizTuru> istek)
        {
            SatinAlmaIadeFisiManager manager = new(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.DovizTuruDegistir(istek.Deger);

            return manager.Get();
        }
        [HttpPatch("Goruntule/Degistir/DovizKuru")]
        public SatinAlmaIadeFisi GoruntuleDovizKuruDegistir(SatinAlmaIadeFisiGoruntuleDegistirIstek<double> istek)
        {
            SatinAlmaIadeFisiManager manager = new(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.DovizKuruDegistir(istek.Deger);

            return manager.Get();
        }

        /// <summary>
        /// No value comes from the request; GuncelDovizKuruAta is called without an argument.
        /// </summary>
        [HttpPatch("Goruntule/Degistir/GuncelDovizKuru")]
        public SatinAlmaIadeFisi GoruntuleGuncelDovizKuruAta(SatinAlmaIadeFisiGoruntuleDegistirIstek istek)
        {
            SatinAlmaIadeFisiManager manager = new(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.GuncelDovizKuruAta();

            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/DovizKuruRaporlama")]
        public SatinAlmaIadeFisi GoruntuleDovizKuruRaporlamaDegistir(SatinAlmaIadeFisiGoruntuleDegistirIstek<double> istek)
        {
            SatinAlmaIadeFisiManager manager = new(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.DovizKuruRaporlamaDegistir(istek.Deger);

            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/GuncelDovizKuruRaporlama")]
        public SatinAlmaIadeFisi GoruntuleGuncelDovizKuruRaporlamaAta(SatinAlmaIadeFisiGoruntuleDegistirIstek istek)
        {
            SatinAlmaIadeFisiManager manager = new(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.GuncelDovizKuruRaporlamaAta();

            return manager.Get();
        }

        /// <summary>
        /// A BarkodSablonuId above zero is used as given; null or 0 falls back to the user's
        /// SatinAlmaIadeFisiBarkodSablonuId. Totals are recomputed, and SatirIndeks is the added
        /// row's position in the returned Satirlar, or -1 when that row object is not in the list.
        /// </summary>
        [HttpPatch("Goruntule/Ekle/Satir/Barkod")]
        public ActionResult<SatinAlmaIadeFisiGoruntuleSatirMalzemeEkleCevap> GoruntuleBarkodIleSatirEkleAsync(SatinAlmaIadeFisiGoruntuleSatirEkleBarkodIstek istek)
        {
            if (string.IsNullOrWhiteSpace(istek.Barkod))
                return BadRequest("Barkod gereklidir");

            SatinAlmaIadeFisiManager manager = new(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            SatinAlmaIadeFisiGoruntuleSatirMalzemeEkleCevap result = new();

            KullaniciParametreleri kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(KullaniciId);
            int? barkodSablonuId = istek.BarkodSablonuId > 0 ? istek.BarkodSablonuId : kullaniciParametreleri.SatinAlmaIadeFisiBarkodSablonuId;

            SatinAlmaIadeFisSatiri yeniSatir = manager.BarkodIleMalzemeEkle(istek.Barkod, istek.Miktar, barkodSablonuId, new()
            {
                SatirTuru = istek.SatirTuru
            });

            manager.FisToplamlariniHesapla();
            result.Fis = manager.Get();
            result.SatirIndeks = result.Fis.Satirlar.IndexOf(yeniSatir);

            return result;
        }

        /// <summary>
        /// Uses the same template fallback as the barcode add; SatirIndeks reports the position of
        /// the row returned by BarkodIleMalzemeCikar, or -1 when it is absent.
        /// </summary>
        [HttpPatch("Goruntule/Cikar/Satir/Barkod")]
        public ActionResult<SatinAlmaIadeFisiGoruntuleSatirIslemCevap> GoruntuleBarkodIleSatirCikar(SatinAlmaIadeFisiGoruntuleSatirCikarBarkodIstek istek)
        {
            if (string.IsNullOrWhiteSpace(istek.Barkod))
                return BadRequest("Barkod gereklidir");

            SatinAlmaIadeFisiManager manager = new(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            SatinAlmaIadeFisiGoruntuleSatirIslemCevap result = new();

            KullaniciParametreleri kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(KullaniciId);
            int? barkodSablonuId = istek.BarkodSablonuId > 0 ? istek.BarkodSablonuId : kullaniciParametreleri.SatinAlmaIadeFisiBarkodSablonuId;

            SatinAlmaIadeFisSatiri kilitlenecekSatir = manager.BarkodIleMalzemeCikar(istek.Barkod, istek.Miktar, barkodSablonuId, new()
            {
                SatirTuru = istek.SatirTuru
            });

            manager.FisToplamlariniHesapla();
            result.Fis = manager.Get();
            result.SatirIndeks = result.Fis.Satirlar.IndexOf(kilitlenecekSatir);

            return result;
        }

        /// <summary>
        /// Needs at least one entry in Malzemeler. SatirIndeks points to the first new row, and
        /// First throws when MalzemeEkle returns an empty list.
        /// </summary>
        [HttpPatch("Goruntule/Ekle/Satir")]
        public ActionResult<SatinAlmaIadeFisiGoruntuleSatirIslemCevap> GoruntuleSatirEkle(SatinAlmaIadeFisiGoruntuleSatirEkleIstek istek)
        {
            if (istek.Malzemeler.Count == 0)
                return BadRequest("Malzeme referansı gereklidir");

            SatinAlmaIadeFisiManager manager = new(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            SatinAlmaIadeFisiGoruntuleSatirIslemCevap result = new();

            List<SatinAlmaIadeFisSatiri> yeniSatirlar = manager.MalzemeEkle(istek.Malzemeler, new()
            {
                SatirTuru = istek.SatirTuru
            });

            manager.FisToplamlariniHesapla();
            result.Fis = manager.Get();
            result.SatirIndeks = result.Fis.Satirlar.IndexOf(yeniSatirlar.First());

            return result;
        }

        /// <summary>
        /// Needs at least one entry in MalzemeIdleri; istek.Miktar goes to MalzemeCikar, and
        /// SatirIndeks points to the first row it returns (First throws on an empty list).
        /// </summary>
        [HttpPatch("Goruntule/Cikar/Satir")]
        public ActionResult<SatinAlmaIadeFisiGoruntuleSatirIslemCevap> GoruntuleSatirCikar(SatinAlmaIadeFisiGoruntuleSatirCikarIstek istek)
        {
            if (istek.MalzemeIdleri.Count == 0)
                return BadRequest("Malzeme referansı gereklidir");

            SatinAlmaIadeFisiManager manager = new(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            SatinAlmaIadeFisiGoruntuleSatirIslemCevap result = new();

            List<SatinAlmaIadeFisSatiri> kilitlenenSatirlar = manager.MalzemeCikar(istek.MalzemeIdleri, istek.Miktar, new()
            {
                SatirTuru = istek.SatirTuru
            });

            manager.FisToplamlariniHesapla();
            result.Fis = manager.Get();
            result.SatirIndeks = result.Fis.Satirlar.IndexOf(kilitlenenSatirlar.First());

            return result;
        }

        /// <summary>
        /// Removes the row at SatirIndeks and recomputes totals; result.SatirIndeks is left at its
        /// default value.
        /// </summary>
        [HttpPatch("Goruntule/Sil/Satir")]
        public ActionResult<SatinAlmaIadeFisiGoruntuleSatirIslemCevap> GoruntuleSatirSil(SatinAlmaIadeFisiGoruntuleSatirIstek istek)
        {
            SatinAlmaIadeFisiManager manager = new(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            SatinAlmaIadeFisiGoruntuleSatirIslemCevap result = new();

            manager.SatirSil(istek.SatirIndeks);
            manager.FisToplamlariniHesapla();
            result.Fis = manager.Get();

            return result;
        }

        /// <summary>
        /// Row edits address a row by its index in the posted Satirlar, so the index must refer to
        /// that same posted order. Every row edit is followed by FisToplamlariniHesapla, so the
        /// header totals reflect the change.
        /// </summary>
        [HttpPatch("Goruntule/Degistir/SatirTuru")]
        public SatinAlmaIadeFisi GoruntuleDegistirSatirTuru(SatinAlmaIadeFisiGoruntuleSatirDegistirIstek<SatinAlmaIadeFisSatiriTuru> istek)
        {
            SatinAlmaIadeFisiManager manager = new(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.SatirTuruDegistir(istek.SatirIndeks, istek.Deger);
            manager.FisToplamlariniHesapla();

            return manager.Get();
        }

        /// <summary>
        /// Deger is an int handed to BirimDegistir for the row at SatirIndeks; totals are
        /// recomputed afterwards.
        /// </summary>
        [HttpPatch("Goruntule/Degistir/Birim")]
        public SatinAlmaIadeFisi GoruntuleDegistirBirim(SatinAlmaIadeFisiGoruntuleSatirDegistirIstek<int> istek)
        {
            SatinAlmaIadeFisiManager manager = new(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.BirimDegistir(istek.SatirIndeks, istek.Deger);
            manager.FisToplamlariniHesapla();

            return manager.Get();
        }

        /// <summary>
        /// The new quantity goes to MiktarDegistir for the row at SatirIndeks before the totals are
        /// recomputed.
        /// </summary>
        [HttpPatch("Goruntule/Degistir/Miktar")]
        public SatinAlmaIadeFisi GoruntuleDegistirMiktar(SatinAlmaIadeFisiGoruntuleSatirDegistirIstek<double> istek)
        {
            SatinAlmaIadeFisiManager manager = new(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.MiktarDegistir(istek.SatirIndeks, istek.Deger);
            manager.FisToplamlariniHesapla();

            return manager.Get();
        }

        /// <summary>
        /// Sends the value to BirimFiyatDegistir; the variant below sends it to
        /// BirimFiyatDovizDegistir, and each is followed by a totals recompute.
        /// </summary>
        [HttpPatch("Goruntule/Degistir/BirimFiyat")]
        public SatinAlmaIadeFisi GoruntuleDegistirBirimFiyat(SatinAlmaIadeFisiGoruntuleSatirDegistirIstek<double> istek)
        {
            SatinAlmaIadeFisiManager manager = new(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.BirimFiyatDegistir(istek.SatirIndeks, istek.Deger);
            manager.FisToplamlariniHesapla();

            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/BirimFiyatDoviz")]
        public SatinAlmaIadeFisi GoruntuleDegistirBirimFiyatDoviz(SatinAlmaIadeFisiGoruntuleSatirDegistirIstek<double> istek)
        {
            SatinAlmaIadeFisiManager manager = new(_selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.BirimFiyatDovizDegistir(istek.SatirIndeks, istek.Deger);
            manager.FisToplamlariniHesapla();

            return manager.Get();
        }
    }
}
