/*
 * Maps a TEKLIFKONFIGURATORUYUMLULUK row. Each row pairs a required ANATURKODU with a required KOD
 * under a TeklifKonfiguratorUyumlulukTur kind.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TEKLIFKONFIGURATORUYUMLULUK")]
    public class TEKLIFKONFIGURATORUYUMLULUK
    {
        [Column("ID")]
        public int ID { get; set; }

        [Column("TUR")]
        public TeklifKonfiguratorUyumlulukTur TUR { get; set; }

        [Required]
        [MaxLength(100)]
        [Column("ANATURKODU")]
        public string ANATURKODU { get; set; }

        [Required]
        [MaxLength(100)]
        [Column("KOD")]
        public string KOD { get; set; }



        #region Metotlar
        /// <summary>
        /// Checks for null first and throws ArgumentNullException rather than failing on a member
        /// access. It then compares TUR, ANATURKODU and KOD and ignores ID, so rows with IDs 1 and
        /// 2 but the same three values are equal.
        /// </summary>
        public bool EsitMi(TEKLIFKONFIGURATORUYUMLULUK model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            return this.TUR == model.TUR &&
                   this.ANATURKODU == model.ANATURKODU &&
                   this.KOD == model.KOD;
        }
        #endregion
    }
}
