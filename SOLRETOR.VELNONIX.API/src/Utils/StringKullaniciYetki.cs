using System.ComponentModel.DataAnnotations;
using System.Reflection;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.API.Utils;

/// <summary>
/// Turns the user's stored permission data into the lists and flag objects the login returns.
/// </summary>
public static class StringKullaniciYetki
{
    /// <summary>
    /// The decoded permission string holds one character per KullaniciYetki, in enum order: the
    /// right whose value is n is granted when character n (zero-based) is '1'. Characters past the
    /// end of the string count as not granted, so "101" grants only ReceteEkle and ReceteSil.
    /// </summary>
    public static List<KullaniciYetki> KullaniciYetkileriniAl(string yetkiler)
    {
        yetkiler ??= string.Empty;

        return Enum.GetValues<KullaniciYetki>()
            .Where(x => (int)x < yetkiler.Length && yetkiler[(int)x] == '1')
            .ToList();
    }

    /// <summary>
    /// Sets every bool property of T whose Display name (or, without one, property name) is in
    /// alanAdlari; the rest stay false. The names are the COLUMNYETKI.COLADI values of the user's
    /// field permissions, compared exactly as stored.
    /// </summary>
    public static T KullaniciAlanYetkiDoldur<T>(List<string> alanAdlari) where T : new()
    {
        var sonuc = new T();
        foreach (PropertyInfo property in typeof(T).GetProperties().Where(x => x.PropertyType == typeof(bool) && x.CanWrite))
        {
            string alanAdi = property.GetCustomAttribute<DisplayAttribute>()?.Name ?? property.Name;
            if (alanAdlari.Contains(alanAdi))
            {
                property.SetValue(sonuc, true);
            }
        }
        return sonuc;
    }
}
