/*
 * Turns one property of a SistemAyarlari object into a display row for a parameter editor.
 * FromProperty reads the property's type, its Display, Description, DefaultValue, Category and
 * SablonVeNumaralarParametre attributes and its current value. It then converts the value to what
 * the UI shows: enum values become display names, ints on template properties become text, and
 * bools stay bools. BuildEnumMaps supplies the value-to-name lookup that both the current value
 * and ConvertDefaultValue use, and GetTypeDisplayName labels the data type. OrderAttribute records
 * an ordering number for a property.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    sealed public class OrderAttribute : Attribute
    {
        /// <summary>
        /// Because the parameter is [CallerLineNumber], writing [Order] with no argument stores the
        /// source line of that usage, so properties marked further down a file get larger numbers;
        /// an explicit number replaces it.
        /// </summary>
        public OrderAttribute( [CallerLineNumber]int order = 0 )
        {
            this.Order = order;
        }

        public int Order { get; }
    }

    /// <summary>
    /// FromProperty leaves GrupNo, GrupIciSira and ParametreNo at their defaults; only the other
    /// members are filled there.
    /// </summary>
    public class SistemParametreItemModel
    {
        public int GrupNo { get; set; }
        public int GrupIciSira { get; set; }

        public string ParametreNo { get; set; }
        public string PropertyName { get; set; }
        public string Kategori { get; set; }
        public string GorunenAd { get; set; }
        public string Aciklama { get; set; }
        public string VarsayilanDeger { get; set; }
        public string VeriTuru { get; set; }
        public string GrupAdi { get; set; }
        /// <summary>
        /// Holds a display name string for enums, a bool for bools, template text for int template
        /// properties, and otherwise the raw property value.
        /// </summary>
        public Object Deger { get; set; }

        // UI için ek metadata
        public Type PropertyType { get; set; }
        /// <summary>
        /// Keys of the reverse enum map, so there is one entry per distinct display name; null for
        /// properties that are not enums.
        /// </summary>
        public List<string> EnumDisplayNames { get; set; }

        public static SistemParametreItemModel FromProperty( SistemAyarlari parent, PropertyInfo propertyInfo )
        {
            var propType = propertyInfo.PropertyType;
            bool isEnum = propType.IsEnum;
            bool isBool = propType == typeof( bool );
            // Both maps stay null unless the property is an enum, and the value and default
            // conversions check for that before using them.
            Dictionary<object, string> enumMap = null;
            Dictionary<string, object> reverseEnumMap = null;

            if (isEnum)
            {
                enumMap = BuildEnumMaps(propType, out reverseEnumMap);
            }

            var display = propertyInfo.GetCustomAttribute<DisplayAttribute>();
            var description = propertyInfo.GetCustomAttribute<DescriptionAttribute>();
            var defaultValueAttr = propertyInfo.GetCustomAttribute<DefaultValueAttribute>();
            var category = propertyInfo.GetCustomAttribute<CategoryAttribute>();
            var sablonVeNumaralarAttr = propertyInfo.GetCustomAttribute<SablonVeNumaralarParametreAttribute>();

            // parent must be the object that owns the property; a null value skips every branch
            // and leaves Deger null.
            object valueRaw = propertyInfo.GetValue( parent );
            object valueOut;
            // Example: an IstasyonSifre property holding Hayir finds "Hayır" in enumMap, while an
            // undefined value such as (IstasyonSifre)5 misses the map and falls back to
            // ToString(), giving "5".
            if ( isEnum && valueRaw != null && enumMap != null )
            {
                // Enum -> görünen ad
                if ( !enumMap.TryGetValue( valueRaw, out var name ) )
                    name = valueRaw.ToString();
                valueOut = name;
            }
            else if ( isBool && valueRaw is bool b )
            {
                valueOut = b;
            }
            else if ( sablonVeNumaralarAttr != null && valueRaw is int sablonId )
            {
                // SablonVeNumaraIDArama -> SablonVeNumaraAlt (Kodu) formatı
                valueOut = Text.SablonVeNumaralarSecimYardimci.IdIleMetinAl( sablonId, null );
            }
            else
            {
                valueOut = valueRaw;
            }

            // GorunenAd falls back to the property name, and Kategori, Aciklama and GrupAdi fall
            // back to empty strings when their attribute is missing; VeriTuru is "Seçenek" for
            // template properties even though their type is int.
            var item = new SistemParametreItemModel
            {
                PropertyName = propertyInfo.Name,
                PropertyType = propType,
                Kategori = category?.Category ?? string.Empty,
                GorunenAd = display?.Name ?? propertyInfo.Name,
                Aciklama = description?.Description ?? string.Empty,
                GrupAdi = display?.GroupName ?? string.Empty,
                VarsayilanDeger = ConvertDefaultValue( defaultValueAttr, propType, isBool, isEnum, enumMap, sablonVeNumaralarAttr ),
                VeriTuru = sablonVeNumaralarAttr != null ? "Seçenek" : GetTypeDisplayName( propType ),
                Deger = valueOut,
                EnumDisplayNames = reverseEnumMap != null ? reverseEnumMap.Keys.ToList() : null
            };


            return item;
        }

        private static string ConvertDefaultValue( DefaultValueAttribute attr, Type propertyType, bool isBool, bool isEnum, Dictionary<object, string> enumMap, SablonVeNumaralarParametreAttribute sablonParametreAttr )
        {
            // No DefaultValue attribute, or a null default, gives an empty string rather than
            // null.
            if ( attr == null || attr.Value == null )
                return string.Empty;

            if ( isBool && attr.Value is bool defBool )
            {
                // A bool default of true shows as "Evet", false as "Hayır".
                return defBool ? "Evet" : "Hayır";
            }

            if ( isEnum && enumMap != null )
            {
                // An int default such as 1 is turned into the enum with Enum.ToObject, because a
                // boxed int never equals the boxed enum keys of enumMap; a default that is already
                // the enum value is used as is.
                object enumObj = attr.Value is int i ? Enum.ToObject( propertyType, i ) : attr.Value;
                if ( !enumMap.TryGetValue( enumObj, out var name ) )
                    name = enumObj.ToString();
                return name;
            }

            // SablonVeNumaraIDArama: 0 -> "Varsayılan"
            if ( sablonParametreAttr != null && attr.Value is int intVal )
            {
                // A template default of 0 shows as "Varsayılan"; any other int falls through and
                // is shown as its number.
                if ( intVal == 0 )
                    return "Varsayılan";
            }

            return attr.Value.ToString();
        }

        private static Dictionary<object, string> BuildEnumMaps( Type enumType, out Dictionary<string, object> reverse )
        {
            // Keys are the boxed values of each public static field, which are the enum's members;
            // when two members share a value, the later field's name wins in map.
            var map = new Dictionary<object, string>();
            reverse = new Dictionary<string, object>();
            foreach ( var field in enumType.GetFields( BindingFlags.Public | BindingFlags.Static ) )
            {
                var enumValue = field.GetValue( null );
                var display = field.GetCustomAttribute<DisplayAttribute>();
                // Members without a Display attribute use their member name.
                var name = display?.Name ?? enumValue.ToString();
                map[ enumValue ] = name;
                reverse[ name ] = enumValue;
            }
            return map;
        }

        /// <summary>
        /// short, int and long give "Tamsayı", but other integer types such as byte, and nullable
        /// types, fall through to type.Name; the enum check runs only after the primitive checks.
        /// </summary>
        private static string GetTypeDisplayName( Type type )
        {
            string tipAdi = String.Empty;
            if ( type == typeof( short ) || type == typeof( int ) || type == typeof( long ) )
                tipAdi = "Tamsayı";
            else if ( type == typeof( double ) || type == typeof( decimal ) || type == typeof( float ) )
                tipAdi = "Ondalıklı Sayı";
            else if ( type == typeof( bool ) )
                tipAdi = "Evet/Hayır";
            else if ( type == typeof( string ) )
                tipAdi = "Metin";
            else if ( type == typeof( DateTime ) )
                tipAdi = "Tarih";
            else if ( type.IsEnum )
                tipAdi = "Seçenek";
            else
                tipAdi = type.Name;

            return tipAdi;
        }
    }
}
