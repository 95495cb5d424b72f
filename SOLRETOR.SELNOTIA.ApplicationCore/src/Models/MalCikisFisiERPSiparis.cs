/*
 * MalCikisFisiERPSiparis links a MalCikisFisi, through MalCikisFisiId, to one SiparisERPId and its
 * SiparisNo. A fis with several such rows lists each in its Siparisler collection.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalCikisFisiERPSiparis
    {
        public int Id { get; set; }
        public int MalCikisFisiId { get; set; }
        public int SiparisERPId { get; set; }
        [Required]
        [MaxLength(17)]
        public string SiparisNo { get; set; }

        public MalCikisFisi? MalCikisFisi { get; set; }

        public MalCikisFisiERPSiparis()
        {
            SiparisNo = string.Empty;
            MalCikisFisi = null;
        }
    }
}
