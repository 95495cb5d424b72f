using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Sertifikanın kapsadığı operasyon eşleştirmesi. PK = (CariSertifikaId,
    /// OperasyonId). Bir sertifika birden çok operasyonu kapsayabilir
    /// (örn. EN287 sertifikasında taşeronun yaptığı tüm kaynak yöntemleri).
    /// </summary>
    [Table("CariSertifikaOperasyonlari")]
    public class CariSertifikaOperasyon
    {
        /// <summary>
        /// Composite key. Adding the same operation twice to one certificate breaks the key, so
        /// callers must avoid duplicates.
        /// </summary>
        [Key]
        [Column("CariSertifikaRef", Order = 1)]
        public int CariSertifikaId { get; set; }

        [Key]
        [Column("OperasyonRef", Order = 2)]
        public int OperasyonId { get; set; }

        /// <summary>
        /// Navigation back to the owning certificate, matched through CariSertifikaId.
        /// </summary>
        public CariSertifika CariSertifika { get; set; }
    }
}
