/*
 * Maps a route record to the ROTA table through data-annotation attributes, pairing each property
 * with a column name and giving the two text fields a length limit. A new instance starts with
 * empty text and an empty work-order list, so code that reads a freshly built route does not meet
 * nulls in those members.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("ROTA")]
    public class Rota
    {
        [Column("ID")]
        public int Id { get; set; }
        [Column("NO")]
        public int No { get; set; }
        [MaxLength(100)]
        [Column("ACK")]
        public string Aciklama { get; set; }
        [Column("SRC")]
        public RotaSurecTuru SurecTuru { get; set; }
        [Column("SURE")]
        public int Sure { get; set; }
        [MaxLength(50)]
        [Column("OZKOD")]
        public string OzelKod { get; set; }
        /// <summary>
        /// DEF, ACT and DEL are stored as short rather than bool, unlike UBT at the end, so callers
        /// compare them as numbers instead of testing them as flags.
        /// </summary>
        [Column("DEF")]
        public short Varsayilan { get; set; }
        [Column("ACT")]
        public short Kullanimda { get; set; }
        [Column("DEL")]
        public short SilinebilirMi { get; set; }
        [Column("SUREGUN")]
        public int SureGun { get; set; }
        [Column("SURESAAT")]
        public int SureSaat { get; set; }
        [Column("SUREDAKIKA")]
        public int SureDakika { get; set; }
        [Column("SURESANIYE")]
        public int SureSaniye { get; set; }
        [Column("UBT")]
        public bool UrunBazliTakip { get; set; }

        public List<IsEmri> IsEmirleri { get; set; }

        public Rota()
        {
            Aciklama = string.Empty;
            OzelKod = string.Empty;
            IsEmirleri = new List<IsEmri>();
        }
    }
}
