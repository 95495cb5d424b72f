/*
 * Holds the full result of one optimisation run: the coil size and any warning, the parameters
 * used, the product rows and coil layouts, and the timing, area, cost and linked-order totals.
 * Every value is a plain settable property and nothing here derives one from another, so counts
 * such as BobinSayisi are not checked against the list sizes.
 */
using System;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class DilimlemeOptimizasyonDTO
        {
        public double BobinEni { get; set; }
        public double BobinUzunlugu { get; set; }
        public double BobinAlaniM2 { get; set; }
        public string Uyari { get; set; }

        /// <summary>
        /// Created in the constructor, so its own defaults apply until a caller replaces it.
        /// </summary>
        public DilimlemeOptimizasyonParametreleriDTO Parametreler { get; set; }
        public List<DilimlemeOptimizasyonSatiriDTO> Satirlar { get; set; }
        public List<DilimlemeBobinDTO> Bobinler { get; set; }

        public int BobinSayisi { get; set; }
        public int ToplamSeritSayisi { get; set; }
        public bool ManuelPlan { get; set; }
        public bool SiraManuel { get; set; }

        /// <summary>
        /// Uses the same row type as Satirlar but is kept as a separate list.
        /// </summary>
        public List<DilimlemeOptimizasyonSatiriDTO> EklenebilirMamuller { get; set; }

        public double GecisMetresi { get; set; }
        public double CalismaSuresi { get; set; }
        public double BicakAyarSuresi { get; set; }
        public double BobinDegisimSuresi { get; set; }
        public double ToplamSure { get; set; }
        /// <summary>
        /// Nullable, so it stays null until a caller sets it.
        /// </summary>
        public DateTime? TahminiBitis { get; set; }

        public double ToplamBobinAlani { get; set; }
        public double ToplamMamulAlani { get; set; }
        public double BrutAlanFarki { get; set; }
        public double AlanRandimani { get; set; }
        public double NetKullanilabilirEn { get; set; }
        public double ToplamBicakPayi { get; set; }
        public double KenarFireAlani { get; set; }

        public double DigerMaliyet { get; set; }
        public double MetreMaliyeti { get; set; }
        public double ToplamBobinMaliyeti { get; set; }
        public double ToplamMaliyet { get; set; }
        public double BobinM2Maliyeti { get; set; }
        public double MamulM2Maliyeti { get; set; }

        public List<DilimlemeSiparisSatiriDTO> BagliSiparisler { get; set; }
        public double BagliSiparisToplami { get; set; }
        public double ToplamUretim { get; set; }
        public double StokUretimToplami { get; set; }
        public double SiparisAcigiToplami { get; set; }
        public int BagliSatirSayisi { get; set; }

        /// <summary>
        /// All four lists and Parametreler start non-null and Uyari starts empty, so a fresh result
        /// can be read without null checks.
        /// </summary>
        public DilimlemeOptimizasyonDTO()
            {
            Uyari = string.Empty;
            Parametreler = new DilimlemeOptimizasyonParametreleriDTO();
            Satirlar = new List<DilimlemeOptimizasyonSatiriDTO>();
            Bobinler = new List<DilimlemeBobinDTO>();
            EklenebilirMamuller = new List<DilimlemeOptimizasyonSatiriDTO>();
            BagliSiparisler = new List<DilimlemeSiparisSatiriDTO>();
            }
        }
    }
