/*
 * Excel import setting kinds; RutPlani, value 0, is the only member.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public enum ExcelAktarimAyarTuru : short
{
    [Display(Name = "Rut Planı")]
    RutPlani
}
