using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.Infrastructure
{
    /// <summary>
    /// Per-user settings. AyarService fills it from the user's KULLANICIAYAR rows by property name
    /// and writes it back the same way, so a property name is the stored PAD value.
    /// </summary>
    public class KullaniciAyarlari
    {
        /// <summary>
        /// Number of empty product rows a new production or recipe starts with.
        /// </summary>
        [Display(Name = "Varsayılan Mamul Satır Adedi")]
        [DefaultValue(1)]
        public int VarsayilanMamulSatirAdedi { get; set; } = 1;
    }
}
