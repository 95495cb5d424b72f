/*
 * Maps one URETIMFISSATIR line that belongs to a URETIMFIS header through UretimFisId and the
 * UretimFis reference. Most property names differ from the columns they map to, such as FISID,
 * UREF, TREF, REF, LFREF, LFTREF, LFNO, ACK and KOD. A property can be renamed, but its [Column]
 * string must stay as written to keep the mapping. Cost figures are kept twice, as plain and
 * _DOVIZ columns, beside DovizTuru and DovizKuru. Nothing here computes them; they are stored as
 * set. The constructor fills every [Required] string with empty text and creates the
 * UretimSeriLotlar list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("URETIMFISSATIR")]
    public class UretimFisSatir
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("FISID")]
        public int UretimFisId { get; set; }

        /// <summary>
        /// Uses the same UretimFisTur enum type as the header's TUR and stores it again on each
        /// line.
        /// </summary>
        [Column("TUR")]
        public UretimFisTur UretimFisTur { get; set; }

        [Column("UREF")]
        public int UretimId { get; set; }


        [Column("TREF")]
        public int UretimHareketId { get; set; }

        [Column("REF")]
        public int MalzemeErpId { get; set; }

        [Required]
        [Column("KOD")]
        [MaxLength(50)]
        public string Kod { get; set; }


        [Required]
        [Column("ACK")]
        [MaxLength(200)]
        public string Aciklama { get; set; }

      
        [Required]
        [Column("ACK2")]
        [MaxLength(400)]
        public string Aciklama2 { get; set; }


        [Required]
        [Column("ACK3")]
        [MaxLength(400)]
        public string Aciklama3 { get; set; }


        [Column("MIKTAR")]
        public double Miktar { get; set; }


        [Column("BIRIMMALIYET")]
        public double BirimMaliyet { get; set; }


        [Column("TOPLAMMALIYET")]
        public double ToplamMaliyet { get; set; }


        [Column("DOVIZTURU")]
        public DovizTuru DovizTuru { get; set; }


        [Column("DOVIZKURU")]
        public double DovizKuru { get; set; }


        [Column("BIRIMMALIYET_DOVIZ")]
        public double BirimMaliyetDoviz { get; set; }

        [Column("TOPLAMMALIYET_DOVIZ")]
        public double ToplamMaliyetDoviz { get; set; }

        [Column("LFREF")]
        public int ErpFisId { get; set; }

        [Column("LFTREF")]
        public int ErpFisSatirId { get; set; }

        [Required]
        [Column("LFNO")]
        [MaxLength(50)]
        public string ErpFisNo { get; set; }


        public URETIMFIS UretimFis { get; set; }

        public List<UretimSeriLot> UretimSeriLotlar { get; set; }

        public UretimFisSatir()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
            Aciklama2 = string.Empty;
            Aciklama3 = string.Empty;
            ErpFisNo = string.Empty;
            UretimSeriLotlar = new List<UretimSeriLot>();
        }
    }
}
