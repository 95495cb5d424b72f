/*
 * Describes a material short for a shipment plan: the total planned amount, the amount in the
 * slip's warehouse and the shortfall, with a per-warehouse list of quantity, priority and
 * suggested amount.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class SevkiyatPlaniEksikMalzemeDto
    {
        public int MalzemeId { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAciklamasi { get; set; }
        public string Birim { get; set; }
        public bool Varyantli { get; set; }
        public double ToplamPlanlamaMiktari { get; set; }
        public double FisAmbariMiktari { get; set; }
        public double EksikMiktar { get; set; }
        public List<SevkiyatPlaniEksikMalzemeAmbarDto> Ambarlar { get; set; }

        public SevkiyatPlaniEksikMalzemeDto()
        {
            MalzemeKodu = string.Empty;
            MalzemeAciklamasi = string.Empty;
            Birim = string.Empty;
            Ambarlar = [];
        }
    }

    public class SevkiyatPlaniEksikMalzemeAmbarDto
    {
        public short AmbarNo { get; set; }
        public string AmbarAdi { get; set; }
        /// <summary>
        /// Priority is nullable, so a warehouse can be listed without one.
        /// </summary>
        public int? Oncelik { get; set; }
        public double Miktar { get; set; }
        public double OnerilenMiktar { get; set; }

        public SevkiyatPlaniEksikMalzemeAmbarDto()
        {
            AmbarAdi = string.Empty;
        }
    }
}
