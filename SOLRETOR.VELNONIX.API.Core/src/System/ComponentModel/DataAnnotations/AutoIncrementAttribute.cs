/*
 * Marker attribute; Annotations reads it to set Column.IsAutoIncrement.
 */
namespace System.ComponentModel.DataAnnotations
{
    [AttributeUsageAttribute(AttributeTargets.Property, AllowMultiple = false)]
    public class AutoIncrementAttribute : Attribute { }
}
