/*
 * Describes a Koli scoped by ERPVeritabani, FirmaNo and DonemNo, with a Numara, a Kapandi flag,
 * CariId, CariKod and CariUnvan, and nullable ids of the documents it can belong to, each paired
 * with a reference. It inherits KayitBilgisi members and lists the MalCikisFisSatiriSeriLot rows
 * linked to it.
 */
using SOLRETOR.VELNONIX.ApplicationCore;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class Koli : KayitBilgisi, IFirmaDonem
    {
        public int Id { get; set; }
        [Required, MaxLength(50)] public string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        /// <summary>
        /// CariId is nullable while CariKod and CariUnvan start as empty strings, which their
        /// Required attributes accept, so a Koli without a Cari still validates on these members.
        /// </summary>
        public int? CariId { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(17)] public string CariKod { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(201)] public string CariUnvan { get; set; }
        /// <summary>
        /// Each of the five document ids is nullable and set on its own; nothing in this class
        /// requires exactly one of them.
        /// </summary>
        public int? MalCikisFisiId { get; set; }
        public int? MalCikisHazirlikFisiId { get; set; }
        public int? MalCikisYuklemeFisiId { get; set; }
        public int? DepoTransferFisiId { get; set; }
        public int? PaketlemeFisiId { get; set; }
        /// <summary>
        /// Numara is Required without allowing empty strings, so the empty value from the
        /// constructor fails validation until a number is assigned.
        /// </summary>
        [Required, MaxLength(50)] public string Numara { get; set; }
        public bool Kapandi { get; set; }

        public MalCikisFisi MalCikisFisi { get; set; }
        public MalCikisHazirlikFisi MalCikisHazirlikFisi { get; set; }
        public MalCikisYuklemeFisi MalCikisYuklemeFisi { get; set; }
        public DepoTransferFisi DepoTransferFisi { get; set; }
        public PaketlemeFisi PaketlemeFisi { get; set; }

        public List<MalCikisFisSatiriSeriLot> MalCikisFisSatiriSeriLotlar { get; set; }

        public Koli()
        {
            this.ERPVeritabani = null;
            this.CariKod = string.Empty;
            this.CariUnvan = string.Empty;
            this.Numara = string.Empty;
            this.MalCikisFisSatiriSeriLotlar = new List<MalCikisFisSatiriSeriLot>();
        }
    }
}
