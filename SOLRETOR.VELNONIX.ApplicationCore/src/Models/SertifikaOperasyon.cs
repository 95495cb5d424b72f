using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("SertifikaOperasyon")]
    public class SertifikaOperasyon
    {
        /// <summary>
        /// primary key
        /// Sertifika sayfasından eşleştirilip Sertifika tipinde
        /// operasyonları tutar.
        /// </summary>
        [Key]
        [Column("SertifikaId",Order=1)]
        public int SertifikaId { get; set; }
        /// <summary>
        /// primary key
        /// </summary>
        [Key]
        [Column("OperasyonId",Order=2)]
        public int OperasyonId { get; set; }

        /// <summary>
        /// not mapped, sadece browse islemlerinde
        /// </summary>
        public Sertifika Sertifika { get; set; }

        public SertifikaOperasyon()
        {
        }
    }
}
