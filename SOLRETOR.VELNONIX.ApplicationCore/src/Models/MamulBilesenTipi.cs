/*
 * Product component types as plain int, numbered 0 through 7 by position, each with a Display
 * name; Genel is 0 and the default, and Govde is 7.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MamulBilesenTipi
    {
        [Display(Name = "Genel")]
        Genel,
        [Display(Name = "Panel")]
        Panel,
        [Display(Name = "Bordür")]
        Bordur,
        [Display(Name = "Modül")]
        Modul,
        [Display(Name = "Paket")]
        Paket,
        [Display(Name = "Set")]
        Set,
        [Display(Name = "Profil")]
        Profil,
        [Display(Name = "Gövde")]
        Govde
    }
}
