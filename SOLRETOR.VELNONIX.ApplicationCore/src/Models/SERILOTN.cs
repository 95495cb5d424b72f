/*
 * Maps one row of the SERILOTN table, a serial or lot record tied to references, code, unit,
 * expiry date, warehouse and transaction lines, with a quantity in its own unit and in the main
 * unit. The five production-slip and source columns at the end are nullable and accept database
 * nulls. The other numeric and date columns are not nullable and fall back to 0 or
 * DateTime.MinValue when unset.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("SERILOTN")]
    public  class SERILOTN
    {
        [Column("ID")]
        public int ID { get; set; }
        /// <summary>
        /// SeriLotNoTanimTipi starts at 1, so a TIP left at 0 names no defined member.
        /// </summary>
        [Column("TIP")]
        public SeriLotNoTanimTipi TIP { get; set; }
        [Column("UREF")]
        public int UREF { get; set; }
        [MaxLength(20)]
        [Column("UTREF")]
        public string UTREF { get; set; }
        [Column("MREF")]
        public int MREF { get; set; }
        [Column("SLTYPE")]
        public SeriNoLotTuru SLTYPE { get; set; }
        [MaxLength(20)]
        [Column("SLREF")]
        public string SLREF { get; set; }
        [MaxLength(101)]
        [Column("KOD")]
        public string KOD { get; set; }
        [MaxLength(202)]
        [Column("ACK")]
        public string ACK { get; set; }
        [Column("BIRIMREF")]
        public int BIRIMREF { get; set; }
        /// <summary>
        /// Non-nullable, so a record without an expiry date holds DateTime.MinValue rather than
        /// null.
        /// </summary>
        [Column("SKTARIH")]
        public DateTime SKTARIH { get; set; }
        [MaxLength(101)]
        [Column("LOTNO")]
        public string LOTNO { get; set; }
        [MaxLength(31)]
        [Column("NOTU")]
        public string NOTU { get; set; }
        [Column("AMBAR")]
        public int AMBAR { get; set; }
        [Column("TRANSREF")]
        public int TRANSREF { get; set; }
        [Column("STTRANSREF")]
        public int STTRANSREF { get; set; }
        [Column("STLINEREF")]
        public int STLINEREF { get; set; }
        /// <summary>
        /// MIKTAR and SNMIKTAR are independent columns; nothing here keeps them consistent with
        /// BIRIMREF or ANABIRIMREF.
        /// </summary>
        [Column("MIKTAR")]
        public double MIKTAR { get; set; }
        [Column("SNMIKTAR")]
        public double SNMIKTAR { get; set; }
        [Column("ANABIRIMREF")]
        public int ANABIRIMREF { get; set; }
        [Column("PURETIMFISREF")]
        public int? PURETIMFISREF { get; set; }
        [Column("URETIMFISREF")]
        public int? URETIMFISREF { get; set; }
        [Column("URETIMFISSATIRREF")]
        public int? URETIMFISSATIRREF { get; set; }
        [Column("KAYNAK")]
        public short? KAYNAK { get; set; }
        [Column("FISDURUM")]
        public bool? FISDURUM { get; set; }

    }
}
