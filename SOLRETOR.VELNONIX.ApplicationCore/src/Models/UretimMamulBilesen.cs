/*
 * Maps a URETIMMAMULBILESEN row under an UretimMamul, optionally tied to a ReceteMamulBilesen, a
 * MamulBilesen, a Paket and a parent UretimMamulBilesen. UstBilesenId and the UstBilesen reference
 * let rows nest under other rows of the same table, and a null UstBilesenId leaves a row without a
 * parent. Every reference id except UretimMamulId is nullable, so UretimMamulId is the only link
 * that always holds a value. The constructor sets every text column to an empty string, while the
 * reference properties stay null until assigned or loaded.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("URETIMMAMULBILESEN")]
    public class UretimMamulBilesen
    {
        [Column("Id")]
        public int Id { get; set; }

        [Column("UretimMamulId")]
        public int UretimMamulId { get; set; }

        [Column("ReceteMamulBilesenId")]
        public int? ReceteMamulBilesenId { get; set; }

        [Column("MamulBilesenId")]
        public int? MamulBilesenId { get; set; }

        [Column("IsSira")]
        public int IsSira { get; set; }

        [Column("UstBilesenId")]
        public int? UstBilesenId { get; set; }

        [Column("StokId")]
        public int? StokId { get; set; }

        [Column("BilesenKodu")]
        [MaxLength(50)]
        public string BilesenKodu { get; set; }

        [Required]
        [Column("BilesenAdi")]
        [MaxLength(200)]
        public string BilesenAdi { get; set; }

        [Column("BilesenTuru")]
        public MamulBilesenTipi? BilesenTuru { get; set; }

        [Column("EtiketTasarimTuru")]
        public EtiketTasarimTuru? EtiketTasarimTuru { get; set; }
        
        [Column("EtiketTasarimId")]
        public int? EtiketTasarimId { get; set; }


        [Column("Barkod")]
        [MaxLength(50)]
        public string Barkod { get; set; }

        [Column("PozNo")]
        [MaxLength(50)]
        public string PozNo { get; set; }

        [Column("SiraNo")]
        public int? SiraNo { get; set; }
  
        [Column("En")]
        public double? En { get; set; }

        [Column("Boy")]
        public double? Boy { get; set; }

        [Column("Derinlik")]
        public double? Derinlik { get; set; }

        [Column("Kalinlik")]
        public double? Kalinlik { get; set; }

        /// <summary>
        /// The column name contains a non-ASCII letter while the property is Yon, so the attribute
        /// string must stay exactly as written for the mapping to hold.
        /// </summary>
        [Column("Yön")]
        [MaxLength(30)]
        public string Yon { get; set; }

        [Column("Sekil")]
        [MaxLength(50)]
        public string Sekil { get; set; }

        [Column("Ozellik")]
        [MaxLength(250)]
        public string Ozellik { get; set; }

        /// <summary>
        /// Miktar starts at 1 rather than 0 on a new instance, so a row saved without setting it
        /// records one.
        /// </summary>
        [Column("Miktar")]
        public double Miktar { get; set; }=1;

        [Column("Birim")]
        [MaxLength(20)]
        public string Birim { get; set; }

        [Column("PaketId")]
        public int? PaketId { get; set; }

        public UretimMamul UretimMamul { get; set; }
        public ReceteMamulBilesen ReceteMamulBilesen { get; set; }       
        public UretimMamulBilesen UstBilesen { get; set; }
        public MamulBilesen MamulBilesen { get; set; }
        public Paket Paket { get; set; }


        public UretimMamulBilesen()
        {

            BilesenKodu = string.Empty;
            BilesenAdi = string.Empty;
            Barkod = string.Empty;
            PozNo = string.Empty;
            Yon = string.Empty;
            Sekil = string.Empty;
            Ozellik = string.Empty;
            Birim = string.Empty;
        }
    }
}
