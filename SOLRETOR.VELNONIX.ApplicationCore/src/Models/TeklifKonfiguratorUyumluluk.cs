/*
 * Maps TEKLIFKONFIGURATORUYUMLULUK rows, starting both codes empty, and compares two rows by
 * content through EsitMi.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TEKLIFKONFIGURATORUYUMLULUK")]
    public class TeklifKonfiguratorUyumluluk
    {
        [Column("ID")]
        public int ID { get; set; }

        [Column("TUR")]
        public TeklifKonfiguratorUyumlulukTur TUR { get; set; }

        [Required, MaxLength(100)]
        [Column("ANATURKODU")]
        public string ANATURKODU { get; set; }

        [Required, MaxLength(100)]
        [Column("KOD")]
        public string KOD { get; set; }

        public TeklifKonfiguratorUyumluluk()
        {
            ANATURKODU = string.Empty;
            KOD = string.Empty;
        }

        /// <summary>
        /// Compares TUR and both codes with ordinal, case-sensitive string equality and ignores ID,
        /// so rows with different IDs but the same values match, while codes "AB" and "ab" do not;
        /// a null argument throws ArgumentNullException.
        /// </summary>
        public bool EsitMi(TeklifKonfiguratorUyumluluk model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            return this.TUR == model.TUR
                   && this.ANATURKODU == model.ANATURKODU
                   && this.KOD == model.KOD;
        }
    }
}
