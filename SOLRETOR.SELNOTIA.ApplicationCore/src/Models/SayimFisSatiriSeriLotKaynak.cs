/*
 * Plain data row linked to a SayimFisSatiriSeriLot, which holds these rows in its Kaynaklar list;
 * it pairs two sets of ERP ids with a Miktar amount and has no logic.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class SayimFisSatiriSeriLotKaynak
    {
        public int Id { get; set; }
        public int SayimFisSatiriSeriLotId { get; set; }
        /// <summary>
        /// The Kaynak-prefixed ERP ids are kept apart from the unprefixed StokFisSatiriErpId and
        /// SeriLotHareketiErpId pair below; nothing in this class relates the two pairs.
        /// </summary>
        public int KaynakStokFisSatiriErpId { get; set; }
        public int KaynakSeriLotHareketiErpId { get; set; }
        public int StokFisSatiriErpId { get; set; }
        public int SeriLotHareketiErpId { get; set; }
        public double Miktar { get; set; }
        public SayimFisSatiriSeriLot SayimFisSatiriSeriLot { get; set; }
        public MalzemeIzlemeHareketi MalzemeIzlemeHareketi { get; set; }
    }
}
