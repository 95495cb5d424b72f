/*
 * Holds material settings whose single property picks the material type used when none is chosen;
 * Category and Display supply grouping and label metadata.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Configuration;

public class MalzemeParametreleri
{
    [Category("Genel Parametreler")]
    [Display(Name = "Varsayılan Malzeme Türü")]
    [Description("Barkod okutulduğunda veya malzeme seçildiğinde eğer malzeme türü seçilmemiş ise bu türde işlem yapılır")]
    public VarsayilanMalzemeTuru VarsayilanMalzemeTuru { get; set; }
}

/// <summary>
/// SecimYok is 0, so a new MalzemeParametreleri starts with no default type.
/// </summary>
public enum VarsayilanMalzemeTuru
{
    [Display(Name = "Seçim Yok")]
    SecimYok,

    [Display(Name = "Malzeme")]
    Malzeme,

    [Display(Name = "Promosyon")]
    Promosyon
}
