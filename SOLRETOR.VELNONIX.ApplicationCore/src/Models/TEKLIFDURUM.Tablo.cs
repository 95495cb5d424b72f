/*
 * Maps a TEKLIFDURUM row with its ACK text, NO number and YETKIKODU.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TEKLIFDURUM")]
    public class TEKLIFDURUM
    {
        [Column("ID")]
        public int ID { get; set; }

        [MaxLength(50)]
        [Column("ACK")]
        public string ACK { get; set; }

        [Column("NO")]
        public int NO { get; set; }

        [MaxLength(50)]
        [Column("YETKIKODU")]
        public string YETKIKODU { get; set; }


        #region Metotlar
        /// <summary>
        /// Compares only ACK, NO and YETKIKODU and ignores ID, so two rows with different IDs but
        /// the same values are equal. A null argument throws NullReferenceException.
        /// </summary>
        public bool EsitMi(TEKLIFDURUM bilgi)
        {
            return this.ACK == bilgi.ACK &&
                   this.NO == bilgi.NO &&
                   this.YETKIKODU == bilgi.YETKIKODU;
        }

        #endregion
    }
}
