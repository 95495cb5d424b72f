/*
 * Maps a SIPURETIM row that links an order and one of its lines to a production record, together
 * with the material, the recipe and a double quantity. SIPREF, SIPLINEREF, SIPMREF, RREF and UREF
 * hold the ids, and the Uretim reference is kept in memory only.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("SIPURETIM")]
    public class SiparisUretim
    {
        [Column("ID")]
        public int Id { get; set; }
        [Column("SIPREF")]
        public int SiparisId { get; set; }
        [Column("SIPLINEREF")]
        public int SiparisSatiriId { get; set; }
        [Column("SIPMREF")]
        public int MalzemeId { get; set; }
        [Column("RREF")]
        public int ReceteId { get; set; }
        [Column("UREF")]
        public int UretimId { get; set; }
        [Column("MIKTAR")]
        public double Miktar { get; set; }
        /// <summary>
        /// not mapped
        /// </summary>
        public Uretim Uretim { get; set; }
        public SiparisUretim()
        {
        }
    }
}
