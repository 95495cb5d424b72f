/*
 * Maps a URETIMFIS header row to a class and holds its child collections: Satirlar holds
 * UretimFisSatir lines and UretimSeriLotlar holds UretimSeriLot entries. The constructor sets the
 * four [Required] text columns to empty strings and creates both lists. Code can therefore add
 * children and read text fields on a fresh instance without null checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("URETIMFIS")]
    public class URETIMFIS
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("TUR")]
        public UretimFisTur TUR { get; set; }
        [Column("UREF")]
        public int UREF { get; set; }    
        [Column("KULREF")]
        public int KULREF { get; set; }
        [Column("TARIH")]
        public DateTime TARIH { get; set; }
        [Column("LFREF")]
        public int LFREF { get; set; }
        [Required]
        [Column("LFNO")]
        [MaxLength(50)]
        public string LFNO { get; set; }
        [Required]
        [Column("ACK")]
        [MaxLength(200)]
        public string ACK { get; set; }
        [Required]
        [Column("GUID")]
        [MaxLength(100)]
        public string GUID { get; set; }
        /// <summary>
        /// Unlike TARIH, FISTARIH is nullable, so a header can be stored without it.
        /// </summary>
        [Column("FISTARIH")]
        public DateTime? FISTARIH { get; set; }

        [Required]
        [Column("SevkFisiIzlemeNo")]
        [MaxLength(25)]
        public string SevkFisiIzlemeNo { get; set; }

        public List<UretimFisSatir> Satirlar { get; set; }
        public List<UretimSeriLot> UretimSeriLotlar { get; set; }

        public URETIMFIS()
        {
            LFNO = string.Empty;
            ACK = string.Empty;
            GUID = string.Empty;
            SevkFisiIzlemeNo = string.Empty;
            Satirlar = new List<UretimFisSatir>();
            UretimSeriLotlar = new List<UretimSeriLot>();
        }
    }
}
