using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Defines the value of Return Cost Type field (STLINE.RETCOSTTYPE) of StFiche Lines and Invoice Lines.
    /// </summary>
    public enum STLINE_RETCOSTTYPE : short
    {
        /// <summary>
        /// Represents Entry/Exit Cost (Giriş/Çıkış Maliyeti).
        /// </summary>
        [Display(Name = "Giriş/Çıkış Maliyeti")]
        GirisCikisMaliyeti = 0,

        /// <summary>
        /// Represents Current Cost (Güncel Maliyet).
        /// </summary>
        [Display(Name = "Güncel Maliyet")]
        GuncelMaliyet = 1,

        /// <summary>
        /// Represents Return Cost (İade Maliyeti).
        /// </summary>
        [Display(Name = "İade Maliyeti")]
        IadeMaliyeti = 2,
        // Other names used by the return converters: a return tied to its source line takes the
        // return cost, one without keeps the default.
        None = GirisCikisMaliyeti,
        Parent = IadeMaliyeti,
        Infiche = IadeMaliyeti
    }
}
