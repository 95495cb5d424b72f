using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Value of the CANCELLED column on slips and lines: 0 active, 1 cancelled.
    /// </summary>
    public enum CancelStatus : byte
    {
        [Display(Name = "İptal Edilmedi")]
        IptalEdilmedi = 0,

        [Display(Name = "İptal")]
        Iptal = 1
    }
}
