/*
 * Links one SayimEmriSatiriIzleme record to four ERP id values and a Miktar amount. The
 * constructor only marks SayimEmriSatiriIzleme with null!, so both reference properties start null
 * until they are assigned.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class SayimEmriSatiriIzlemeKaynak
    {
        public int Id { get; set; }
        public int SayimEmriSatiriIzlemeId { get; set; }
        public int KaynakStokFisSatiriErpId { get; set; }
        public int KaynakSeriLotHareketiErpId { get; set; }
        public int StokFisSatiriErpId { get; set; }
        public int SeriLotHareketiErpId { get; set; }
        /// <summary>
        /// Miktar is a double, so it has binary rounding rather than a fixed decimal scale.
        /// </summary>
        public double Miktar { get; set; }
        public SayimEmriSatiriIzleme SayimEmriSatiriIzleme { get; set; }
        public MalzemeIzlemeHareketi MalzemeIzlemeHareketi { get; set; }

        public SayimEmriSatiriIzlemeKaynak()
        {
            SayimEmriSatiriIzleme = null!;
        }
    }
}
