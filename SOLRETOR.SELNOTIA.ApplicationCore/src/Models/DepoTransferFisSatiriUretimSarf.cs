/*
 * Links a transfer line to an Uretim record by UretimId and UretimNo, with UretimSarfId and two
 * separate quantities, Miktar and UretimSarfMiktari. UretimNo starts empty, which Required rejects
 * until a value is set.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class DepoTransferFisSatiriUretimSarf
    {
        public int Id { get; set; }
        public int DepoTransferFisSatiriId { get; set; }
        public int UretimId { get; set; }
        [Required, MaxLength(25)] public string UretimNo { get; set; }
        public int UretimSarfId { get; set; }
        public double Miktar { get; set; }
        public double UretimSarfMiktari { get; set; }
        public DepoTransferFisSatiri DepoTransferFisSatiri { get; set; }

        public DepoTransferFisSatiriUretimSarf()
        {
            this.UretimNo = string.Empty;
            this.DepoTransferFisSatiri = null;
        }
    }
}
