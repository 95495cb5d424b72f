/*
 * Exposes HTTP endpoints for managing application users, their per-user parameters, screen
 * layouts, permissions, login details and activity logs. All reads and writes go through a shared
 * SELNOTIAUnitOfWork: repository calls stage changes, `SaveChangesAsync` commits them, and the
 * user endpoints then call `SELNOTIACacheManager.Refresh`. Adding a Web or WebMobil user also asks
 * the LicenseManager for the program license and compares its usable seats with the stored
 * web-user count. The parameters endpoint merges the user's stored values with option lists read
 * from the caller's ERP database and from local tables for barcode templates, report designs and
 * printers.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.API.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Controllers;

/// <summary>
/// The caller's identity and context (`IsAdmin`, `KullaniciId`, `ERPVeritabani`, `FirmaNo`,
/// `DonemNo`) are not declared here, so they come from SELNOTIAControllerBase. Every admin-only
/// action checks `IsAdmin` first and returns 400 before touching data.
/// </summary>
public class KullanicilarController : SELNOTIAControllerBase
{
    /// <summary>
    /// Unit of work holding the repositories and the ERP context factory; one commit via
    /// `SaveChangesAsync` applies every change staged in a request.
    /// </summary>
    private readonly SELNOTIAUnitOfWork _selnotia;
    /// <summary>
    /// Used only by `Ekle` to read the program license before a Web or WebMobil user is created.
    /// </summary>
    private readonly LicenseManager _licenseManager;
    private readonly ILogger<KullanicilarController> _logger;

    public KullanicilarController(SELNOTIAUnitOfWork selnotia,
        LicenseManager licenseManager,
        ILogger<KullanicilarController> logger)
    {
        _selnotia = selnotia;
        _licenseManager = licenseManager;
        _logger = logger;
    }

    /// <summary>
    /// Returns every user with the password replaced by an empty string, so stored passwords are
    /// never sent in the response.
    /// </summary>
    [HttpGet]
    public List<Kullanici> Get()
    {
        var kullanicilar = _selnotia.KullaniciDb.Bul();

        kullanicilar.ForEach(x => x.Parola = string.Empty);

        return kullanicilar;
    }

    [HttpPost]
    public async Task<ActionResult> Ekle([FromBody] Kullanici kullanici,
        CancellationToken cancellationToken)
    {
        // Checks run in a fixed order: admin right, unique user name, existing role, then license
        // seats. The first failure returns 400 and nothing is saved.
        if (IsAdmin == false)
            return BadRequest("Kullanıcı eklemek için yönetici yetkisi gerekir");


        var mevcutKullanici = _selnotia.KullaniciDb.KullaniciAdiIleBul(kullanici.KullaniciAdi);

        if (mevcutKullanici != null)
            return BadRequest("Bu kullanıcı adı zaten mevcut");

        // `RolId` must point to an existing role, because a null result is rejected.
        var rol = _selnotia.RolDb.IdIleBul(kullanici.RolId);

        if (rol == null)
            return BadRequest("Kullanıcı için geçerli bir rol seçilmelidir");

        // Lisans kontrolu
        if (kullanici.Tur == KullaniciTuru.Web ||
            kullanici.Tur == KullaniciTuru.WebMobil)
        {
            // The license is consulted only for Web and WebMobil users, so other user types skip
            // the seat limit entirely.
            var lisansKontrol = await _licenseManager.ProgramLisansBilgileriniAl(cancellationToken);

            // Unlike the other checks, an inactive license throws instead of returning 400, so the
            // client gets whatever the pipeline produces for unhandled exceptions.
            if (lisansKontrol.Sonuc != VALVIVEL.Client.Shared.Protos.ProgramLisansKontrolSonucu.LisansAktif)
                throw new InvalidOperationException($"Lisans durumu aktif olmadığı için kullanıcı ekleme yapılamaz. Durum: {lisansKontrol.Sonuc}");

            _logger.LogInformation("Kullanıcılar: " + string.Join(", ", lisansKontrol.Lisans.Kullanicilar.Select(x => $"{x.Guid}: {x.Durum}")));

            // The seat limit is the number of license user entries for which `KullanilabilirMi()`
            // returns true. For example, if the license lists five entries and three are usable,
            // the limit is 3.
            var kullaniciLimiti = lisansKontrol.Lisans.Kullanicilar.Count(x => x.KullanilabilirMi());

            var aktifKullaniciSayisi = _selnotia.KullaniciDb.WebKullaniciSayisi();

            // The count is taken before the new user is inserted, hence `>=`. With a limit of 3
            // and 3 existing web users, 3 >= 3 rejects the request; with 2 users it passes and the
            // new user becomes the third.
            if (aktifKullaniciSayisi >= kullaniciLimiti)
                return BadRequest($"Kullanıcı lisans limiti aşıldığı için kullanıcı eklenemiyor. Kullanıcı Limiti: {kullaniciLimiti}. Mevcut: {aktifKullaniciSayisi}.");
        }

        _selnotia.KullaniciDb.Ekle(kullanici);

        await _selnotia.SaveChangesAsync();

        // Runs only after the commit has completed, so the refresh reads the saved user through
        // the same unit of work.
        SELNOTIACacheManager.Refresh(_selnotia);

        return Ok();
    }

    [HttpPut("{id}")]
    public async Task<ActionResult> Guncelle(int id,
        Kullanici kullanici)
    {
        if (IsAdmin == false)
            return BadRequest("Kullanıcı düzenlemek için yönetici yetkisi gerekir");

        // The tracked stored record is edited rather than replaced with the incoming object. Any
        // field not copied below keeps its stored value.
        var eskiKayit = _selnotia.KullaniciDb.IdIleBul(id);

        if (eskiKayit == null)
            return BadRequest("Kullanıcı bulunamadı");

        var mevcutKullanici = _selnotia.KullaniciDb.KullaniciAdiIleBul(kullanici.KullaniciAdi);

        // The name clash is ignored when the match is the record being edited, so a user can be
        // saved again under its own unchanged name.
        if (mevcutKullanici != null &&
            mevcutKullanici.Id != id)
            return BadRequest("Bu kullanıcı adı zaten mevcut");

        var rol = _selnotia.RolDb.IdIleBul(kullanici.RolId);

        if (rol == null)
            return BadRequest("Kullanıcı için geçerli bir rol seçilmelidir");

        eskiKayit.KullaniciAdi = kullanici.KullaniciAdi;
        eskiKayit.ERPVeritabani = kullanici.ERPVeritabani;
        eskiKayit.DonemNo = kullanici.DonemNo;
        eskiKayit.FirmaNo = kullanici.FirmaNo;
        eskiKayit.RolId = kullanici.RolId;
        eskiKayit.Aktif = kullanici.Aktif;
        eskiKayit.Tur = kullanici.Tur;

        // A blank or whitespace password keeps the stored one. This pairs with `Get`, which always
        // sends an empty password, so a client can send an edited user back without resetting its
        // password.
        if (string.IsNullOrWhiteSpace(kullanici.Parola) == false)
            eskiKayit.Parola = kullanici.Parola;

        _selnotia.KullaniciDb.Guncelle(eskiKayit);

        await _selnotia.SaveChangesAsync();

        SELNOTIACacheManager.Refresh(_selnotia);

        return Ok();
    }

    [HttpDelete("{id}")]
    public async Task<ActionResult> Sil(int id)
    {
        if (IsAdmin == false)
            return BadRequest("Kullanıcı silmek için yönetici yetkisi gerekir");

        var kullanici = _selnotia.KullaniciDb.IdIleBul(id);

        if (kullanici == null)
            return BadRequest("Kullanıcı bulunamadı");

        // Both the user with Id 1 and any user named exactly "ADMIN" are protected. The name
        // comparison is ordinal and case-sensitive, so "admin" does not match it.
        if (kullanici.Id == 1 ||
            kullanici.KullaniciAdi == "ADMIN")
            return BadRequest("Admin kullanıcısı silinemez");

        _selnotia.KullaniciDb.Sil(kullanici);

        await _selnotia.SaveChangesAsync();

        SELNOTIACacheManager.Refresh(_selnotia);

        return Ok();
    }

    /// <summary>
    /// The stored values come from user `id`, but every option list is read from the caller's own
    /// ERP database and firm (`ERPVeritabani`, `FirmaNo`), not from those of the user being edited.
    /// </summary>
    [HttpGet("{id}/Parametreler")]
    public List<ParametreView> KullaniciParametreleriniAl(int id)
    {
        var logoContext = _selnotia.GetERPContext(ERPVeritabani);

        var kullaniciParametreleri = _selnotia.KullaniciParametreDb.ModelOlarakAl(id);

        var parametreler = ParameterHelper.GetParameterViewList(kullaniciParametreleri);

        var kullanicilar = logoContext.CAPIUSER.Listele();
        var isyerleri = logoContext.CAPIDIV.FirmaNoIleBul(FirmaNo);
        // Warehouses are sorted by division number and then by warehouse number, and that order
        // carries over to the warehouse option list built below.
        var ambarlar = logoContext.CAPIWHOUSE.FirmaNoIleBul(FirmaNo)
            .OrderBy(x => x.DIVISNR)
            .ThenBy(x => x.NR)
            .ToList();

        // Each ERP user becomes an option whose value is its `NR` and whose label is its `NAME`;
        // every user returned by `Listele` is included.
        var aktifKullanicilar = kullanicilar
            .Select(x => new ParametreSecenek
            {
                Deger = x.NR,
                Aciklama = x.NAME
            })
            .ToList();

        // `First` throws if no parameter has this name, so this name and the e-document and
        // barcode names below must always be present in the list from `GetParameterViewList`.
        parametreler.First(x => x.PropertyName == "ERPKullaniciNo").Degerler = aktifKullanicilar;

        var eIrsaliyeSablonlari = parametreler.First(x => x.PropertyName == "EIrsaliyeSablonu");
        var eIrsaliyeSablonlar = _selnotia.GetERPContext(ERPVeritabani).LDOCNUM.EIrsaliyeSablonBul(FirmaNo);
        // Each e-dispatch template option uses `LOGICALREF` as the stored value and `FIRSTNUM` as
        // the label; the e-invoice and e-archive lists below follow the same pattern.
        eIrsaliyeSablonlari.Degerler = eIrsaliyeSablonlar.Select(x => new ParametreSecenek(x.LOGICALREF, x.FIRSTNUM)).ToList();

        var eFaturaSablonlari = parametreler.First(x => x.PropertyName == "EFaturaSablonu");
        var eFaturaSablonlar = _selnotia.GetERPContext(ERPVeritabani).LDOCNUM.EFaturaSablonBul(FirmaNo);
        eFaturaSablonlari.Degerler = eFaturaSablonlar.Select(x => new ParametreSecenek(x.LOGICALREF, x.FIRSTNUM)).ToList();

        var eArsivFaturaSablonlari = parametreler.First(x => x.PropertyName == "EArsivFaturaSablonu");
        var eArsivFaturaSablonlar = _selnotia.GetERPContext(ERPVeritabani).LDOCNUM.EArsivSablonBul(FirmaNo);
        eArsivFaturaSablonlari.Degerler = eArsivFaturaSablonlar.Select(x => new ParametreSecenek(x.LOGICALREF, x.FIRSTNUM)).ToList();

        var barkodSablonlar = _selnotia.BarkodSablonuDb.Listele();
        // One list instance is assigned to all eleven barcode-template parameters, so they share
        // the same object rather than holding copies.
        var barkodSecenekler = barkodSablonlar.Select(x => new ParametreSecenek(x.Id, x.Aciklama)).ToList();

        var malCikisFisiBarkodSablonParametre = parametreler.First(x => x.PropertyName == "MalCikisFisiBarkodSablonuId");
        var sevkiyatBilesenKontrolBarkodSablonParametre = parametreler.First(x => x.PropertyName == "SevkiyatBilesenKontrolBarkodSablonuId");
        var malKabulFisiBarkodSablonParametre = parametreler.First(x => x.PropertyName == "MalKabulFisiBarkodSablonuId");
        var depoTransferFisiBarkodSablonParametre = parametreler.First(x => x.PropertyName == "DepoTransferFisiBarkodSablonuId");
        var malCikisHazirlikFisiBarkodSablonParametre = parametreler.First(x => x.PropertyName == "MalCikisHazirlikFisiBarkodSablonuId");
        var malCikisYuklemeFisiBarkodSablonParametre = parametreler.First(x => x.PropertyName == "MalCikisYuklemeFisiBarkodSablonuId");
        var satinAlmaIadeFisiBarkodSablonParametre = parametreler.First(x => x.PropertyName == "SatinAlmaIadeFisiBarkodSablonuId");
        var satisIadeFisiBarkodSablonParametre = parametreler.First(x => x.PropertyName == "SatisIadeFisiBarkodSablonuId");
        var sayimFisiBarkodSablonuParametre = parametreler.First(x => x.PropertyName == "SayimFisiBarkodSablonuId");
        var stokYonetimBarkodSablonuIdParametre = parametreler.First(x => x.PropertyName == "StokYonetimBarkodSablonuId");
        var paketlemeFisiBarkodSablonuParametre = parametreler.First(x => x.PropertyName == "PaketlemeFisiBarkodSablonuId");


        malCikisFisiBarkodSablonParametre.Degerler = barkodSecenekler;
        sevkiyatBilesenKontrolBarkodSablonParametre.Degerler = barkodSecenekler;
        malKabulFisiBarkodSablonParametre.Degerler = barkodSecenekler;
        depoTransferFisiBarkodSablonParametre.Degerler = barkodSecenekler;
        malCikisHazirlikFisiBarkodSablonParametre.Degerler = barkodSecenekler;
        malCikisYuklemeFisiBarkodSablonParametre.Degerler = barkodSecenekler;
        satinAlmaIadeFisiBarkodSablonParametre.Degerler = barkodSecenekler;
        satisIadeFisiBarkodSablonParametre.Degerler = barkodSecenekler;
        sayimFisiBarkodSablonuParametre.Degerler = barkodSecenekler;
        stokYonetimBarkodSablonuIdParametre.Degerler = barkodSecenekler;
        paketlemeFisiBarkodSablonuParametre.Degerler = barkodSecenekler;

        var raporTasarimlar = _selnotia.RaporTasarimiDb.Listele().ToList();
        var yaziciTerminaller = _selnotia.YaziciTerminalDb.Listele().ToList();


        // Report designs are split by `Tur`, one list per design type. Each list offers the design
        // `Id` as value and `Ad` as label.
        var rtListe1 = raporTasarimlar.Where(x => x.Tur == RaporTasarimiTuru.MalCikis).Select(x => new ParametreSecenek(x.Id, x.Ad)).ToList();
        var rtListe2 = raporTasarimlar.Where(x => x.Tur == RaporTasarimiTuru.MalKabul).Select(x => new ParametreSecenek(x.Id, x.Ad)).ToList();
        var rtListe3 = raporTasarimlar.Where(x => x.Tur == RaporTasarimiTuru.DepoTransfer).Select(x => new ParametreSecenek(x.Id, x.Ad)).ToList();
        var rtListe4 = raporTasarimlar.Where(x => x.Tur == RaporTasarimiTuru.MalKabulBarkod).Select(x => new ParametreSecenek(x.Id, x.Ad)).ToList();
        var rtListe5 = raporTasarimlar.Where(x => x.Tur == RaporTasarimiTuru.SevkiyatPlaniCari).Select(x => new ParametreSecenek(x.Id, x.Ad)).ToList();
        var rtListe6 = raporTasarimlar.Where(x => x.Tur == RaporTasarimiTuru.SevkiyatPlaniMalzeme).Select(x => new ParametreSecenek(x.Id, x.Ad)).ToList();
        var rtListe7 = raporTasarimlar.Where(x => x.Tur == RaporTasarimiTuru.SevkiyatPlaniSiparis).Select(x => new ParametreSecenek(x.Id, x.Ad)).ToList();
        var rtListe8 = raporTasarimlar.Where(x => x.Tur == RaporTasarimiTuru.KoliPalet).Select(x => new ParametreSecenek(x.Id, x.Ad)).ToList();
        var rtListe9 = raporTasarimlar.Where(x => x.Tur == RaporTasarimiTuru.MalzemeStokYeriRaporu).Select(x => new ParametreSecenek(x.Id, x.Ad)).ToList();
        var rtListe10 = raporTasarimlar.Where(x => x.Tur == RaporTasarimiTuru.StokYeri).Select(x => new ParametreSecenek(x.Id, x.Ad)).ToList();
        var rtListe11 = raporTasarimlar.Where(x => x.Tur == RaporTasarimiTuru.MalzemeBilesen).Select(x => new ParametreSecenek(x.Id, x.Ad)).ToList();
        var rtListe12 = raporTasarimlar.Where(x => x.Tur == RaporTasarimiTuru.StokYonetim).Select(x => new ParametreSecenek(x.Id, x.Ad)).ToList();
        var rtListe13 = raporTasarimlar.Where(x => x.Tur == RaporTasarimiTuru.Malzeme).Select(x => new ParametreSecenek(x.Id, x.Ad)).ToList();

        // These names are looked up with `FirstOrDefault` and assigned only when present, so any
        // of them may be absent without an error.
        var malCikisFisiTasarimParametre = parametreler.FirstOrDefault(x => x.PropertyName == "MalCikisFisiVarsayilanTasarim");
        var malKabulFisiTasarimParametre = parametreler.FirstOrDefault(x => x.PropertyName == "MalKabulFisiVarsayilanTasarim");
        var malKabulFisiBarkodTasarimParametre = parametreler.FirstOrDefault(x => x.PropertyName == "MalKabulFisiBarkodVarsayilanTasarim");
        var depoTransferiFisiTasarimParametre = parametreler.FirstOrDefault(x => x.PropertyName == "DepoTransferiFisiVarsayilanTasarim");
        var sevkiyatPlaniFisiCariTasarimParametre = parametreler.FirstOrDefault(x => x.PropertyName == "SevkiyatPlaniFisiCariVarsayilanTasarim");
        var sevkiyatPlaniFisiMalzemeTasarimParametre = parametreler.FirstOrDefault(x => x.PropertyName == "SevkiyatPlaniFisiMalzemeVarsayilanTasarim");
        var sevkiyatPlaniFisiSiparisTasarimParametre = parametreler.FirstOrDefault(x => x.PropertyName == "SevkiyatPlaniFisiSiparisVarsayilanTasarim");
        var koliTasarimParametre = parametreler.FirstOrDefault(x => x.PropertyName == "KoliVarsayilanTasarim");
        var paletTasarimParametre = parametreler.FirstOrDefault(x => x.PropertyName == "PaletVarsayilanTasarim");
        var malzemeStokYeriTasarimParametre = parametreler.FirstOrDefault(x => x.PropertyName == "MalzemeStokYeriRaporuVarsayilanTasarim");
        var stokYeriTasarimParametre = parametreler.FirstOrDefault(x => x.PropertyName == "StokYeriVarsayilanTasarim");
        var malzemeBilesenTasarimParametre = parametreler.FirstOrDefault(x => x.PropertyName == "MalzemeBilesenVarsayilanTasarim");
        var stokYonetimTasarimParametre = parametreler.FirstOrDefault(x => x.PropertyName == "StokYonetimVarsayilanTasarim");
        var malzemeTasarimParametre = parametreler.FirstOrDefault(x => x.PropertyName == "MalzemeVarsayilanTasarim");

        if (malCikisFisiTasarimParametre != null)
            malCikisFisiTasarimParametre.Degerler = rtListe1;
        if (malKabulFisiTasarimParametre != null)
            malKabulFisiTasarimParametre.Degerler = rtListe2;
        if (malKabulFisiBarkodTasarimParametre != null)
            malKabulFisiBarkodTasarimParametre.Degerler = rtListe4;
        if (depoTransferiFisiTasarimParametre != null)
            depoTransferiFisiTasarimParametre.Degerler = rtListe3;
        if (sevkiyatPlaniFisiCariTasarimParametre != null)
            sevkiyatPlaniFisiCariTasarimParametre.Degerler = rtListe5;
        if (sevkiyatPlaniFisiMalzemeTasarimParametre != null)
            sevkiyatPlaniFisiMalzemeTasarimParametre.Degerler = rtListe6;
        if (sevkiyatPlaniFisiSiparisTasarimParametre != null)
            sevkiyatPlaniFisiSiparisTasarimParametre.Degerler = rtListe7;
        // Box and pallet defaults both draw from the KoliPalet design list (`rtListe8`).
        if (koliTasarimParametre != null)
            koliTasarimParametre.Degerler = rtListe8;
        if (paletTasarimParametre != null)
            paletTasarimParametre.Degerler = rtListe8;
        if (malzemeStokYeriTasarimParametre != null)
            malzemeStokYeriTasarimParametre.Degerler = rtListe9;
        if (stokYeriTasarimParametre != null)
            stokYeriTasarimParametre.Degerler = rtListe10;
        if (malzemeBilesenTasarimParametre != null)
            malzemeBilesenTasarimParametre.Degerler = rtListe11;
        if (stokYonetimTasarimParametre != null)
            stokYonetimTasarimParametre.Degerler = rtListe12;
        if (malzemeTasarimParametre != null)
            malzemeTasarimParametre.Degerler = rtListe13;

        // Each warehouse label combines its division and the warehouse itself. For example,
        // division 1 "Merkez" with warehouse 0 "Ana" gives "1-Merkez, 0-Ana". `First` throws if a
        // warehouse's `DIVISNR` has no matching division in the firm's division list.
        var ambarSekenekler = ambarlar.Select(x =>
        {
            var isyeri = isyerleri.First(y => y.NR == x.DIVISNR);

            return new ParametreSecenek
            {
                Deger = x.NR,
                Aciklama = $"{isyeri.NR}-{isyeri.NAME}, {x.NR}-{x.NAME}"
            };
        }).ToList();

        // The same warehouse option list is given to the seven warehouse-related parameters named
        // in the switch; every other parameter is left as set above.
        foreach (var parametre in parametreler)
        {
            switch (parametre.PropertyName)
            {
                case "Ambarlar":
                case "VarsayilanGirisAmbari":
                case "VarsayilanCikisAmbari":
                case "AmbarlarGirisGoruntule":
                case "AmbarlarCikisGoruntule":
                case "AmbarlarGirisOnayla":
                case "AmbarlarCikisOnayla":
                    parametre.Degerler = ambarSekenekler;
                    break;
            }
        }

        return parametreler;
    }

    /// <summary>
    /// Admin-only. The whole list is handed to the repository for user `id` and committed. Unlike
    /// the user endpoints, no cache refresh follows.
    /// </summary>
    [HttpPut("{id}/Parametreler")]
    public async Task<ActionResult> KullaniciParametreleriniKaydet(int id,
        List<KullaniciParametre> parametreler)
    {
        if (IsAdmin == false)
            return BadRequest("Kullanıcı parametrelerini düzenlemek için yönetici yetkisi gerekir");

        _selnotia.KullaniciParametreDb.Guncelle(id, parametreler);

        await _selnotia.SaveChangesAsync();

        return Ok();
    }

    [HttpGet("Yetkilerim")]
    public KullaniciYetkileriSonuc Yetkilerim()
    {
        // Role and permissions come from the cache, not the database, keyed by the caller's own
        // id. A user without a role gets `RolId` 0 and an empty role name.
        var rol = SELNOTIACacheManager.RolAl(KullaniciId);
        var yetkiler = SELNOTIACacheManager.YetkileriAl(KullaniciId);

        var sonuc = new KullaniciYetkileriSonuc
        {
            KullaniciId = KullaniciId,
            RolId = rol?.Id ?? 0,
            RolAdi = rol?.Ad ?? string.Empty,
            AdminMi = IsAdmin,
            Yetkiler = yetkiler
        };

        return sonuc;
    }

    /// <summary>
    /// Returns the caller-visible layout of user `id` whose `Tur` equals `tur` exactly. If none
    /// matches, the null value is returned, which the default ASP.NET Core formatters send as 204
    /// No Content.
    /// </summary>
    [HttpGet("{id}/Duzen/{tur}")]
    public ActionResult<KullaniciDuzen> KullaniciDuzenGetir(int id, string tur)
    {
        if (string.IsNullOrWhiteSpace(tur))
            return BadRequest();

        var kullaniciDuzenleri = _selnotia.KullaniciDuzenDb.KullaniciIdIleBul(id);
        var kullaniciDuzen = kullaniciDuzenleri.FirstOrDefault(x => x.Tur == tur);
        return kullaniciDuzen;
    }

    [HttpPut("{id}/Duzen")]
    public async Task<ActionResult> KullaniciDuzenGuncelle(int id, KullaniciDuzen kullaniciDuzen)
    {
        // A user may change their own layout; changing another user's layout requires admin
        // rights.
        if (id != KullaniciId && IsAdmin == false)
            return BadRequest("Başka bir kullanıcının düzenini değiştirmek için yönetici yetkisi gerekir");

        _selnotia.KullaniciDuzenDb.Guncelle(id, kullaniciDuzen.Deger, kullaniciDuzen.Tur);
        await _selnotia.SaveChangesAsync();
        return Ok();
    }

    /// <summary>
    /// `AllowAnonymous` lets this run without an authenticated user. Given a user name, it returns
    /// that user's stored firm and period plus the firm list from that user's ERP database.
    /// </summary>
    [AllowAnonymous]
    [HttpGet("GirisBilgileri")]
    public ActionResult<KullaniciGirisBilgileriSonuc> Firmalar([Required][FromQuery] string kullaniciAdi)
    {
        var kullanici = _selnotia.KullaniciDb.KullaniciAdiIleBul(kullaniciAdi);

        if (kullanici == null)
            return BadRequest("Kullanıcı bulunamadı");

        // The ERP context is chosen by the looked-up user's `ERPVeritabani`, not by the caller's,
        // since an anonymous caller has none.
        var logoContext = _selnotia.GetERPContext(kullanici.ERPVeritabani);
        var sonuc = new KullaniciGirisBilgileriSonuc();

        sonuc.FirmaNo = kullanici.FirmaNo;
        sonuc.DonemNo = kullanici.DonemNo;
        sonuc.Firmalar = logoContext.CAPIFIRM.Listele();

        return sonuc;
    }

    /// <summary>
    /// Logs are always limited to the caller's ERP database, firm and period. Paging values and the
    /// optional filter are passed through unchanged to the repository, which builds the page.
    /// </summary>
    [HttpGet("Loglar")]
    public SayfaListe<KullaniciLog> Loglar([Required][FromQuery] int sayfaNo,
        [Required][FromQuery] int satirLimiti,
        [FromQuery] KullaniciLogFiltre filtre)
    {
        var loglar = _selnotia.KullaniciLogDb.Bul(ERPVeritabani,
            FirmaNo,
            DonemNo,
            sayfaNo,
            satirLimiti,
            filtre);

        return loglar;
    }
}
