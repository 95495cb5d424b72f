/*
 * Maps a TALEPSIPTAKIP row linking a production record and a material to an ERP slip and its line,
 * and optionally to an ERP order slip, its line and an account. Apart from ID and DETLREF, every
 * column is nullable.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TALEPSIPTAKIP")]
    public class TalepSiparisTakip
    {
        [Column("ID")]
        public int Id { get; set; }
        [Column("UREF")]
        public int? UretimId { get; set; }
        [Column("DETREF")]
        public int? MalzemeId { get; set; }
        [Column("TIP")]
        public TalepSiparisTakipTuru? Tur { get; set; }
        [Column("LREF")]
        public int? ErpFisId { get; set; }
        /// <summary>
        /// Being a plain int, DETLREF always holds a value and is stored as 0 when left unset,
        /// while the other links can stay null.
        /// </summary>
        [Column("DETLREF")]
        public int ErpFisSatirId { get; set; }
        [Column("SIPREF")]
        public int? ErpSiparisFisiId { get; set; }
        [Column("SIPLINEREF")]
        public int? ErpSiparisFisiSatirId { get; set; }
        [Column("CRREF")]
        public int? CariId { get; set; }

        public TalepSiparisTakip()
        {
        }
    }
}
