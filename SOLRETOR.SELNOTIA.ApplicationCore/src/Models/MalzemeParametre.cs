/*
 * Holds one named parameter value, Parametre with Deger, for a material within an ERP database,
 * firm and period, with the material's code and description copied next to it. The class declares
 * no Id property.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalzemeParametre
    {
        [Required]
        [MaxLength(50)]
        public string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        public int MalzemeId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(25)]
        public string MalzemeKodu { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string MalzemeAciklamasi { get; set; }

        [Required]
        [MaxLength(100)]
        public string Parametre { get; set; }

        /// <summary>
        /// Deger has no MaxLength, so the annotations put no length limit on it; it only has to be
        /// non-null.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public string Deger { get; set; }

        public MalzemeParametre()
        {
            // ERPVeritabani and Parametre are plain [Required], so both must be given non-empty
            // values before validation passes.
            ERPVeritabani = null;
            MalzemeKodu = string.Empty;
            MalzemeAciklamasi = string.Empty;
            Parametre = string.Empty;
            Deger = string.Empty;
        }
    }
}
