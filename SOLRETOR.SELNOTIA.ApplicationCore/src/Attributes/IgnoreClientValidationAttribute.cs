/*
 * Attribute that only marks properties and carries no data of its own.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Attributes;

[AttributeUsage(AttributeTargets.Property)]
public class IgnoreClientValidationAttribute : Attribute;
