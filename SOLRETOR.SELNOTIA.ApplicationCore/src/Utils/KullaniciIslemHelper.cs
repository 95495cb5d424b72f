/*
 * Builds a catalogue of the KullaniciIslemTuru members, once and on first use. Each entry's name
 * and group come from its DisplayAttribute, and its SiraNo from the order in which the fields are
 * read. Grouped lists and name lookups are served from this catalogue. Tanimsiz is left out both
 * here and in Islemler.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Utils;

public static class KullaniciIslemHelper
{
    /// <summary>
    /// Lazy defers the reflection until the first call and runs it once; its default mode is
    /// thread-safe.
    /// </summary>
    private static readonly Lazy<List<KullaniciIslemView>> _viewler = new(() => OlusturViewler());

    public static IReadOnlyList<KullaniciIslemTuru> Islemler { get; } = OlusturIslemler();

    public static List<KullaniciIslemGrubuView> GrupListesiAl()
    {
        // Groups are ordered by the smallest SiraNo they contain, so each group appears at the
        // position of its first member.
        return _viewler.Value.GroupBy(x => x.Grup).OrderBy(x => x.Min(y => y.SiraNo)).Select(x => new KullaniciIslemGrubuView { Grup = x.Key, Islemler = x.OrderBy(y => y.SiraNo).ToList() }).ToList();
    }

    public static string AdAl(KullaniciIslemTuru islem)
    {
        // Falls back to the enum's own name when the member is not in the catalogue, as with
        // Tanimsiz.
        return _viewler.Value.FirstOrDefault(x => x.Islem == islem)?.Ad ?? islem.ToString();
    }

    private static List<KullaniciIslemTuru> OlusturIslemler()
    {
        return Enum.GetValues<KullaniciIslemTuru>().Where(x => x != KullaniciIslemTuru.Tanimsiz).ToList();
    }

    private static List<KullaniciIslemView> OlusturViewler()
    {
        var list = new List<KullaniciIslemView>();
        var siraNo = 0;
        // The enum members are the public static fields; SiraNo follows the order in which
        // GetFields returns them.
        var fields = typeof(KullaniciIslemTuru).GetFields(BindingFlags.Public | BindingFlags.Static);
        foreach (var field in fields)
        {
            var islem = (KullaniciIslemTuru)field.GetValue(null)!;
            if (islem == KullaniciIslemTuru.Tanimsiz)
                continue;

            var display = field.GetCustomAttribute<DisplayAttribute>();
            list.Add(new KullaniciIslemView
            {
                Islem = islem,
                Kod = field.Name,
                Ad = display?.Name ?? field.Name,
                Grup = display?.GroupName ?? "Diğer",
                SiraNo = siraNo++
            });
        }

        return list;
    }
}
