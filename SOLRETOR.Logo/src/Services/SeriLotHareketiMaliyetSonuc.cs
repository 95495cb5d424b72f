/*
 * Cost result tied to one serial/lot movement, its stock slip line, material and entry quantity.
 */
namespace SOLRETOR.Logo.Services
{
    public class SeriLotHareketiMaliyetSonuc : MaliyetSonuc
    {
        public int SeriLotHareketiId { get; set; }

        public int StokFisSatiriId { get; set; }

        public int MalzemeId { get; set; }

        public double GirisMiktari { get; set; }
    }
}
