/*
 * Maps OZELLIKDEGER rows to readable property names and links each value to its OzellikSet and
 * Ozellik. The two helpers split comparison: ReferanslarAyniMi tells whether two rows share the
 * four-part key, and GuncelMi whether their editable columns match.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OZELLIKDEGER")]
    public class OzellikDeger
    {
        [Key]
        [Column("MODUL", Order = 1)]
        public OzellikModul Modul { get; set; }

        [Key]
        [Column("TUR", Order = 2)]
        public Int16 Tur { get; set; }

        [Key]
        [Column("REF", Order = 3)]
        public int REF { get; set; }

        [Key]
        [Column("OZID", Order = 4)]
        public int OzellikId { get; set; }

        [Column("URETIMID")]
        public int UretimId { get; set; }

        [Column("OPERASYONID")]
        public int OperasyonId { get; set; }

        [Column("OZSETID")]
        public int OzellikSetId { get; set; }

        [Required]
        [MaxLength(50)]
        [Column("OZDEGER")]
        public string OzellikDegeri { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OlusturmaTarihi { get; set; }

        [Column("OLUSTURAN")]
        public int Olusturma { get; set; }

        [Column("DEGISTIREN")]
        public Int32? Degistiren { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DegistimeTarihi { get; set; }        

        public OzellikSet OzellikSet { get; set; }
        public Ozellik Ozellik { get; set; }

        /// <summary>
        /// Compares only the key columns and reads model without a null check, so model must not be
        /// null.
        /// </summary>
        public bool ReferanslarAyniMi(OzellikDeger model)
        {
            return (Modul == model.Modul && Tur == model.Tur && REF == model.REF && OzellikId == model.OzellikId);
        }

        /// <summary>
        /// Ignores the key and audit columns, so rows differing only in OlusturmaTarihi or
        /// Degistiren still match; OzellikDegeri uses ordinal string equality, so case matters.
        /// </summary>
        public bool GuncelMi(OzellikDeger model2)
        {
            return (OzellikSetId == model2.OzellikSetId && UretimId == model2.UretimId && OperasyonId == model2.OperasyonId && OzellikDegeri == model2.OzellikDegeri);
        }
    }
}
