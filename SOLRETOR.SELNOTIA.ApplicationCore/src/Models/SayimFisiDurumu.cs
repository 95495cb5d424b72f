/*
 * Two status values stored as short 0 and 1, each with a Display name for shown text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public enum SayimFisiDurumu : short
    {
        [Display(Name = "Beklemede")]
        Beklemede = 0,

        [Display(Name = "ERP Fişi İşlendi")]
        ERPFisiIslendi = 1,
    }
}
