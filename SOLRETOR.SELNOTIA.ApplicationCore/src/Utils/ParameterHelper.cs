/*
 * Converts the three parameter classes to and from display and storage forms by reflection.
 * ObjectToList turns each property into a ParametreView with category, display name, description,
 * type tag and value text, and adds the option list for enums. The ListToObject methods go the
 * other way: they start from a new instance's defaults and overwrite the properties named in
 * stored name/value rows. ObjectToString and StringToObject define the shared text format. Doubles
 * use '.' decimals, lists are comma-joined and enums are stored as integers. Unsupported property
 * types throw NotImplementedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Reflection;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Utils;

public static class ParameterHelper
{
    public static List<ParametreView> GetParameterViewList(KullaniciParametreleri parametreler)
    {
        return ObjectToList(parametreler);
    }

    public static List<ParametreView> GetParameterViewList(SistemParametreleri parametreler)
    {
        return ObjectToList(parametreler);
    }

    public static List<ParametreView> GetParameterViewList(MalzemeParametreleri parametreler)
    {
        return ObjectToList(parametreler);
    }

    public static List<ParametreView> ObjectToList(object values)
    {
        var list = new List<ParametreView>();
        var properties = values.GetType().GetProperties();

        foreach (var property in properties)
        {
            // Grup
            var category = (property.GetCustomAttributes(typeof(CategoryAttribute), true).FirstOrDefault() as CategoryAttribute)?.Category ?? string.Empty;

            // Görüntü Adı
            var propertyName = (property.GetCustomAttributes(typeof(DisplayAttribute), true).FirstOrDefault() as DisplayAttribute)?.Name ?? property.Name;

            // Açıklama
            var description = property.GetCustomAttributes(typeof(DescriptionAttribute), true).FirstOrDefault() as DescriptionAttribute;

            // Required is true for every type that is not Nullable<T>, including string and list
            // properties, because only Nullable<T> has an underlying type.
            var parametre = new ParametreView
            {
                Category = category,
                PropertyName = property.Name,
                Tur = ParametreTuruAl(property.PropertyType),
                Required = Nullable.GetUnderlyingType(property.PropertyType) == null,
                Ad = propertyName,
                Aciklama = description?.Description ?? string.Empty,
                Deger = ObjectToString(property.GetValue(values)),
                DegerObj = property.GetValue(values)
            };

            // Only plain enum properties get options; a Nullable enum is not IsEnum, so its
            // Degerler stays unset.
            if (property.PropertyType.IsEnum)
            {
                parametre.Degerler = [];

                foreach (var name in Enum.GetNames(property.PropertyType))
                {
                    // The enum member's field carries the DisplayAttribute; without one the raw
                    // member name is shown.
                    var display = property.PropertyType.GetMember(name).First().GetCustomAttribute<DisplayAttribute>();
                    var value = Enum.Parse(property.PropertyType, name);

                    var secenek = new ParametreSecenek
                    {
                        Aciklama = display?.Name ?? name,
                        Deger = Convert.ToInt32(value)
                    };

                    parametre.Degerler.Add(secenek);
                }
            }

            list.Add(parametre);
        }

        return list;
    }

    public static SistemParametreleri ListToObjectSistem(List<SistemParametre> list)
    {
        var values = new SistemParametreleri();
        foreach (var item in list)
        {
            // Rows are matched to properties by exact name, and rows naming no property are
            // ignored.
            var property = typeof(SistemParametreleri).GetProperty(item.Parametre);

            if (property != null)
            {
                var value = StringToObject(item.Deger, property.PropertyType);
                // A null result, produced by empty text for any non-string type, keeps the
                // constructor's default; unparsable text throws from the Parse calls instead.
                if (value != null)
                    property.SetValue(values, value);
            }
        }

        return values;
    }

    public static KullaniciParametreleri ListToObjectKullanici(List<KullaniciParametre> list)
    {
        var values = new KullaniciParametreleri();
        foreach (var item in list)
        {
            var property = typeof(KullaniciParametreleri).GetProperty(item.Parametre);

            if (property != null)
            {
                var value = StringToObject(item.Deger, property.PropertyType);
                if (value != null)
                    property.SetValue(values, value);
            }
        }

        return values;
    }

    public static MalzemeParametreleri ListToObjectMalzeme(List<MalzemeParametre> list)
    {
        var values = new MalzemeParametreleri();
        foreach (var item in list)
        {
            var property = typeof(MalzemeParametreleri).GetProperty(item.Parametre);

            if (property != null)
            {
                var value = StringToObject(item.Deger, property.PropertyType);
                if (value != null)
                    property.SetValue(values, value);
            }
        }

        return values;
    }

    /// <summary>
    /// Enums map to their underlying type's tag, e.g. an int-backed enum gives Int. Nullable types
    /// map through their underlying type, so int? gives Int, and any IList such as
    /// List&lt;short&gt; gives List. Other types, e.g. decimal or DateTime, throw.
    /// </summary>
    private static ParametreTuru ParametreTuruAl(Type type)
    {
        if (type == typeof(string))
        {
            return ParametreTuru.String;
        }
        else if (type == typeof(bool))
        {
            return ParametreTuru.Bool;
        }
        else if (type == typeof(short))
        {
            return ParametreTuru.Short;
        }
        else if (type == typeof(int))
        {
            return ParametreTuru.Int;
        }
        else if (type == typeof(double))
        {
            return ParametreTuru.Double;
        }
        else if (typeof(IList).IsAssignableFrom(type))
        {
            return ParametreTuru.List;
        }
        else if (type.IsEnum)
        {
            return ParametreTuruAl(type.GetEnumUnderlyingType());
        }

        var uType = Nullable.GetUnderlyingType(type);
        if (uType != null)
        {
            return ParametreTuruAl(uType);
        }

        throw new NotImplementedException($"'{type.Name}' type is not defined for parameter type");
    }

    private static string ObjectToString(object? value)
    {
        if (value == null)
            return string.Empty;

        // The string test must come before IEnumerable, since a string is a sequence of chars and
        // would otherwise be written as "a,b,c".
        if (value is string s)
            return s.ToString();
        else if (value is bool b)
            return b.ToString();
        else if (value is short st)
            return st.ToString();
        else if (value is int i)
            return i.ToString();
        else if (value is double d)
            return d.ToString(new CultureInfo("en"));
        else if (value is IEnumerable dizi)
            return string.Join(",", dizi.Cast<object>());
        else if (value.GetType().IsEnum)
            return System.Convert.ToInt64(value).ToString();
        else
            throw new NotImplementedException($"'{value.GetType().Name}' is not defined for object to string convertion!");
    }

    private static object? StringToObject(string value, Type type)
    {
        // The string case comes before the empty check, so string properties receive "" while
        // every other type gets null for empty text.
        if (type == typeof(string))
        {
            return value;
        }
        else if (value == string.Empty)
        {
            return null;
        }
        else if (type == typeof(bool))
        {
            // Only the exact text "True", as bool.ToString writes it, gives true; "true" or "1"
            // give false.
            return value == "True";
        }
        else if (type == typeof(short))
        {
            return short.Parse(value);
        }
        else if (type == typeof(int))
        {
            return int.Parse(value);
        }
        else if (type == typeof(double))
        {
            return double.Parse(value, new CultureInfo("en-us"));
        }
        else if (type == typeof(List<short>))
        {
            // Blank pieces are dropped, e.g. "1,,2" gives [1, 2]; List<short> is the only list
            // type that can be read back.
            return value.Split(',').Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => short.Parse(x)).ToList();
        }
        else if (type.IsEnum)
        {
            return Enum.Parse(type, value);
        }

        var uType = Nullable.GetUnderlyingType(type);
        if (uType != null)
        {
            // Nullable types are read as their underlying type, e.g. "5" for int? gives 5.
            return StringToObject(value, uType);
        }

        throw new NotImplementedException($"'{type.Name}' is not defined for string to object convertion!");
    }
}
