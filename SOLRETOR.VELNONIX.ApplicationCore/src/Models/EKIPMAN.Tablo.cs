/*
 * Maps the EKIPMAN table: each row carries an EkipmanTuru value, a code, descriptions, two double
 * settings, a serial number, an active flag, and several integer IDs set beside text columns. Two
 * lists, EkipmanTakim and Takimlar, hold related EKIPMANTAKIM and TAKIM objects in memory.
 * ToString builds a one-line label from TUR, KOD and ACK.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("EKIPMAN")]
    public class EKIPMAN
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("DURUM")]
        public short DURUM { get; set; }
        /// <summary>
        /// Typed as the EkipmanTuru enum, and ToString turns it into text through ToDisplayString.
        /// </summary>
        [Column("TUR")]
        public EkipmanTuru TUR { get; set; }
        [Column("KOD"), Required, MaxLength(100)]
        public string KOD { get; set; }
        [Column("ACK"), Required, MaxLength(300)]
        public string ACK { get; set; }
        [Column("DEVIRHIZI")]
        public double DEVIRHIZI { get; set; }
        [Column("URETIMCARPANI")]
        public double URETIMCARPANI { get; set; }
        [Column("SERINO"), Required, MaxLength(200)]
        public string SERINO { get; set; }
        [Column("AKTIF")]
        public bool AKTIF { get; set; }
        [Column("ACK2"), MaxLength(100)]
        public string ACK2 { get; set; }
        [Column("STOKKODU"), MaxLength(100)]
        public string STOKKODU { get; set; }
        [Column("STOKACK"), MaxLength(100)]
        public string STOKACK { get; set; }
        [Column("RAFKODU"), MaxLength(100)]
        public string RAFKODU { get; set; }
        /// <summary>
        /// The integer ID columns are not nullable, so an unset reference holds 0 rather than null.
        /// </summary>
        [Column("OZELKODUID")]
        public int OZELKODUID { get; set; }
        [Column("OZELKOD"), MaxLength(100)]
        public string OZELKOD { get; set; }
        [Column("OZELKODU2ID")]
        public int OZELKODU2ID { get; set; }
        [Column("OZELKOD2"), MaxLength(100)]
        public string OZELKOD2 { get; set; }
        [Column("MAKINEID")]
        public int MAKINEID { get; set; }
        [Column("MAKINE"), MaxLength(100)]
        public string MAKINE { get; set; }
        [Column("MAKINEDURUM"), MaxLength(100)]
        public string MAKINEDURUM { get; set; }
        [Column("GROUPKODUID")]
        public int GROUPKODUID { get; set; }
        [Column("GROUPKODU"), MaxLength(100)]
        public string GROUPKODU { get; set; }
        [Column("RECETEID")]
        public int RECETEID { get; set; }
        /// <summary>
        /// RECETEKODU and REVRECETEKODU declare no MaxLength, unlike the other string columns in
        /// this class.
        /// </summary>
        [Column("RECETEKODU")]
        public string RECETEKODU { get; set; }
        [Column("REVRECETEID")]
        public int REVRECETEID { get; set; }
        [Column("REVRECETEKODU")]
        public string REVRECETEKODU { get; set; }
        [Column("REVSAYART")]
        public int REVSAYART { get; set; }
        [Column("REVSONRAPISAY")]
        public int REVSONRAPISAY { get; set; }
        [Column("GERCEKLESENURT")]
        public int GERCEKLESENURT { get; set; }

        /// <summary>
        /// Both lists start empty, so code can add to them without a null check.
        /// </summary>
        public List<EKIPMANTAKIM> EkipmanTakim = new List<EKIPMANTAKIM>();
        public List<TAKIM> Takimlar = new List<TAKIM>();

        public override string ToString()
        {
            // A null KOD or ACK interpolates as empty text. For KOD "K-10" and ACK "Drill", the
            // result is the TUR text followed by ": K-10 - Drill".
            return $"{TUR.ToDisplayString()}: {KOD} - {ACK}";
        }

    }
}
