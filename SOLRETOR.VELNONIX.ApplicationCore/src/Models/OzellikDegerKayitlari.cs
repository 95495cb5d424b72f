/*
 * Maps table MODULOZELLIKDEGER: one stored value of an Ozellik for a record, identified by module,
 * module type, record id and Ozellik id. ReferanslarAyniMi tests whether two instances address the
 * same row, and GuncelMi whether their stored data matches, so a caller can pair rows first and
 * then decide whether a write is needed.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MODULOZELLIKDEGER")]
    public class OzellikDegerKayitlari
    {
        /// <summary>
        /// The four [Key] properties form a composite key, listed in Column Order; each (Modul,
        /// Tur, KayitId, OzellikId) combination holds one value.
        /// </summary>
        [Key]
        [Column("MODUL", Order = 1)]
        public OzellikModul Modul { get; set; }  

        [Key]
        [Column("TUR", Order = 2)]
        public OzellikTurModul Tur { get; set; }

        [Key]
        [Column("REF", Order = 3)]
        public int KayitId { get; set; }

        [Key]
        [Column("OZID", Order = 4)]
        public int OzellikId { get; set; }

        [Column("MODULREF")]
        public int ModulKayitId { get; set; }

        [Column("OPERASYONID")]
        public int OperasyonId { get; set; }

        [Column("OZSETID")]
        public int OzellikSetId { get; set; }

        [Required]
        [MaxLength(100)]
        [Column("OZDEGER")]
        public string OzellikDeger { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OlusturulmaTarihi { get; set; }

        [Column("OLUSTURAN")]
        public int Olusturan { get; set; }

        [Column("DEGISTIREN")]
        public int? Degistiren { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DegistirmeTarihi { get; set; }


        public OzellikSet OzellikSet { get; set; }
        public Ozellik Ozellik { get; set; }

        public OzellikDegerKayitlari()
        {
            OzellikDeger = string.Empty;
        }

        /// <summary>
        /// Compares exactly the four key parts, so it matches rows regardless of their value or
        /// audit columns.
        /// </summary>
        public bool ReferanslarAyniMi(OzellikDegerKayitlari model)
        {
            return Modul == model.Modul
                && Tur == model.Tur
                && KayitId == model.KayitId
                && OzellikId == model.OzellikId;
        }

        /// <summary>
        /// Compares the non-key data only; creator, modifier and their dates are ignored, so audit
        /// changes alone do not make two rows differ.
        /// </summary>
        public bool GuncelMi(OzellikDegerKayitlari model)
        {
            return OzellikSetId == model.OzellikSetId
                && ModulKayitId == model.ModulKayitId
                && OperasyonId == model.OperasyonId
                && OzellikDeger == model.OzellikDeger;
        }

    }
}
