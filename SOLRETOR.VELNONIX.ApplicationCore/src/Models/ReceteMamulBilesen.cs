/*
 * Entity mapped to the ReceteMamulBilesen table. Each row is tied to one ReceteMamul by
 * ReceteMamulId and optionally to a MamulBilesen, a Paket and a parent row of its own type.
 * UstBilesenId, together with the UstBilesen navigation, lets rows nest into a tree within the
 * same table. The constructor sets every string property to empty, and Miktar starts at 1.0 from
 * its initializer. The nullable numbers and enums start null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("ReceteMamulBilesen")]
    public class ReceteMamulBilesen
    {
        [Column("Id")]
        public int Id { get; set; }

        [Column("ReceteMamulId")]
        public int ReceteMamulId { get; set; }

        [Column("MamulBilesenId")]
        public int? MamulBilesenId { get; set; }

        [Column("IsSira")]
        public int IsSira { get; set; }

        /// <summary>
        /// Null marks a row with no parent. The UstBilesen navigation resolves the same link.
        /// </summary>
        [Column("UstBilesenId")]
        public int? UstBilesenId { get; set; }

        [Column("StokId")]
        public int? StokId { get; set; }

        [MaxLength(50), Column("BilesenKodu")]
        public string BilesenKodu { get; set; }

        /// <summary>
        /// Required, with at most 200 characters. By default RequiredAttribute rejects empty
        /// strings unless AllowEmptyStrings is set, so the constructor's empty value must be
        /// replaced before validation.
        /// </summary>
        [Required, MaxLength(200), Column("BilesenAdi")]
        public string BilesenAdi { get; set; }

        [Column("BilesenTuru")]
        public MamulBilesenTipi? BilesenTuru { get; set; }

        [Column("EtiketTasarimTuru")]
        public EtiketTasarimTuru? EtiketTasarimTuru { get; set; }

        [Column("EtiketTasarimId")]
        public int? EtiketTasarimId { get; set; }

        [MaxLength(50), Column("Barkod")]
        public string Barkod { get; set; }

        [MaxLength(50), Column("PozNo")]
        public string PozNo { get; set; }

        [Column("SiraNo")]
        public int? SiraNo { get; set; }

        /// <summary>
        /// Defaults to 1.0 through the initializer, not 0 like the other doubles in these models.
        /// </summary>
        [Column("Miktar")]
        public double Miktar { get; set; } = 1.0;

        [Column("En")]
        public double? En { get; set; }

        [Column("Boy")]
        public double? Boy { get; set; }

        [Column("Derinlik")]
        public double? Derinlik { get; set; }

        [Column("Kalinlik")]
        public double? Kalinlik { get; set; }

        /// <summary>
        /// The column name contains a non-ASCII character, while the property is spelled Yon.
        /// </summary>
        [MaxLength(30), Column("Yön")]
        public string Yon { get; set; }

        [MaxLength(50), Column("Sekil")]
        public string Sekil { get; set; }

        [MaxLength(250), Column("Ozellik")]
        public string Ozellik { get; set; }

        [MaxLength(20), Column("Birim")]
        public string Birim { get; set; }

        [Column("PaketId")]
        public int? PaketId { get; set; }

        // Navigation
        public ReceteMamul ReceteMamul { get; set; }
        public ReceteMamulBilesen UstBilesen { get; set; }
        public MamulBilesen MamulBilesen { get; set; }
        public Paket Paket { get; set; }

        public ReceteMamulBilesen()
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
