/*
 * Maps one row of the URETIMEMRI_REZERV table to a plain class whose properties take their column
 * names and length limits from data annotation attributes. The class holds no logic. The
 * constructor replaces null with an empty string for every text column, so a new instance never
 * starts with null in those properties. TARIH, BIRIMREF and MIKTAR stay nullable, and the int,
 * short and bool columns start at zero or false.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
 [Table("URETIMEMRI_REZERV")]
    public class URETIMEMRI_REZERV
    {
        /// <summary>
        /// REZERVID is the only property in these classes marked [Key], so it is the declared
        /// identity of a row here.
        /// </summary>
        [Key]
        [Column("REZERVID")]
        public int REZERVID { get; set; }
        [Column("FIRMANO")]
        public short FIRMANO { get; set; }
        [Column("URETIMREF")]
        public int URETIMREF { get; set; } // Ure.Nesting
        [Column("MALZEMEKOD")]
        [MaxLength(25)]
        public string MALZEMEKOD { get; set; }
        [Column("MALZEMEACK")]
        [MaxLength(100)]
        public string MALZEMEACK { get; set; }
        [Column("TARIH")]
        public DateTime? TARIH { get; set; } // Merkezden alýnan verinin tarihi
        [Column("BIRIMREF")]
        public int? BIRIMREF { get; set; }
        [Column("BIRIM")]
        [MaxLength(11)]
        public string BIRIM { get; set; }
        [Column("MIKTAR")]
        public double? MIKTAR { get; set; }
        [Column("CIKISAMBAR")]
        [MaxLength(100)]
        public string CIKISAMBAR { get; set; }
        [Column("REZERVAMBAR")]
        [MaxLength(100)]
        public string REZERVAMBAR { get; set; }
        [Column("TRANSFERBILGI")]
        [MaxLength(300)]
        public string TRANSFERBILGI { get; set; }
        [Column("KAPANMADURUM")]
        public bool KAPANMADURUM { get; set; } // true ise cikis faturasi kesilmiþ

        [Column("URETIMNO")]
        [MaxLength(25)]
        public string URETIMNO { get; set; }
        [Column("URETIMDETAYREF")]
        public int URETIMDETAYREF { get; set; }

        /// <summary>
        /// Empty-string defaults matter when an instance is saved without every text field set,
        /// since the columns then receive empty text rather than null.
        /// </summary>
        public URETIMEMRI_REZERV()
        {
            MALZEMEKOD = string.Empty;
            MALZEMEACK = string.Empty;
            BIRIM = string.Empty;
            CIKISAMBAR = string.Empty;
            REZERVAMBAR = string.Empty;
            TRANSFERBILGI = string.Empty;
            URETIMNO = string.Empty;
        }
    }
}
