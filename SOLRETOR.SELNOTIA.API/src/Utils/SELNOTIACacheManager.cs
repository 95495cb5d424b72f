/*
 * Process-wide, in-memory copy of users, roles and role permissions, loaded by Refresh and queried
 * by user id. The queries give a user's role, administrator status and permitted operations.
 * Refresh assigns each static collection a new instance one after another, so a reader holding an
 * old reference keeps that snapshot.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Utils;

public static class SELNOTIACacheManager
{
    public static List<Kullanici> Kullanicilar { get; set; } = new();
    public static List<Rol> Roller { get; set; } = new();
    public static Dictionary<int, HashSet<KullaniciIslemTuru>> RolYetkileri { get; set; } = new();

    public static void Refresh(SELNOTIAUnitOfWork selnotia)
    {
        Kullanicilar = selnotia.KullaniciDb.Bul();
        Roller = selnotia.RolDb.Bul();
        // Groups permission rows by RolId into a set of Islem values per role. A role with no rows
        // gets no key; for example, rows (2,A), (2,B), (2,A) give {2: {A, B}}.
        RolYetkileri = selnotia.RolYetkiDb.Bul()
            .GroupBy(x => x.RolId)
            .ToDictionary(x => x.Key, x => x.Select(y => y.Islem).ToHashSet());
    }

    public static Rol RolAl(int kullaniciId)
    {
        var kullanici = Kullanicilar.FirstOrDefault(x => x.Id == kullaniciId);
        if (kullanici == null)
        {
            throw new InvalidOperationException($"Kullanıcı bulunamadı. Id: {kullaniciId}");
        }
        // First throws InvalidOperationException when the user's RolId matches no cached role.
        return Roller.First(x => x.Id == kullanici.RolId);
    }

    /// <summary>
    /// An unknown user id throws rather than returning false. Every caller below therefore fails
    /// for users missing from the cache.
    /// </summary>
    public static bool AdminMi(int kullaniciId)
    {
        var kullanici = Kullanicilar.FirstOrDefault(x => x.Id == kullaniciId);
        if (kullanici == null)
        {
            throw new InvalidOperationException($"Kullanıcı cache bulunamadı. Id: {kullaniciId}");
        }
        var rol = RolAl(kullaniciId);
        return rol?.Yonetici == true;
    }

    public static bool YetkisiVarMi(int kullaniciId, KullaniciIslemTuru islem)
    {
        // An administrator role passes every check without consulting RolYetkileri.
        if (AdminMi(kullaniciId))
        {
            return true;
        }

        var rol = RolAl(kullaniciId);
        return RolYetkileri.TryGetValue(rol.Id, out var yetkiler)
            && yetkiler.Contains(islem);
    }

    public static List<KullaniciIslemTuru> YetkileriAl(int kullaniciId)
    {
        if (AdminMi(kullaniciId))
        {
            // Administrators receive the whole Islemler list. Other users get their role's set, or
            // an empty list when the role has no permission rows.
            return KullaniciIslemHelper.Islemler.ToList();
        }

        var rol = RolAl(kullaniciId);
        if (!RolYetkileri.TryGetValue(rol.Id, out var yetkiler))
        {
            return new List<KullaniciIslemTuru>();
        }
        return yetkiler.ToList();
    }
}
