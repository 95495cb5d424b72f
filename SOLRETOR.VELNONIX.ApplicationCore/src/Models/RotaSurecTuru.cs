using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// The member comments give the kind of operation each process type covers.
    /// </summary>
    public enum RotaSurecTuru : short
    {
        [Display(Name = "Süreçsiz")]
        Surecsiz = 0,   // Parça ve kutu bazlı operasyonlar
        [Display(Name = "Süreçli")]
        Surecli = 1     // Kalibrasyon operasyonları
    }
}
