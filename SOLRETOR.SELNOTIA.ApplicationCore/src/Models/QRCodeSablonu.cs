/*
 * Stores a Sablon text under a RaporAdi and a short No, and both strings must be non-empty to pass
 * their [Required] checks.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class QRCodeSablonu
    {
        public int Id { get; set; }

        [Required]
        [MaxLength(500)]
        public string RaporAdi { get; set; }
        public short No { get; set; }
        [Required]
        public string Sablon { get; set; }

        public QRCodeSablonu()
        {
            RaporAdi = string.Empty;
            Sablon = string.Empty;
        }
    }
}
