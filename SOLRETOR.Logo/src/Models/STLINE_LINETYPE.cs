using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Defines the value of the Line Type field (`STLINE.LINETYPE`) for stock slip lines and invoice lines.
    /// This enum specifies the nature or category of a transaction line.
    /// </summary>
    public enum STLINE_LINETYPE : short
    {
        /// <summary>
        /// Represents a material (malzeme) line.
        /// </summary>
        [Display(Name = "Malzeme")]
        Malzeme = 0,

        /// <summary>
        /// Represents a promotional (promosyon) line.
        /// </summary>
        [Display(Name = "Promosyon")]
        Promosyon = 1,

        /// <summary>
        /// Represents a discount (indirim) line.
        /// </summary>
        [Display(Name = "İndirim")]
        Indirim = 2,

        /// <summary>
        /// Represents an expense (masraf) line.
        /// </summary>
        [Display(Name = "Masraf")]
        Masraf = 3,

        /// <summary>
        /// Represents a service (hizmet) line.
        /// </summary>
        [Display(Name = "Hizmet")]
        Hizmet = 4,

        /// <summary>
        /// Represents a deposit (depozito) line.
        /// </summary>
        [Display(Name = "Depozito")]
        Depozito = 5,

        /// <summary>
        /// Represents a combined package (karma koli) line.
        /// </summary>
        [Display(Name = "Karma Koli")]
        KarmaKoli = 6,

        /// <summary>
        /// Represents a line within a combined package (karma koli satırı).
        /// </summary>
        [Display(Name = "Karma Koli Satırı")]
        KarmaKoliSatiri = 7,

        /// <summary>
        /// Represents a fixed asset (sabit kıymet) line.
        /// </summary>
        [Display(Name = "Sabit Kıymet")]
        SabitKiymet = 8,

        /// <summary>
        /// Represents a material class (malzeme sınıfı) line.
        /// </summary>
        [Display(Name = "Malzeme Sınıfı")]
        MalzemeSinifi = 10,

        /// <summary>
        /// Represents an outsourced (fason) line.
        /// </summary>
        [Display(Name = "Fason")]
        Fason = 11,
        // Other names used by the slip converters of other parts.
        Mal = Malzeme,
        Normal = Malzeme,
        STF_PP_OUTPUT = Malzeme,
        STLINE_LINETYPE_STOCK = Malzeme,
        Promosyon_Malzeme = Promosyon,
        Iskonto = Indirim,
        Iskonto_Malzeme = Indirim,
        MasrafKDV_Malzeme = Masraf
    }
}
