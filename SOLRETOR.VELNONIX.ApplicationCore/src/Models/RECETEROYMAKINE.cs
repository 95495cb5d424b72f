/*
 * Maps the RECETEROYMAKINE table, which holds the ROYMAKINE columns plus DEVIRHIZI, URETIMCARPANI
 * and KAPASITE, and can be built from a ROYMAKINE. The copy constructor fills only the shared
 * columns, so the three extra values start at 0.0 and must be set afterwards.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("RECETEROYMAKINE")]
    public class RECETEROYMAKINE
    {
        #region Db Fields

        [Column("ID")]
        public int ID { get; set; }

        [Column("ROTAID")]
        public int ROTAID { get; set; }

        [Column("OPERASYONID")]
        public int OPERASYONID { get; set; }

        [Column("ISTASYONID")]
        public int ISTASYONID { get; set; }

        [Column("SIRA")]
        public int SIRA { get; set; }

        [Column("MAKINEID")]
        public int MAKINEID { get; set; }

        [MaxLength(100)]
        [Required]
        [Column("MAKINEKOD")]
        public string MAKINEKOD { get; set; }

        [MaxLength(300)]
        [Required]
        [Column("MAKINEACK")]
        public string MAKINEACK { get; set; }

        [Column("DEVIRHIZI")]
        public double DEVIRHIZI { get; set; }

        [Column("URETIMCARPANI")]
        public double URETIMCARPANI { get; set; }

        [Column("KAPASITE")]
        public double KAPASITE { get; set; }

        #endregion Db Fields

        /// <summary>
        /// This is a field initialized to an empty list, so it is never null unless reassigned; the
        /// copy constructor leaves it empty and does not carry over the source's Ekipmanlar.
        /// </summary>
        public List<RECETEROYMAKINEEKIPMAN> Ekipmanlar = new List<RECETEROYMAKINEEKIPMAN>();

        /// <summary>
        /// Leaves the Required strings MAKINEKOD and MAKINEACK null, so they must be set before the
        /// object passes validation.
        /// </summary>
        public RECETEROYMAKINE() { }

        public RECETEROYMAKINE(ROYMAKINE roymakine)
        {
            // ID is set to 0 rather than copied, so the copy does not share the source row's ID; a
            // null roymakine throws NullReferenceException on the next line.
            this.ID = 0;
            this.ROTAID = roymakine.ROTAID;
            this.OPERASYONID = roymakine.OPERASYONID;
            this.ISTASYONID = roymakine.ISTASYONID;
            this.SIRA = roymakine.SIRA;
            this.MAKINEID = roymakine.MAKINEID;
            this.MAKINEKOD = roymakine.MAKINEKOD;
            this.MAKINEACK = roymakine.MAKINEACK;
        }
    }
}
