/*
 * Short-backed with a single member, SQLServer, at 0, which is also the default value.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum HariciVeriTanimTuru : short
    {
        [Display(Name = "SQLServer")]
        SQLServer = 0,
    }
}
