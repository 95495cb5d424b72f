/*
 * Entity for table OPERASYONRETSEBEPSECENEK: one option text per row, linked to its parent
 * OperasyonRetGerekce through OperasyonRetGerekceId (column REF).
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OPERASYONRETSEBEPSECENEK")]
    public class OperasyonRetGerekceSecenek
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("REF")]
        public int OperasyonRetGerekceId { get; set; }

        [Required]
        [MaxLength(200)]
        [Column("ACK")]
        public string Deger { get; set; }

        public OperasyonRetGerekce OperasyonRetGerekce { get; set; }

        public OperasyonRetGerekceSecenek()
        {
            // The empty default keeps Deger non-null, but Required without AllowEmptyStrings still
            // rejects it until it is set.
            Deger = string.Empty;
        }
    }
}
