using SOLRETOR.VELNONIX.API.Core.Entity;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// Header row of URETIMFIS. UretimFisSatiri rows refer to it through FisId.
    /// </summary>
    [Table("URETIMFIS")]
    public class UretimFisi
    {
        [AutoIncrement]
        [Column("ID")]
        public int Id { get; set; } // ID

        [Column("TUR")]
        public UretimFisTur Tur { get; set; } // TUR - Entegrasyon adımında kullanılacak.

        [Column("UREF")]
        public int UretimId { get; set; } // UREF - Hangi üretime ait fiş kesilecek ?

        [Column("KULREF")]
        public int KullaniciId { get; set; } // KULREF - Fiş kesimini hangi kullanıcı yapıyor?

        [Column("TARIH")]
        public DateTime Tarih { get; set; } // TARIH

        [Column("LFREF")]
        public int LogoFisId { get; set; } // LFREF - Fiş kesildikten sonra LOGO tarafından üretilen 'fiş internal referansı'

        /// <summary>
        /// [Required] rejects the empty default under DataAnnotations validation, so this must be
        /// filled before validating.
        /// </summary>
        [Required]
        [MaxLength(50)]
        [Column("LFNO")]
        public string LogoFisNo { get; set; } = string.Empty; // LFNO - Fiş kesildikten sonra LOGO tarafından üretilen 'fiş numara formatı'

        [Required]
        [MaxLength(200)]
        [Column("ACK")]
        public string Aciklama { get; set; } = string.Empty; // ACK

        /// <summary>
        /// Up to 100 characters. The application must supply it, because the empty default fails
        /// [Required] validation.
        /// </summary>
        [Required]
        [MaxLength(100)]
        [Column("GUID")]
        public string GUID { get; set; } = string.Empty;
        //Fiş bazlı olması gerektiğinden Uygulamadan gelen bir Guid değeri tutar.
    }

}
