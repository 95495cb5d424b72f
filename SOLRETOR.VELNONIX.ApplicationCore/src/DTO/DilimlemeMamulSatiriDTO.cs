/*
 * Holds one product row for a plan: product identity and unit multipliers, width, length and
 * height with their unit texts, the plan state, and the strip count, quantity, area and cost share
 * chosen for the row.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class DilimlemeMamulSatiriDTO
        {
        public int MamulERPId { get; set; }
        public string MamulKodu { get; set; }
        public string MamulAciklamasi { get; set; }
        public string VaryantKodu { get; set; }
        public string Birim { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }

        public double En { get; set; }
        public string EnBirim { get; set; }
        public double EnMetre { get; set; }
        /// <summary>
        /// EnCm is taken from EnMetre, not from En. En is kept alongside its own unit text,
        /// EnBirim. For example, an EnMetre of 0.15 gives 15.
        /// </summary>
        public double EnCm { get { return this.EnMetre * 100.0; } }

        public bool PlandaMi { get; set; }
        /// <summary>
        /// Durum is only a label derived from PlandaMi and is recomputed on each access.
        /// </summary>
        public string Durum { get { return this.PlandaMi ? "Plan satırında" : "Eklenebilir"; } }

        public double Boy { get; set; }
        public string BoyBirim { get; set; }
        public double Yukseklik { get; set; }
        public string YukseklikBirim { get; set; }
        public double HedefUzunluk { get; set; }

        public bool Secili { get; set; }
        public bool PlanaAlinacak { get; set; }
        public int SeritSayisi { get; set; }
        public double Miktar { get; set; }
        public double ToplamM2 { get; set; }
        public double MaliyetDagitimOrani { get; set; }

        public DilimlemeMamulSatiriDTO()
            {
            MamulKodu = string.Empty;
            MamulAciklamasi = string.Empty;
            VaryantKodu = string.Empty;
            Birim = string.Empty;
            EnBirim = string.Empty;
            BoyBirim = string.Empty;
            YukseklikBirim = string.Empty;
            }
        }
    }
