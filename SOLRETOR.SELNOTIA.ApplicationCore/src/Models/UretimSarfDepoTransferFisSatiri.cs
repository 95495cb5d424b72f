/*
 * Links one UretimSarfId to a DepoTransferFisSatiri row, holding that row object alongside its
 * DepoTransferFisSatiriId and recording the BirimId and Miktar for the link.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class UretimSarfDepoTransferFisSatiri
    {
        public int Id { get; set; }
        public int UretimSarfId { get; set; }
        public int DepoTransferFisSatiriId { get; set; }
        public int BirimId { get; set; }
        public double Miktar { get; set; }
        public DepoTransferFisSatiri DepoTransferFisSatiri { get; set; }
    }
}
