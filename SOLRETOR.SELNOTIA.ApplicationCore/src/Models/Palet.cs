/*
 * Defines the Palet entity, scoped by firm and period through IFirmaDonem, with an optional
 * customer account, a number and a Kapandi flag. It can be linked to several kinds of documents
 * through separate nullable keys, and it lists the MalCikisFisSatiriSeriLot rows placed on it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class Palet : KayitBilgisi, IFirmaDonem
    {
        public int Id { get; set; }

        [Required]
        [MaxLength(50)]
        public string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        public int? CariId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(17)]
        public string CariKod { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(201)]
        public string CariUnvan { get; set; }
        /// <summary>
        /// Each nullable document key has a matching navigation below. This class does not limit
        /// how many of them are set at once.
        /// </summary>
        public int? MalCikisFisiId { get; set; }
        public int? MalCikisHazirlikFisiId { get; set; }
        public int? MalCikisYuklemeFisiId { get; set; }
        public int? DepoTransferFisiId { get; set; }
        public int? PaketlemeFisiId { get; set; }

        /// <summary>
        /// Numara starts empty but is plain [Required], so a non-empty value of up to 50 characters
        /// is needed before validation passes.
        /// </summary>
        [Required]
        [MaxLength(50)]
        public string Numara { get; set; }
        public bool Kapandi { get; set; }
        public MalCikisFisi MalCikisFisi { get; set; }
        public MalCikisHazirlikFisi MalCikisHazirlikFisi { get; set; }
        public MalCikisYuklemeFisi MalCikisYuklemeFisi { get; set; }
        public DepoTransferFisi DepoTransferFisi { get; set; }
        public PaketlemeFisi PaketlemeFisi { get; set; }

        public List<MalCikisFisSatiriSeriLot> MalCikisFisSatiriSeriLotlar { get; set; }

        public Palet()
        {
            // ERPVeritabani is null here and also [Required], so callers must set it; the customer
            // fields may stay empty.
            ERPVeritabani = null;
            CariKod = string.Empty;
            CariUnvan = string.Empty;
            Numara = string.Empty;
            MalCikisFisSatiriSeriLotlar = new List<MalCikisFisSatiriSeriLot>();
        }
    }
}
