/*
 * Administers roles and their permissions. Every endpoint except Islemler first checks IsAdmin and
 * answers with BadRequest when it fails. Each change is saved through the unit of work, then
 * SELNOTIACacheManager, which IsAdmin reads, is refreshed. Role 1 cannot be deleted or made
 * non-admin here. Admin roles are shown as holding every operation, and their permission list
 * cannot be edited.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.API.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class RollerController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public RollerController(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }

    [HttpGet]
    public ActionResult<List<RolView>> Bul()
    {
        if (!IsAdmin)
            return BadRequest("Rolleri görüntülemek için yönetici yetkisi gerekir");

        List<Rol> roller = _selnotia.RolDb.Bul();
        List<(int RolId, int Sayi)> kullaniciSayilari = _selnotia.RolDb.KullaniciSayilariniAl();
        List<RolYetki> yetkiler = _selnotia.RolYetkiDb.Bul();

        // FirstOrDefault over value tuples yields (0, 0) for a role with no users, so
        // KullaniciSayisi becomes 0 instead of failing. An admin role reports the size of the
        // whole operation catalogue as YetkiSayisi, e.g. 40 if KullaniciIslemHelper.Islemler holds
        // 40, whatever RolYetki rows exist.
        return roller.Select(x => new RolView
        {
            Id = x.Id,
            Ad = x.Ad,
            Aciklama = x.Aciklama,
            Yonetici = x.Yonetici,
            KullaniciSayisi = kullaniciSayilari.FirstOrDefault(y => y.RolId == x.Id).Sayi,
            YetkiSayisi = x.Yonetici ? KullaniciIslemHelper.Islemler.Count : yetkiler.Count(y => y.RolId == x.Id),
        }).ToList();
    }

    [HttpGet("Islemler")]
    public List<KullaniciIslemGrubuView> Islemler() => KullaniciIslemHelper.GrupListesiAl();

    [HttpPost]
    public async Task<ActionResult> Ekle(RolEkleDuzenleIstek istek)
    {
        if (!IsAdmin)
            return BadRequest("Rol eklemek için yönetici yetkisi gerekir");

        if (string.IsNullOrWhiteSpace(istek.Ad))
            return BadRequest("Rol adı zorunludur");

        // New names are checked with AdIleBul. Updates use RolAdiMevcutMu instead, which also
        // receives the role's own id.
        if (_selnotia.RolDb.AdIleBul(istek.Ad) != null)
            return BadRequest("Bu rol adı zaten mevcut");

        Rol rol = new()
        {
            Ad = istek.Ad,
            Aciklama = istek.Aciklama,
            Yonetici = istek.Yonetici,
        };

        _selnotia.RolDb.Ekle(rol);
        await _selnotia.SaveChangesAsync();
        SELNOTIACacheManager.Refresh(_selnotia);

        // The id is read after SaveChangesAsync, so the caller gets the id the save produced.
        return Ok(rol.Id);
    }

    [HttpPut("{id}")]
    public async Task<ActionResult> Guncelle(int id, RolEkleDuzenleIstek istek)
    {
        if (!IsAdmin)
            return BadRequest("Rol düzenlemek için yönetici yetkisi gerekir");

        Rol? rol = _selnotia.RolDb.IdIleBul(id);
        if (rol == null)
            return BadRequest("Rol bulunamadı");

        if (string.IsNullOrWhiteSpace(istek.Ad))
            return BadRequest("Rol adı zorunludur");

        // A blank name is rejected before the uniqueness check, and both run before any field is
        // changed.
        if (_selnotia.RolDb.RolAdiMevcutMu(id, istek.Ad))
            return BadRequest("Bu rol adı zaten mevcut");

        // Together with Sil refusing id 1, this keeps role 1 an admin role through this
        // controller.
        if (rol.Id == 1 && !istek.Yonetici)
            return BadRequest("İlk rol yönetici olmak zorundadır");

        rol.Ad = istek.Ad;
        rol.Aciklama = istek.Aciklama;
        rol.Yonetici = istek.Yonetici;

        _selnotia.RolDb.Guncelle(rol);
        await _selnotia.SaveChangesAsync();
        SELNOTIACacheManager.Refresh(_selnotia);

        return Ok();
    }

    [HttpDelete("{id}")]
    public async Task<ActionResult> Sil(int id)
    {
        if (!IsAdmin)
            return BadRequest("Rol silmek için yönetici yetkisi gerekir");

        if (id == 1)
            return BadRequest("İlk rol silinemez");

        Rol? rol = _selnotia.RolDb.IdIleBul(id);
        if (rol == null)
            return BadRequest("Rol bulunamadı");

        // Deletion is refused while any user still has this role, so no user is left pointing at a
        // removed role.
        if (_selnotia.RolDb.KullaniciSayisi(id) > 0)
            return BadRequest("Bu role bağlı kullanıcılar bulunuyor. Önce kullanıcıların rolünü değiştiriniz.");

        // Permission rows are cleared by passing an empty list before the role is removed. Both
        // changes go out in the single save that follows.
        _selnotia.RolYetkiDb.Guncelle(id, new List<KullaniciIslemTuru>());
        _selnotia.RolDb.Sil(rol);
        await _selnotia.SaveChangesAsync();
        SELNOTIACacheManager.Refresh(_selnotia);

        return Ok();
    }

    [HttpGet("{id}/Yetkiler")]
    public ActionResult<RolYetkileriSonuc> RolYetkileriniAl(int id)
    {
        if (!IsAdmin)
            return BadRequest("Rol yetkilerini görüntülemek için yönetici yetkisi gerekir");

        Rol? rol = _selnotia.RolDb.IdIleBul(id);
        if (rol == null)
            return BadRequest("Rol bulunamadı");

        // The HashSet makes each lookup cheap while the grouped catalogue is flattened. Admin
        // roles get YetkisiVar true for every operation, whatever is stored.
        HashSet<KullaniciIslemTuru> tanimliYetkiler = _selnotia.RolYetkiDb.RolIdIleBul(id).Select(x => x.Islem).ToHashSet();
        return new RolYetkileriSonuc
        {
            RolId = rol.Id,
            RolAdi = rol.Ad,
            Yonetici = rol.Yonetici,
            Yetkiler = KullaniciIslemHelper.GrupListesiAl()
                .SelectMany(x => x.Islemler)
                .Select(x => new RolYetkiView
                {
                    Islem = x.Islem,
                    Ad = x.Ad,
                    Grup = x.Grup,
                    SiraNo = x.SiraNo,
                    YetkisiVar = rol.Yonetici || tanimliYetkiler.Contains(x.Islem)
                }).ToList(),
        };
    }

    [HttpPut("{id}/Yetkiler")]
    public async Task<ActionResult> RolYetkileriniKaydet(int id, List<KullaniciIslemTuru> yetkiler)
    {
        if (!IsAdmin)
            return BadRequest("Rol yetkilerini değiştirmek için yönetici yetkisi gerekir");

        Rol? rol = _selnotia.RolDb.IdIleBul(id);
        if (rol == null)
            return BadRequest("Rol bulunamadı");

        // Admin roles are refused, so their access stays defined by Yonetici alone.
        if (rol.Yonetici)
            return BadRequest("Yönetici rolü tüm işlemleri kapsar, yetkileri değiştirilemez");

        // Zero and any value not defined in KullaniciIslemTuru are rejected, so an arbitrary
        // integer sent in JSON is not stored. Duplicates are not filtered here.
        List<KullaniciIslemTuru> gecersizIslemler = yetkiler.Where(x => x == 0 || !Enum.IsDefined(x)).ToList();
        if (gecersizIslemler.Any())
            return BadRequest("Geçersiz işlem türü gönderildi");

        // The whole submitted list goes to RolYetkiDb.Guncelle, the same call Sil makes with an
        // empty list before deleting a role.
        _selnotia.RolYetkiDb.Guncelle(id, yetkiler);
        await _selnotia.SaveChangesAsync();
        SELNOTIACacheManager.Refresh(_selnotia);

        return Ok();
    }
}
