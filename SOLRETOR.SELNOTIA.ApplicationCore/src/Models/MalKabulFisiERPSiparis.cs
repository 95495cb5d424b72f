/*
 * Records one ERP order, by SiparisERPId and SiparisNo, attached to a MalKabulFisi through
 * MalKabulFisiId. SiparisNo is Required without empty strings, so the constructor's "" must be
 * replaced with up to 17 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalKabulFisiERPSiparis
    {
        public int Id { get; set; }
        public int MalKabulFisiId { get; set; }
        public int SiparisERPId { get; set; }

        [Required]
        [MaxLength(17)]
        public string SiparisNo { get; set; } = null!;



        public MalKabulFisi MalKabulFisi { get; set; } = null!;


        public MalKabulFisiERPSiparis()
        {
            SiparisNo = string.Empty;
            MalKabulFisi = null!;
        }
    }
}
