/*
 * Defines the enum choices used by configuration settings. Each enum is tied to
 * EnumDisplayTypeConverter through TypeConverter, and each member carries a Display name for its
 * label. The first four enums are short-backed with implicit values, so inserting or reordering
 * members changes the stored numbers. The last two are int-backed with explicit values.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    /// <summary>
    /// The trailing comments record the implicit values 0 to 5; GununTarihi is 0 and therefore also
    /// the default of an unset field.
    /// </summary>
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum UretimIzlemeSonTuketimTarihiBaslangicTarihi : short
    {
        [Display(Name = "Günün Tarihi")]
        GununTarihi, //0
        [Display(Name = "Kayıt Tarihi")]
        KayitTarihi, //1
        [Display(Name = "Başlama Tarihi")]
        BaslamaTarihi, //2
        [Display(Name = "Bitiş Tarihi")]
        BitisTarihi, //3
        [Display(Name = "Termin Tarihi")]
        TerminTarihi, //4
        [Display(Name = "Sevk Tarihi")]
        SevkTarihi //5
    }
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum TartiMamulVarsayilanRafOmruTuru : short
    {
        [Display(Name = "Gün")]
        Gun, //0
        [Display(Name = "Ay")]
        Ay //1
    }
    /// <summary>
    /// With no explicit numbers Evet is 0, so an uninitialised field of this type reads as Evet.
    /// </summary>
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum ISTASYONSIFRE : short
    {
        [Display(Name = "Evet")]
        Evet,
        [Display(Name = "Hayır")]
        Hayir,
    }
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum ISTASYONTAMAMLASEVKET : short
    {
        [Display(Name = "Evet")]
        Evet,
        [Display(Name = "Hayır")]
        Hayir,
    }
    
    /// <summary>
    /// The values are pinned explicitly, so 0 always means transfers are not reflected and 1 means
    /// they are, regardless of member order.
    /// </summary>
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum MaliyetHesapAmbarTransferleri : int
    {
        [Display(Name = "Ambar Transferleri Yansıtılmasın")]
        AmbarYansitilmasin = 0,

        [Display(Name = "Ambar Transferleri Yansıtılsın")]
        AmbarYansitilsin = 1,
    }
    /// <summary>
    /// Guncelle (0) and Guncelleme (2) differ by one letter but hold different values, so pick
    /// members by value rather than by name.
    /// </summary>
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum MamuldenSarfHesaplama : int
    {
        [Display(Name = "Güncelle")]
        Guncelle = 0,

        [Display(Name = "Sor")]
        Sor = 1,

        [Display(Name = "Güncelleme")]
        Guncelleme = 2,
    }
}
