/*
 * Scale connection kind: WebSocket (0, the default) or Digi (1), which has no Display name.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum TartiTuru : short
    {
        [Display(Name="Web Socket")]
        WebSocket = 0,  
        Digi = 1
    }
}
