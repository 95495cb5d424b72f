namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Referans numune.
    /// </summary>
    [Table("ReferansNumune")]
    public class ReferansNumune
    {
        /// <summary>
        /// Kimlik.
        /// </summary>
        [Column("Id")]
        public int Id { get; set; }

        /// <summary>
        /// Kod.
        /// </summary>
        [Required]
        [MaxLength(64)]
        [Column("Kod")]
        public string? Kod { get; set; } = string.Empty;

        /// <summary>
        /// Açıklama.
        /// </summary>
        [MaxLength(200)]
        [Column("Aciklama")]
        public string? Aciklama { get; set; } = string.Empty;

        /// <summary>
        /// Numune türü.
        /// </summary>
        [Column("NumuneTuru")]
        public NumuneTuru NumuneTuru { get; set; } = NumuneTuru.Referans;

        /// <summary>
        /// Numunenin kaynağı.
        /// </summary>
        [Column("NumuneKaynagi")]
        public NumuneKaynagi NumuneKaynagi { get; set; } = NumuneKaynagi.FirmaIci;

        /// <summary>
        /// Cari kimliği.
        /// </summary>
        [Column("CariId")]
        public int CariId { get; set; }

        /// <summary>
        /// Cari kodu.
        /// </summary>
        [MaxLength(64)]
        [Column("CariKodu")]
        public string? CariKodu { get; set; } = string.Empty;

        /// <summary>
        /// Cari ünvanı.
        /// </summary>
        [MaxLength(200)]
        [Column("CariUnvan")]
        public string? CariUnvan { get; set; } = string.Empty;

        /// <summary>
        /// Malzeme kimliği.
        /// </summary>
        [Column("MalzemeId")]
        public int MalzemeId { get; set; }

        /// <summary>
        /// Malzeme kodu.
        /// </summary>
        [MaxLength(64)]
        [Column("MalzemeKodu")]
        public string? MalzemeKodu { get; set; } = string.Empty;

        /// <summary>
        /// Malzeme açıklaması.
        /// </summary>
        [MaxLength(200)]
        [Column("MalzemeAciklama")]
        public string? MalzemeAciklama { get; set; } = string.Empty;

        /// <summary>
        /// Bulunduğu yer.
        /// </summary>
        [MaxLength(200)]
        [Column("BulunduguYer")]
        public string? BulunduguYer { get; set; } = string.Empty;

        /// <summary>
        /// Aktif.
        /// </summary>
        [Column("Aktif")]
        public bool Aktif { get; set; } = true;

        /// <summary>
        /// Ek açıklama.
        /// </summary>
        [MaxLength(1000)]
        [Column("EkAciklama")]
        public string? EkAciklama { get; set; } = string.Empty;

        /// <inheritdoc />
        public override string ToString()
        {
            // Null Kod or Aciklama are concatenated as empty text, so this never throws. For Kod
            // "A1" with Aciklama null, it gives "A1 - ".
            return this.Kod + " - " + this.Aciklama;
        }
    }
}
