using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Defines the value of the Global Transaction field (`STLINE.GLOBTRANS`) for stock slip lines and invoice lines.
    /// This enum specifies the category of a transaction line globally within the Logo system.
    /// </summary>
    public enum STLINE_GLOBTRANS : short
    {
        /// <summary>
        /// Represents a standard invoice (fatura) line.
        /// </summary>
        [Display(Name = "Fatura Satırı")]
        FaturaSatiri = 0,

        /// <summary>
        /// Represents an invoice footer (fatura altı) line.
        /// </summary>
        [Display(Name = "Fatura Altı Satırı")]
        FaturaAltiSatiri = 1,
        // Other names used by the slip converters of other parts: 0 for ordinary lines, 1 for
        // slip-wide (footer) lines.
        AnaSatir = FaturaSatiri,
        ORIGINAL = FaturaSatiri,
        NonGlobal = FaturaSatiri,
        Normal = FaturaSatiri,
        Urun = FaturaSatiri,
        Yok = FaturaSatiri,
        SeriMasrafDagitimi = FaturaSatiri,
        AltSatir = FaturaAltiSatiri,
        FINAL = FaturaAltiSatiri,
        Global = FaturaAltiSatiri,
        Globale = FaturaAltiSatiri,
        Var = FaturaAltiSatiri,
        Indirim_Satir_Alti = FaturaAltiSatiri,
        YIRSALINA_GIRSINS = FaturaAltiSatiri
    }
}
