/*
 * The kind of change recorded on a revision detail row: changed, added or deleted. 0
 * (Degistirildi) is the default.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum RevizyonDetayIslemTuru : short
    {
        [Display(Name="Değiştirildi")]
        Degistirildi = 0,
        [Display(Name="Eklendi")]
        Eklendi = 1,
        [Display(Name="Silindi")]
        Silindi = 2
    }
}
