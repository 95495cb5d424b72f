/*
 * Maps the MAKEKIPAYAR table: each row has an ordering SIRANO, a TUR code, a SECIM text and five
 * boolean switches, and EsitMi compares two rows' settings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MAKEKIPAYAR")]
    public class MAKEKIPAYARCLASS
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("SIRANO")]
        public int? SIRANO { get; set; }
        [Column("TUR")]
        public short? TUR { get; set; }
        [Column("SECIM"), MaxLength(150)]
        public string SECIM { get; set; }
        [Column("BELGENO")]
        public bool BELGENO { get; set; }
        [Column("ACK")]
        public bool ACK { get; set; }
        [Column("ACK2")]
        public bool ACK2 { get; set; }
        [Column("MAKEKIPSEC")]
        public bool MAKEKIPSEC { get; set; }
        [Column("URTNO")]
        public bool URTNO { get; set; }

        /// <summary>
        /// Compares every mapped column except ID, so separately saved rows with identical settings
        /// count as equal. SIRANO and TUR match when both are null, and SECIM uses case-sensitive
        /// ordinal comparison, so "A" differs from "a". The model argument must not be null, since
        /// its members are read directly.
        /// </summary>
        public bool EsitMi(MAKEKIPAYARCLASS model)
        {
            return SIRANO == model.SIRANO &&
                TUR == model.TUR &&
                SECIM == model.SECIM &&
                BELGENO == model.BELGENO &&
                ACK == model.ACK &&
                ACK2 == model.ACK2 &&
                MAKEKIPSEC == model.MAKEKIPSEC &&
                URTNO == model.URTNO;
        }
    }
}
