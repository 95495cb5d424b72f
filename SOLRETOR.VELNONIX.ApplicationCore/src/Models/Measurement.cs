/*
 * Entity classes for OlcumTestCihazi, Olcu definitions with their OlcuSecenek values, and
 * OLCUDEGER rows holding a string DEGER tied to an Olcu. OlcuSecenek and OLCUDEGER refer to an
 * Olcu through their OlcuId and OLCUID columns. Olcu keeps its options in the Secenekler list.
 * Constructors replace null strings with empty ones, so a new object's ToString and string
 * comparisons never meet null.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OlcumTestCihazi")]
    public class OlcumTestCihazi
    {
        [Column("Id")]
        public int Id { get; set; }

        [Required]
        [MaxLength(64)]
        [Column("Kod")]
        public string Kod { get; set; }

        [MaxLength(200)]
        [Column("Aciklama")]
        public string Aciklama { get; set; }

        [Column("CihazTuru")]
        public OlcumTestCihazTuru CihazTuru { get; set; }

        [MaxLength(100)]
        [Column("SeriNo")]
        public string SeriNo { get; set; }

        [MaxLength(200)]
        [Column("MarkaModel")]
        public string MarkaModel { get; set; }

        [Column("Durum")]
        public OlcumTestCihazDurumu Durum { get; set; }

        [MaxLength(200)]
        [Column("Konum")]
        public string Konum { get; set; }

        [MaxLength(100)]
        [Column("Sorumlu")]
        public string Sorumlu { get; set; }

        [Column("KalibrasyonGerektirir")]
        public bool KalibrasyonGerektirir { get; set; }

        /// <summary>
        /// Only CihazTuru gets an explicit default; Durum keeps the zero value of its enum and
        /// KalibrasyonGerektirir starts false.
        /// </summary>
        public OlcumTestCihazi()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
            CihazTuru = OlcumTestCihazTuru.OlcumCihazi;
            SeriNo = string.Empty;
            MarkaModel = string.Empty;
            Konum = string.Empty;
            Sorumlu = string.Empty;
        }

        /// <summary>
        /// Joins the two fields with " - "; with an empty Aciklama, Kod "A1" gives "A1 - ", so the
        /// separator is always present.
        /// </summary>
        public override string ToString()
        {
            return Kod + " - " + Aciklama;
        }
    }

    [Table("OLCU")]
    public class Olcu
    {
        [Column("ID")]
        public int Id { get; set; }

        [Required]
        [MaxLength(100)]
        [Column("ACK")]
        [Display(Name = "Açıklama")]
        public string Aciklama { get; set; }

        [Column("TUR")]
        [Display(Name = "Tür")]
        public OlcuTuru Tur { get; set; }

        [Required]
        [MaxLength(100)]
        [Column("BIRIM")]
        [Display(Name = "Birim")]
        public string Birim { get; set; }

        [Column("AKTIF")]
        public bool Aktif { get; set; }

        /// <summary>
        /// A public field initialized inline rather than a property set in the constructor, so the
        /// list already exists before the constructor body runs.
        /// </summary>
        public List<OlcuSecenek> Secenekler = new List<OlcuSecenek>();
        public Olcu()
        {
            Aciklama = string.Empty;
            Birim = string.Empty;
        }
    }

    [Table("OLCUDEGER")]
    public class OLCUDEGER
    {
        [Column("ID")]
        public int ID { get; set; }

        [Column("REF")]
        public int REF { get; set; }

        [Column("OLCUID")]
        public int OLCUID { get; set; }

        /// <summary>
        /// DEGER is text whatever TUR holds, and Required means the empty default from the
        /// constructor fails validation until a value is set.
        /// </summary>
        [Required]
        [MaxLength(100)]
        [Column("DEGER")]
        public string DEGER { get; set; }

        [Column("ADETSATIRNO")]
        public int ADETSATIRNO { get; set; }

        [Column("TUR")]
        public OlcuDegerTur TUR { get; set; }

        public OLCUDEGER()
        {
            DEGER = string.Empty;
        }
    }

    [Table("OLCUSECENEK")]
    public class OlcuSecenek
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("OLCUID")]
        public int OlcuId { get; set; }

        [Required]
        [MaxLength(100)]
        [Column("DEGER")]
        public string Deger { get; set; }

        public OlcuSecenek()
        {
            Deger = string.Empty;
        }
    }
}
