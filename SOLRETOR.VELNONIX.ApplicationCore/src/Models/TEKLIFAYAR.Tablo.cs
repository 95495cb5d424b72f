/*
 * Maps a TEKLIFAYAR settings row. It holds text columns from SMTP to BILGI capped at 50 characters
 * each (PORT at 5), a longer KONU and ACIKLAMA, and short-typed SSL, KDV, FATURA and TOY values.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TEKLIFAYAR")]
    public class TEKLIFAYAR
    {
        [Column("ID")]
        public int ID { get; set; }

        [MaxLength(50)]
        [Column("SMTP")]
        public string SMTP { get; set; }
        [MaxLength(50)]
        [Column("GOND")]
        public string GOND { get; set; }
        [MaxLength(50)]
        [Column("KUL")]
        public string KUL { get; set; }
        [MaxLength(50)]
        [Column("PASS")]
        public string PASS { get; set; }
        /// <summary>
        /// PORT is stored as text of at most five characters, enough for any port up to 65535, so
        /// it has to be parsed before use as a number.
        /// </summary>
        [MaxLength(5)]
        [Column("PORT")]
        public string PORT { get; set; }
        /// <summary>
        /// SSL is the only nullable short here, so a row can hold no value for it. KDV, FATURA and
        /// TOY default to 0 on a new instance.
        /// </summary>
        [Column("SSL")]
        public short? SSL { get; set; }
        [MaxLength(50)]
        [Column("KIME1")]
        public string KIME1 { get; set; }
        [MaxLength(50)]
        [Column("KIME2")]
        public string KIME2{ get; set; }
        [MaxLength(50)]
        [Column("KIME3")]
        public string KIME3 { get; set; }
        [MaxLength(50)]
        [Column("KIME4")]
        public string KIME4 { get; set; }
        [MaxLength(50)]
        [Column("BILGI")]
        public string BILGI { get; set; }
        [MaxLength(150)]
        [Column("KONU")]
        public string KONU { get; set; }
        [Column("KDV")]
        public short KDV { get; set; }
        [Column("FATURA")]
        public short FATURA { get; set; }
        /// <summary>
        /// ACIKLAMA allows up to 2000 characters, the longest column in this row.
        /// </summary>
        [MaxLength(2000)]
        [Column("ACIKLAMA")]
        public string ACIKLAMA { get; set; }
        [Column("TOY")]
        public short TOY { get; set; }
    }
}
