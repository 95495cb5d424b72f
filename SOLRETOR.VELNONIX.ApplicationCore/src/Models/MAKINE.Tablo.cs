/*
 * Maps the MAKINE table, with the Id and Aciklama properties bound to the ID and ACK columns. Six
 * in-memory lists hold link rows and related objects for equipment, types and groups. ToString
 * labels a machine by KOD and Aciklama.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MAKINE")]
    public class MAKINE
    {
        [Column("ID")]
        public int Id { get; set; }
        [Column("DURUM")]
        public short DURUM { get; set; }
        [Column("KOD"), Required, MaxLength(100)]
        public string KOD { get; set; }
        [Column("ACK"), Required, MaxLength(300)]
        public string Aciklama { get; set; }
        [Column("DEVIRHIZI")]
        public double DEVIRHIZI { get; set; }
        /// <summary>
        /// DEVIRHIZLARI is a required string kept apart from the DEVIRHIZI double, and nothing in
        /// this class links or parses the two.
        /// </summary>
        [Column("DEVIRHIZLARI"), Required, MaxLength(500)]
        public string DEVIRHIZLARI { get; set; }
        [Column("URETIMCARPANI")]
        public double URETIMCARPANI { get; set; }
        [Column("KAPASITE")]
        public double KAPASITE { get; set; }
        [Column("SERINO"), Required, MaxLength(200)]
        public string SERINO { get; set; }
        [Column("AKTIF")]
        public bool AKTIF { get; set; }
        /// <summary>
        /// RENKKODLARI declares no MaxLength, unlike the other strings in this class.
        /// </summary>
        [Column("RENKKODLARI")]
        public string RENKKODLARI { get; set; }
        [Column("ARGB")]
        public int ARGB { get; set; }
        [Column("KAFAGENISLIGI")]
        public double KAFAGENISLIGI { get; set; }
        [Column("KESIMSAYISI")]
        public double KESIMSAYISI { get; set; }
        [Column("KESIMARALIGI")]
        public double KESIMARALIGI { get; set; }

        /// <summary>
        /// For KOD "M1" and Aciklama "Press", the label is "M1 - Press"; a null part renders as
        /// empty text.
        /// </summary>
        public override string ToString()
        {
            return $"{KOD} - {Aciklama}";
        }

        /// <summary>
        /// Each list starts empty and is filled on its own. Adding a MAKINEEKIPMAN to
        /// MakineEkipmanlar does not add its EKIPMAN to Ekipmanlar, and the same holds for the type
        /// and group pairs.
        /// </summary>
        public List<MAKINEEKIPMAN> MakineEkipmanlar = new List<MAKINEEKIPMAN>();
        
        public List<EKIPMAN> Ekipmanlar = new List<EKIPMAN>();
        
        public List<MAKINETURLER> MakineTurler = new List<MAKINETURLER>();

        public List<MAKINETUR> MakineTur = new List<MAKINETUR>();
        public List<MAKINEGRUPLAR> MakineGruplar = new List<MAKINEGRUPLAR>();

        public List<MAKINEGRUP> MakineGrup = new List<MAKINEGRUP>();
    }
}
