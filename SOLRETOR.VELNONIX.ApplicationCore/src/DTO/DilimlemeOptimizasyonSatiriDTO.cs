/*
 * Holds one product row of an optimisation result: identity, width, target length, strip count,
 * quantity, area, cost share and cost, plus order and stock figures.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class DilimlemeOptimizasyonSatiriDTO
        {
        public int MamulERPId { get; set; }
        public string MamulKodu { get; set; }
        public string MamulAciklamasi { get; set; }
        public string VaryantKodu { get; set; }

        public double En { get; set; }
        /// <summary>
        /// Unlike DilimlemeMamulSatiriDTO, this class uses En directly as the metre value, so an En
        /// of 0.12 gives an EnCm of 12.
        /// </summary>
        public double EnCm { get { return this.En * 100.0; } }
        public double HedefUzunluk { get; set; }
        public int SeritSayisi { get; set; }
        public double Miktar { get; set; }
        public double ToplamM2 { get; set; }
        public double MaliyetDagitimOrani { get; set; }
        public double Maliyet { get; set; }

        public double SiparisToplami { get; set; }
        public int BagliSiparisSayisi { get; set; }
        public double StokUretim { get; set; }
        public double SiparisAcigi { get; set; }

        public DilimlemeOptimizasyonSatiriDTO()
            {
            MamulKodu = string.Empty;
            MamulAciklamasi = string.Empty;
            VaryantKodu = string.Empty;
            }
        }
    }
