/*
 * Short-backed label printing source: production realizations (1) or product labels (2); there is
 * no 0 member.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel.DataAnnotations;
    public enum EtiketYazdirmaKaynagi : short
    {
        [Display(Name = "Üretim Gerçekleşmeleri")]
        UretimGerceklesme = 1,
        [Display(Name = "Mamul Etiket")]
        MamulEtiket = 2,
    }
}
