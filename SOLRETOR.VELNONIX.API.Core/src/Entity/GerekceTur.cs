using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// Gerekçe tipini ifade ederken kullanılan enum.
    /// (Bkz: SOLRETOR.VELNONIX.API.Core.Entities.Gerekce.Tur)
    /// </summary>
    public enum GerekceTur : Int16
    {
        /// <summary>
        /// Yazı Tipi Gerekçeyi Temsil Eder.
        /// </summary>
        [Display(Name = "Yazı")]
        Yazi = 0,

        /// <summary>
        /// Tam Sayı Tipi Gerekçeyi Temsil Eder.
        /// </summary>
        [Display(Name = "Tam sayı")]
        TamSayi = 1,

        /// <summary>
        /// Virgüllü Sayı Tipi Gerekçeyi Temsil Eder.
        /// </summary>
        [Display(Name = "Virgüllü Sayı")]
        VirgulluSayi = 2,

        /// <summary>
        /// Evet/Hayır Tipi Gerekçeyi Temsil Eder.
        /// </summary>
        [Display(Name = "EvetHayir")]
        EvetHayir = 3,

        /// <summary>
        /// Tarih Tipi Gerekçeyi Temsil Eder.
        /// </summary>
        [Display(Name = "Tarih")]
        Tarih = 4,

        /// <summary>
        /// Seçenek Tipi Gerekçeyi Temsil Eder.
        /// </summary>
        [Display(Name = "Seçenek")]
        Secenek = 5
    }
}
