/*
 * Shows enum members by the Name of their DisplayAttribute and reads such names back into enum
 * values, using the member name where no attribute is set. The conversion overrides hand the work
 * to the static helpers, which read attributes from the enum's fields by reflection.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Reflection;

namespace SOLRETOR.VELNONIX.ApplicationCore.Utils
{
    public class EnumDisplayTypeConverter : EnumConverter
    {
        public EnumDisplayTypeConverter(Type type) : base(type)
        {

        }
        /// <summary>
        /// Accepts strings and any source type that the converter for Enum accepts.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(string) || TypeDescriptor.GetConverter(typeof(Enum)).CanConvertFrom(context, sourceType));
        }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Converting from an enum value returns its display text, not an enum.
            if (value is string) return GetEnumValue(EnumType, ((string)value));
            else if (value is Enum) return GetEnumDescription(((Enum)value));
            else return base.ConvertFrom(context, culture, value);
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // A string source is taken as a member name and mapped to that member's display text.
            if (value is Enum && destinationType == typeof(string)) return GetEnumDescription(((Enum)value));
            else if (value is string && destinationType == typeof(string)) return GetEnumDescription(EnumType, ((string)value));
            else return base.ConvertTo(context, culture, value, destinationType);
        }

        #region Helpers

        /// <summary>
        /// Looks up the field named by value.ToString(). It returns the first DisplayAttribute's
        /// Name, or the plain name when the member has none.
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            DisplayAttribute[] fi = ((DisplayAttribute[])(value.GetType().GetField((value).ToString()).GetCustomAttributes(typeof(DisplayAttribute), false)));

            if (fi.Length == 0) return value.ToString();
            else return fi[0].Name;
        }
        public static string GetEnumDescription(Type value, string name)
        {
            DisplayAttribute[] fi = ((DisplayAttribute[])(value.GetField(name).GetCustomAttributes(typeof(DisplayAttribute), false)));
            if (fi.Length == 0) return name;
            else return fi[0].Name;

        }
        /// <summary>
        /// For each field, a display-name match is tried before a field-name match, and the first
        /// field matching either way wins. For the static member fields, the argument passed to
        /// GetValue is ignored. If nothing matches, the input string itself is returned instead of
        /// an enum value.
        /// </summary>
        public static object GetEnumValue(Type value, string name)
        {

            foreach (FieldInfo field in value.GetFields())
            {
                DisplayAttribute[] fi = ((DisplayAttribute[])(field.GetCustomAttributes(typeof(DisplayAttribute), false)));
                if (fi.Length != 0 && fi[0].Name == name)
                {
                    return field.GetValue((field.Name));
                }
                else if (field.Name == name)
                {
                    return field.GetValue((field.Name));
                }
            }
            return name;
        }

        #endregion
    }
}
