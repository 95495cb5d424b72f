/*
 * Maps an OZELLIKDEGER row that stores one value string against a record named by module, type and
 * reference. ReferanslarAyniMi and GuncelMi split the comparison of two rows into reference
 * columns and content columns. Together they cover every column except the four audit columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OZELLIKDEGER")]
    public class OZELLIKDEGER
    {
        /// <summary>
        /// The Key attributes with Order 1 to 3 form a composite key of MODUL, then TUR, then REF,
        /// and OZID is not part of it.
        /// </summary>
        [Column("MODUL", Order = 1), Key]
        public OzellikModul MODUL { get; set; }
        [Column("TUR", Order = 2), Key]
        public short TUR { get; set; }
        [Column("REF", Order = 3), Key]
        public int REF { get; set; }

        [Column("OZID")]
        public int OZID { get; set; }

        [Column("URETIMID")]
        public int URETIMID { get; set; }

        [Column("OPERASYONID")]
        public int OPERASYONID { get; set; }

        [Column("OZSETID")]
        public int OZSETID { get; set; }

        [Required]
        [MaxLength(50)]
        [Column("OZDEGER")]
        public string OZDEGER { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OLUS_TRH { get; set; }

        [Column("OLUSTURAN")]
        public int OLUSTURAN { get; set; }

        [Column("DEGISTIREN")]
        public int? DEGISTIREN { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DEGIS_TRH { get; set; }

        /// <summary>
        /// Matches the three key columns plus OZID, so rows with the same key but a different OZID
        /// do not count as the same reference. A null model throws.
        /// </summary>
        public bool ReferanslarAyniMi(OZELLIKDEGER model)
        {
            return (MODUL == model.MODUL && TUR == model.TUR && REF == model.REF && OZID == model.OZID);
        }

        /// <summary>
        /// Compares the remaining payload, with OZDEGER compared by value. Rows that pass both this
        /// and ReferanslarAyniMi differ at most in audit columns.
        /// </summary>
        public bool GuncelMi(OZELLIKDEGER model2)
        {
            return (OZSETID == model2.OZSETID && URETIMID == model2.URETIMID && OPERASYONID == model2.OPERASYONID &&
                   OZDEGER == model2.OZDEGER);
        }

    }
}
