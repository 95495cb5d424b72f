/*
 * Recipe kinds as short values 0–5, each with a Display name for UI text. 0, StandartUretim, is
 * the default value.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum ReceteTuru : short
    {
        [Display(Name = "Standart Üretim")]
        StandartUretim = 0,
        [Display(Name = "Fason(Giden) Üretim")]
        FasonGelen = 1,
        [Display(Name = "Fason(Gelen) Üretim")]
        FasonGiden = 2,
        [Display(Name = "Ar-Ge")]
        ArGe = 3,
        [Display(Name = "Paketleme")]
        Paketleme = 4,
        [Display(Name = "Dilimleme Reçetesi")]
        Dilimleme = 5
    }
}
