/*
 * Two machine states stored as short, with Turkish display labels; no member has value 2.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MakineDurum : short
    {
        [Display(Name = "Başladı")] Basladi = 1,
        [Display(Name ="Durdu")] Durdu = 3
    }
}
