/*
 * Handles sign-in and system settings. Both sign-in routes share KullaniciGirisiYap, which finds
 * the user, checks the user type and password, settles the firm and period, confirms both exist in
 * the user's ERP database, and issues a JWT. The terminal route then asks LicenseManager about the
 * terminal key and returns the result only when the licence is active. The parameter routes read
 * and write SistemParametreleri for the caller's database, firm and period. Before the parameter
 * list is returned, the choice lists for document templates, carriers and warehouses are filled in
 * from the ERP tables.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.SELNOTIA.API.Auth;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.API.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.VELNONIX.API.SDK;
using SOLRETOR.VALVIVEL.Client.Shared.Protos;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    public class SistemController : SELNOTIAControllerBase
    {
        private readonly SELNOTIAUnitOfWork _selnotia;
        private readonly LicenseManager _licenseManager;
        private readonly ILogger<SistemController> _logger;

        public SistemController(SELNOTIAUnitOfWork selnotia, LicenseManager licenseManager, ILogger<SistemController> logger)
        {
            _selnotia = selnotia;
            _licenseManager = licenseManager;
            _logger = logger;
        }

        /// <summary>
        /// Open without authentication, so a client can list a user's firms before signing in. It
        /// returns 400 when the user name is unknown.
        /// </summary>
        [AllowAnonymous]
        [HttpGet("Firmalar")]
        public ActionResult<List<SOLRETOR.Logo.Models.L_CAPIFIRM>> Firmalar([Required] [FromQuery] string kullaniciAdi)
        {
            Kullanici kullanici = _selnotia.KullaniciDb.KullaniciAdiIleBul(kullaniciAdi);
            if (kullanici is null)
            {
                return BadRequest("Kullanıcı bulunamadı");
            }

            return _selnotia.GetERPContext(kullanici.ERPVeritabani)
                        .CAPIFIRM
                        .Listele();
        }

        /// <summary>
        /// Failures are thrown as InvalidOperationException rather than returned, so callers get no
        /// partial result.
        /// </summary>
        private GirisYapSonuc KullaniciGirisiYap(GirisYapIstek istek, KullaniciTuru tur, Configs configs)
        {
            Kullanici kullanici = _selnotia.KullaniciDb.KullaniciAdiIleBul(istek.KullaniciAdi);
            if (kullanici is null)
            {
                throw new InvalidOperationException("Kullanıcı bulunamadı");
            }

            // A WebMobil user passes for both Web and Mobil sign-in. Any other user type must
            // equal the requested tur exactly.
            if (kullanici.Tur != KullaniciTuru.WebMobil && kullanici.Tur != tur)
            {
                throw new InvalidOperationException("Kullanıcı türü uygun değil");
            }

            if (kullanici.Parola != istek.Parola)
            {
                throw new InvalidOperationException("Kullanıcı bilgileri hatalı");
            }

            // A positive value in the request wins, otherwise the user's stored default is used,
            // and a missing default becomes 0. For example, request FirmaNo 0 with stored FirmaNo
            // 3 gives firmaNo 3.
            short firmaNo = istek.FirmaNo > 0 ? istek.FirmaNo : kullanici.FirmaNo.GetValueOrDefault();
            short donemNo = istek.DonemNo > 0 ? istek.DonemNo : kullanici.DonemNo.GetValueOrDefault();
            // This check throws only when both values are 0. If just one is 0, the firm and period
            // lookups below decide the outcome.
            if (firmaNo == 0 && donemNo == 0)
            {
                throw new InvalidOperationException("Firma seçimi gereklidir");
            }

            var firma = _selnotia.GetERPContext(kullanici.ERPVeritabani)
                                          .CAPIFIRM
                                          .Listele()
                                          .FirstOrDefault(x => x.NR == firmaNo);
            // The period must belong to the chosen firm, because FIRMNR is matched as well as NR.
            var donem = _selnotia.GetERPContext(kullanici.ERPVeritabani)
                                            .CAPIPERIOD
                                            .Listele()
                                            .FirstOrDefault(x => x.FIRMNR == firmaNo && x.NR == donemNo);
            if (firma is null || donem is null)
            {
                throw new InvalidOperationException("Firma/Dönem bulunamadı");
            }

            var apiVersiyon = VersionInfo.GetAPIVersionWithCommitHash();
            var veritabaniAdi = configs.SELNOTIAVeritabaniAdi;

            // Only Mobil sign-in marks the token as a terminal token, and the API version with
            // commit hash is embedded in it.
            bool terminal = tur == KullaniciTuru.Mobil;
            string token = JwtAuthHelper.CreateToken(kullanici, firmaNo, donemNo, terminal, apiVersiyon);

            // IntegrationVELNONIX in the result is true only when this lookup returns a client for
            // the chosen database, firm and period.
            VELNONIXApiClient velnonixApiClient = _selnotia.GetVELNONIXApiClientOrDefault(kullanici.ERPVeritabani, firmaNo, donemNo);

            return new GirisYapSonuc()
            {
                KullaniciId = kullanici.Id,
                KullaniciAdi = kullanici.KullaniciAdi,
                ERPVeritabani = kullanici.ERPVeritabani,
                FirmaNo = firmaNo,
                FirmaAdi = firma.NAME,
                DonemNo = donemNo,
                DonemAdi = donem.ToString(),
                YerelParaBirimi = firma.LOCALCTYP,
                RaporlamaDovizTuru = firma.FIRMREPCURR,
                Token = token,
                SELNOTIAVersiyon = apiVersiyon,
                SELNOTIAVeriTabani = veritabaniAdi,
                SELNOTIAVersionRevisionNo = 6,
                IntegrationVELNONIX = velnonixApiClient is not null
            };
        }

        [AllowAnonymous]
        [HttpPost("GirisYap")]
        public ActionResult<GirisYapSonuc> GirisYap(GirisYapIstek istek, Configs configs)
        {
            GirisYapSonuc girisSonuc = KullaniciGirisiYap(istek, KullaniciTuru.Web, configs);

            return girisSonuc;
        }

        [AllowAnonymous]
        [HttpPost("Giris/Terminal")]
        public async Task<ActionResult<GirisYapSonuc>> GirisTerminal(
            [Required] [FromBody] GirisYapTerminalIstek istek,
            Configs configs,
            ILoggerFactory loggerFactory,
            CancellationToken cancellationToken)
        {
            // Credentials are checked before the licence call, so a bad user or password throws
            // before LicenseManager is contacted.
            GirisYapSonuc girisSonuc = KullaniciGirisiYap(istek, KullaniciTuru.Mobil, configs);

            var lisansKontrolIstek = new TerminalLisansKontrolRequest
            {
                YazilimKodu = "r-dys",
                Versiyon = VersionInfo.GetAPIVersion(),
                TerminalAnahtari = istek.LisansNo,
            };
            TerminalLisansKontrolResponse lisansKontrolDonus = await _licenseManager.TerminalLisansBilgileriniAl(lisansKontrolIstek, cancellationToken);
            // Any result other than LisansAktif leads to a warning log and a 400 that carries the
            // result. The token already built in girisSonuc is then not returned.
            if (lisansKontrolDonus.Sonuc == TerminalLisansKontrolSonucu.LisansAktif)
            {
                // The terminal key is taken from the licence response, not copied from the
                // request's LisansNo.
                girisSonuc.LisansNo = lisansKontrolDonus.TerminalAnahtari;

                _logger.LogDebug("Modüller: " + string.Join(", ", lisansKontrolDonus.Lisans.Moduller.Select(x => $"[{x.Kod}] {x.Ad}: {x.Durum}")));

                return girisSonuc;
            }

            _logger.LogWarning("Terminal Lisans Kontrol Sonucu: {Sonuc}", lisansKontrolDonus.Sonuc);

            return BadRequest($"Terminal Lisans Kontrol Sonucu: {lisansKontrolDonus.Sonuc}");
        }

        [HttpGet("Veritabanlari")]
        public List<string> Veritabanlari()
        {
            // Database names are read through the "master" connection string, not through the
            // caller's ERP context.
            string connectionString = ConfigManager.GetConnectionString("master");
            var dbHelper = new DbHelper(connectionString);

            return dbHelper.GetDatabaseNames(true);
        }

        [HttpGet("Parametreler")]
        public List<ParametreView> SistemParametreleriAl()
        {
            // The settings are loaded for the caller's scope and flattened into one ParametreView
            // per property. The lookups below fill in the choice lists of particular entries.
            SistemParametreleri sp = _selnotia.SistemParametreDb.ModelOlarakAl(ERPVeritabani, FirmaNo, DonemNo);
            List<ParametreView> liste = ParameterHelper.GetParameterViewList(sp);

            // First throws if ParameterHelper produced no entry for this property. The same
            // applies to each lookup below.
            ParametreView deger = liste.First(x => x.PropertyName == nameof(SistemParametreleri.EIrsaliyeSablonu));
            var eirsaliyeSablonListe = _selnotia.GetERPContext(ERPVeritabani).LDOCNUM.EIrsaliyeSablonBul(FirmaNo);
            // Each template option uses LOGICALREF as its value and FIRSTNUM as its label.
            deger.Degerler = [.. eirsaliyeSablonListe.Select(x => new ParametreSecenek(x.LOGICALREF, x.FIRSTNUM))];

            deger = liste.First(x => x.PropertyName == nameof(SistemParametreleri.EFaturaSablonu));
            var efaturaSablonListe = _selnotia.GetERPContext(ERPVeritabani).LDOCNUM.EFaturaSablonBul(FirmaNo);
            deger.Degerler = [.. efaturaSablonListe.Select(x => new ParametreSecenek(x.LOGICALREF, x.FIRSTNUM))];

            deger = liste.First(x => x.PropertyName == nameof(SistemParametreleri.EArsivFaturaSablonu));
            var earsivFaturaSablonListe = _selnotia.GetERPContext(ERPVeritabani).LDOCNUM.EArsivSablonBul(FirmaNo);
            deger.Degerler = [.. earsivFaturaSablonListe.Select(x => new ParametreSecenek(x.LOGICALREF, x.FIRSTNUM))];

            deger = liste.First(x => x.PropertyName == nameof(SistemParametreleri.IrsaliyeTasiyiciVarsayilan));
            var tasiyiciListe = _selnotia.GetERPContext(ERPVeritabani).SHPAGENT.Bul();
            // Carrier options use LOGICALREF as the value and CODE as the label.
            deger.Degerler = [.. tasiyiciListe.Select(x => new ParametreSecenek(x.LOGICALREF, x.CODE))];

            deger = liste.First(x => x.PropertyName == nameof(SistemParametreleri.SELNOTIAStokYeriZorunluAmbarlar));
            var isyeriListe = _selnotia.GetERPContext(ERPVeritabani).CAPIDIV.FirmaNoIleBul(FirmaNo);
            // Warehouses are sorted by division number and then warehouse number, so options from
            // the same division stay together.
            var ambarListe = _selnotia.GetERPContext(ERPVeritabani)
                .CAPIWHOUSE
                .FirmaNoIleBul(FirmaNo)
                .OrderBy(x => x.DIVISNR)
                .ThenBy(x => x.NR)
                .ToList();
            deger.Degerler = [.. ambarListe.Select(x => {
                // First throws if a warehouse refers to a division number missing from
                // isyeriListe. For example, division 1 "Merkez" with warehouse 2 "Depo" gives the
                // label "1-Merkez, 2-Depo", with value 2.
                var isyeri = isyeriListe.First(y => y.NR == x.DIVISNR);
                return new ParametreSecenek
                {
                    Deger = x.NR,
                    Aciklama = $"{isyeri.NR}-{isyeri.NAME}, {x.NR}-{x.NAME}"
                };
            })];

            return liste;
        }

        [HttpPut("Parametreler")]
        public async Task<ActionResult> SistemParametreleriKaydet(List<ParametreKaydetIstekParametre> liste)
        {
            // Every incoming pair is stamped with the caller's database, firm and period, so a
            // client cannot write settings for another scope.
            List<SistemParametre> sistemParametreleriListe = [.. liste.Select(x => new SistemParametre
                {
                    ERPVeritabani = ERPVeritabani,
                    FirmaNo = FirmaNo,
                    DonemNo = DonemNo,
                    Parametre = x.Parametre,
                    Deger = x.Deger
                })];

            _selnotia.SistemParametreDb.Guncelle(ERPVeritabani, FirmaNo, DonemNo, sistemParametreleriListe);

            // SaveChangesAsync is awaited before Ok is returned, so the response comes only after
            // the save has finished.
            await _selnotia.SaveChangesAsync();

            return Ok();
        }

    }
}
