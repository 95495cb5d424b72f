/*
 * Marks a method with one user operation kind, fixed when the attribute is built and read through
 * IslemTuru; a method can carry at most one.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Attributes;

[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
public class KullaniciIslemAttribute : Attribute
{
    public KullaniciIslemTuru IslemTuru { get; }
    
    public KullaniciIslemAttribute(KullaniciIslemTuru islemTuru)
    {
        IslemTuru = islemTuru;
    }
}
