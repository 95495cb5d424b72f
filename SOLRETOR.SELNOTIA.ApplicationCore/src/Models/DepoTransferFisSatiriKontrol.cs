/*
 * Records one check on a transfer line as a KontrolNo and a Tarih, linked by
 * DepoTransferFisSatiriId; KontrolNo starts empty, which its Required attribute rejects until set.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class DepoTransferFisSatiriKontrol
    {
        public int Id { get; set; }
        public int DepoTransferFisSatiriId { get; set; }
        [Required, MaxLength(100)] public string KontrolNo { get; set; }
        public DateTime Tarih { get; set; }
        public DepoTransferFisSatiri DepoTransferFisSatiri { get; set; }

        public DepoTransferFisSatiriKontrol()
        {
            this.KontrolNo = String.Empty;
            this.DepoTransferFisSatiri = null;
        }
    }
}
