/*
 * Holds the input side of a plan: the recipe, its main input with width, length and unit texts,
 * coil size and capacity, input costs, the source production, the product rows and linked order
 * lines, and summary figures for the coils needed.
 */
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class DilimlemePlaniDTO
        {
        public int ReceteId { get; set; }
        public short FirmaNo { get; set; }
        public string ReceteKodu { get; set; }
        public string ReceteAciklamasi { get; set; }

        public int AnaGirdiERPId { get; set; }
        public string AnaGirdiKodu { get; set; }
        public string AnaGirdiAciklamasi { get; set; }
        public string AnaGirdiBirim { get; set; }

        public double AnaGirdiEn { get; set; }
        public string AnaGirdiEnBirim { get; set; }
        public double AnaGirdiBoy { get; set; }
        public string AnaGirdiBoyBirim { get; set; }

        public double BobinUzunlugu { get; set; }
        public double BobinEniMetre { get; set; }
        /// <summary>
        /// BobinKapasitesiM2 is stored separately and is not computed here from BobinEniMetre and
        /// BobinUzunlugu.
        /// </summary>
        public double BobinKapasitesiM2 { get; set; }

        public double AnaGirdiMetreMaliyeti { get; set; }
        public double AnaGirdiBobinMaliyeti { get; set; }
        public double DigerMaliyet { get; set; }

        /// <summary>
        /// Not set by the constructor, so it stays null until a caller assigns it.
        /// </summary>
        public UretimDTO KaynakUretim { get; set; }
        public List<DilimlemeMamulSatiriDTO> Mamuller { get; set; }
        public List<DilimlemeSiparisSatiriDTO> BagliSiparisler { get; set; }

        public double ToplamMamulM2 { get; set; }
        public double TeorikBobinIhtiyaci { get; set; }
        public int TamDoldurulanBobinSayisi { get; set; }
        public double SonBobindeKullanilanAlan { get; set; }
        public double SonBobindeKalanAlan { get; set; }
        /// <summary>
        /// These summary figures are plain settable values, and nothing here keeps them in step
        /// with Mamuller.
        /// </summary>
        public int GerekenBobinSayisi { get; set; }

        /// <summary>
        /// Both lists and all the string fields start empty, and the numbers start at zero.
        /// </summary>
        public DilimlemePlaniDTO()
            {
            ReceteKodu = string.Empty;
            ReceteAciklamasi = string.Empty;
            AnaGirdiKodu = string.Empty;
            AnaGirdiAciklamasi = string.Empty;
            AnaGirdiBirim = string.Empty;
            AnaGirdiEnBirim = string.Empty;
            AnaGirdiBoyBirim = string.Empty;
            Mamuller = new List<DilimlemeMamulSatiriDTO>();
            BagliSiparisler = new List<DilimlemeSiparisSatiriDTO>();
            }
        }
    }
