using SOLRETOR.VELNONIX.API.Core.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// A row of URETIMFISSATIR. FisId points to the UretimFisi header row. Unlike UretimFisi, Id
    /// here has no AutoIncrement attribute.
    /// </summary>
    [Table("URETIMFISSATIR")]
    public class UretimFisSatiri
    {

        [Column("ID")]
        public int Id { get; set; } // ID

        [Column("FISID")]
        public int FisId { get; set; }

        [Column("TUR")]
        public UretimFisTur Tur { get; set; } // TUR - Entegrasyon adımında kullanılacak.

        [Column("UREF")]
        public int UretimId { get; set; } // UREF - Hangi üretime ait fiş kesilecek ?

        [Column("TREF")]
        public int TREF { get; set; } // TREF - Hangi detayının fişi kesilecek?

        [Column("REF")]
        public int REF { get; set; } // REF - Hangi mamülün fişi kesilecek? Sarfiyatı kalem bazlı olduğu için gerekli. Patlama ağacı ve bağlantı yapılamaması sebebiyle eklendi.

        [Column("MIKTAR")]
        public double Miktar { get; set; } // MIKTAR

        [Column("BIRIMMALIYET")]
        public double BirimMaliyet { get; set; } // BIRIMMALIYET - Dikkat Uber Mamul Niteliğinde sadece Tutar olarak gidiyor.

        /// <summary>
        /// Stored, not computed. For example, Miktar 4 at BirimMaliyet 2.5 would give 10, but per
        /// the BirimMaliyet note the two need not agree.
        /// </summary>
        [Column("TOPLAMMALIYET")]
        public double ToplamMaliyet { get; set; } // TOPLAMMALIYET - LOGO'da diğer firma ve dönemlere toplam bazında maliyet aktarımı yapılır.

        /// <summary>
        /// Non-nullable, so this holds 0 until a LOGO reference is assigned.
        /// </summary>
        [Column("LFREF")]
        public int LogoFisId { get; set; } // LFREF - Fiş kesildikten sonra LOGO tarafından üretilen 'fiş internal referansı'

        [Column("LFTREF")]

        public int LogoFisHareketId { get; set; } // LFTREF - Fiş kesildikten sonra LOGO tarafından üretilen 'fiş detayı internal referansı'

        /// <summary>
        /// The string columns default to empty, not null. Under DataAnnotations validation,
        /// [Required] still rejects an empty string, so each must be set before validating.
        /// </summary>
        [Required]
        [MaxLength(50)]
        [Column("KOD")]
        public string Kod { get; set; } = string.Empty; // KOD

        [Required]
        [MaxLength(200)]
        [Column("ACK")]
        public string Aciklama { get; set; } = string.Empty; // ACK

        [Required]
        [MaxLength(400)]
        [Column("ACK2")]
        public string Aciklama2 { get; set; } = string.Empty; // ACK2

        [Required]
        [MaxLength(400)]
        [Column("ACK3")]
        public string Aciklama3 { get; set; } = string.Empty; // ACK3

        /// <summary>
        /// Also [Required], so the empty default fails validation until a fiş number is assigned.
        /// </summary>
        [Required]
        [MaxLength(50)]
        [Column("LFNO")]
        public string LogoFisNo { get; set; } = string.Empty; // LFNO - Fiş kesildikten sonra LOGO tarafından üretilen 'fiş numara formatı'

    }
}
