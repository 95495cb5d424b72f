/*
 * Handles sign-in, version and settings lookup, and the issuing of long-lived tokens. Web and
 * terminal sign-in share one private routine. It checks the username and password, requires firm
 * and period numbers, and builds the token plus the permission sets. Terminal sign-in then adds
 * two license checks and copies the terminal key into the result. Issuing an integration token
 * requires the calling user to be named ADMIN and the integration module license to be active.
 * Most failures are thrown as InvalidOperationException; only the token endpoint returns Forbid or
 * NotFound.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.API.Authentication;
using SOLRETOR.VELNONIX.API.Models;
using SOLRETOR.VELNONIX.API.Utils;
using System;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Security;
using SOLRETOR.VELNONIX.Infrastructure;
using SOLRETOR.VALVIVEL.Client.Shared.Protos;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    public class SistemController : VELNONIXController
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly LicenseManager _licenseManager;
        private readonly ILogger<SistemController> _logger;
        public SistemController(VELNONIXUnitOfWork velnonix, LicenseManager licenseManager, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _licenseManager = licenseManager;
            _logger = loggerFactory.CreateLogger<SistemController>();
        }

        [AllowAnonymous]
        [HttpPost("Giris")]
        public GirisYapSonuc GirisWeb(GirisYapParametreler parametreler)
        {
            return GirisYap(parametreler);
        }

        [AllowAnonymous]
        [HttpPost("Giris/Terminal")]
        public async Task<GirisYapSonuc> GirisTerminal(GirisYapTerminalParametreler parametreler, CancellationToken cancellationToken)
        {
            // Credentials are checked before any license call, so a wrong password fails without
            // contacting the license manager.
            var girisSonuc = GirisYap(parametreler);

            var modulAktif = await _licenseManager.ProgramModuluKontrolEtAsync("mobil-istasyon-yonetimi", cancellationToken);
            if (!modulAktif)
            {
                throw new InvalidOperationException("'Mobil İstasyon Yönetimi' modül lisansı aktif olmadığı için giriş yapılamaz.");
            }

            // The terminal key sent by the client is checked under a fixed software code and the
            // API's version; only an active result lets sign-in continue.
            var lisansBilgileri = await _licenseManager.TerminalLisansBilgileriniAlAsync(
                new TerminalLisansKontrolRequest()
                {
                    YazilimKodu = "r-mes",
                    TerminalAnahtari = parametreler.LisansNo,
                    Versiyon = VersionInfo.GetAPIVersion()
                },
                cancellationToken);

            if (lisansBilgileri.Sonuc != TerminalLisansKontrolSonucu.LisansAktif)
            {
                throw new InvalidOperationException($"Lisan kontrol sonucu: '{lisansBilgileri.Sonuc}'");
            }

            // The key returned by the license manager, not the one the client sent, is placed on
            // the result.
            girisSonuc.LisansNo = lisansBilgileri.TerminalAnahtari;

            _logger.LogDebug("Terminal Anahtarı alındı.");


            return girisSonuc;
        }

        private GirisYapSonuc GirisYap(GirisYapParametreler parametreler)
        {
            Kullanici kullanici = _velnonix.KullaniciDb.KullaniciAdiIleBul(parametreler.KullaniciAdi);
            if (kullanici == null)
            {
                // An unknown user and a wrong password both throw with the same message text.
                throw new InvalidOperationException("Bilgiler doğru değil");
            }

            CryptoManager manager = new();
            // The typed password is encrypted with the user's id as input and compared with the
            // stored value; the stored password is not decrypted here.
            string sifrelenmis = manager.KullaniciBilgisiSifrele(parametreler.Parola, kullanici.Id);
            if (sifrelenmis != kullanici.Parola)
            {
                throw new InvalidOperationException("Bilgiler doğru değil");
            }

            if (!kullanici.FirmaNo.HasValue || !kullanici.DonemNo.HasValue)
            {
                throw new InvalidOperationException("Kullanıcı firma ve dönem bilgisi tanımlanmalıdır");
            }

            Versiyon versiyon = _velnonix.VersiyonDb.Ilk();

            // Permissions are stored encrypted per user and are decrypted with the same user-id
            // input before being parsed into the result's permission list.
            string aciklanmisYetki = manager.KullaniciBilgisiSifreCoz(kullanici.Yetki, kullanici.Id);
            string apiVersiyon = VersionInfo.GetAPIVersion();
            // Each field-permission list is reduced to field names, one per permission row, before
            // it is mapped into its typed permission set.
            List<KullaniciYetkiUretim> uretimYetkiListesi = _velnonix.KullaniciYetkiUretimDb.KullaniciIdIleBul(kullanici.Id);
            List<KullaniciYetkiMamul> mamulYetkiListesi = _velnonix.KullaniciYetkiMamulDb.KullaniciIdIleBul(kullanici.Id);
            List<KullaniciYetkiSarf> sarfYetkiListesi = _velnonix.KullaniciYetkiSarfDb.KullaniciIdIleBul(kullanici.Id);
            List<KullaniciYetkiSiparis> siparisYetkiListesi = _velnonix.KullaniciYetkiSiparisDb.KullaniciIdIleBul(kullanici.Id);
            // Expiry is midnight at the end of the current local day: a sign-in at 14:30 gets a
            // token ending at 00:00 the next day, and one at 23:59 gets a token that lasts one
            // minute.
            DateTime tokenBitisTarihi = DateTime.Now.Date.AddDays(1);

            // Only the user with id 1 gets the ADMIN role; every other user gets an empty role.
            GirisYapSonuc sonuc = new()
            {
                Token = JWTAuthHelper.CreateToken(kullanici, apiVersiyon, tokenBitisTarihi),
                Rol = kullanici.Id == 1 ? "ADMIN" : string.Empty,
                Yetkiler = StringKullaniciYetki.KullaniciYetkileriniAl(aciklanmisYetki),
                UretimAlanYetkiler = StringKullaniciYetki.KullaniciAlanYetkiDoldur<KullaniciAlanYetkiUretim>(uretimYetkiListesi.Select(x => x.AlanYetki.AlanAdi).ToList()),
                MamulAlanYetkiler = StringKullaniciYetki.KullaniciAlanYetkiDoldur<KullaniciAlanYetkiMamul>(mamulYetkiListesi.Select(x => x.AlanYetki.AlanAdi).ToList()),
                SarfAlanYetkiler = StringKullaniciYetki.KullaniciAlanYetkiDoldur<KullaniciAlanYetkiSarf>(sarfYetkiListesi.Select(x => x.AlanYetki.AlanAdi).ToList()),
                SiparisAlanYetkiler = StringKullaniciYetki.KullaniciAlanYetkiDoldur<KullaniciAlanYetkiSiparis>(siparisYetkiListesi.Select(x => x.AlanYetki.AlanAdi).ToList()),
                VELNONIXVersiyon = versiyon.UygulamaVersiyonu,
                APIVersiyon = apiVersiyon,
                VeritabaniERP = Constants.VERITABANI_ERP,
                VeritabaniVELNONIX = Constants.VERITABANI_VELNONIX,
                FirmaNo = kullanici.FirmaNo.Value,
                DonemNo = kullanici.DonemNo.Value
            };
            return sonuc;
        }

        [AllowAnonymous]
        [HttpGet("Versiyon")]
        public Versiyon Versiyon()
        {
            return _velnonix.VersiyonDb.Ilk();
        }

        [HttpPost("AuthToken")]
        public async Task<ActionResult> CreateAuthTokenAsync([FromQuery][Required] string kullaniciAdi, CancellationToken cancellationToken)
        {
            // The caller is looked up by the id claim in their own token, and the check below
            // compares the username, not the id-1 rule used for the role at sign-in.
            Kullanici kullanici = _velnonix.KullaniciDb.IdIleBul(KullaniciId);
            // Sadece kullanıcı ADMIN ise token alabilir.
            if (kullanici.KullaniciAdi != "ADMIN")
            {
                return Forbid();
            }

            // The token is issued for the user named in the query string, not for the caller.
            Kullanici tokenKullanici = _velnonix.KullaniciDb.KullaniciAdiIleBul(kullaniciAdi);
            if (tokenKullanici == null)
            {
                return NotFound();
            }

            if (!tokenKullanici.FirmaNo.HasValue || !tokenKullanici.DonemNo.HasValue)
            {
                throw new InvalidOperationException("Kullanıcı firma ve dönem bilgisi tanımlanmalıdır");
            }

            var modulAktif = await _licenseManager.ProgramModuluKontrolEtAsync("harici-entegrasyon-ve-is-birligi", cancellationToken);
            if (!modulAktif)
            {
                throw new InvalidOperationException("Harici Entegrasyon ve İşbirliği modül lisansı bulunmuyor");
            }

            // This token carries the version with the commit hash, while sign-in tokens carry the
            // plain API version.
            string apiVersiyon = VersionInfo.GetAPIVersionWithCommitHash();
            // Expiry is today's midnight plus two years, so a request on any day gives a token
            // that ends at 00:00 on that calendar date two years later.
            DateTime tokenBitisTarihi = DateTime.Now.Date.AddYears(2);

            string token = JWTAuthHelper.CreateToken(tokenKullanici, apiVersiyon, tokenBitisTarihi);
            return Ok(token);
        }

        [HttpGet("Ayarlar")]
        public SistemAyarlari SistemAyarlariniAl()
        {
            return _velnonix.SistemAyarlari;
        }
    }
}
