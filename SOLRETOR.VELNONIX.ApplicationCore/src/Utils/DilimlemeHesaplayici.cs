/*
 * Fills in the derived numbers of a slicing plan in a fixed order. First each product's quantity
 * and area are set, then cost-sharing percentages are taken from those areas, then the coil need
 * is taken from their total. The percentage routine is public and can be used on its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;

namespace SOLRETOR.VELNONIX.ApplicationCore.Utils {
    /// <summary>Dilimleme planında mamul miktarlarını, m² toplamlarını, maliyet dağıtım oranlarını ve bobin ihtiyacını hesaplar.</summary>
    public static class DilimlemeHesaplayici {
        /// <summary>
        /// Areas and quantities are rounded to six decimals, and cost percentages to two.
        /// </summary>
        private const int Hassasiyet = 6;
        private const int OranHaneSayisi = 2;

        public static void Hesapla(DilimlemePlaniDTO plan) {
            if (plan == null) throw new ArgumentNullException(nameof(plan));
            foreach (var mamul in plan.Mamuller) {
                // The quantity is strip count times target length, for example 4 strips × 250 m =
                // 1000.
                mamul.Miktar = Math.Round(mamul.SeritSayisi * mamul.HedefUzunluk, Hassasiyet);
                // Unselected products keep their quantity but get zero area, so they receive a 0%
                // cost share and add nothing to the coil need.
                mamul.ToplamM2 = mamul.Secili ? Math.Round(mamul.EnMetre * mamul.Miktar, Hassasiyet) : 0;
            }
            var oranlar = MaliyetDagitimOranlariniHesapla(plan.Mamuller.Select(x => x.ToplamM2).ToList());
            // Percentages come back in the same order as the products, so the index pairs them.
            for (var i = 0; i < plan.Mamuller.Count; i++) plan.Mamuller[i].MaliyetDagitimOrani = oranlar[i];
            BobinIhtiyaciniHesapla(plan);
        }

        public static void SeritSayisiniMiktardanHesapla(DilimlemeMamulSatiriDTO mamul) {
            if (mamul == null) throw new ArgumentNullException(nameof(mamul));
            mamul.SeritSayisi = DilimlemeOptimizasyonHesaplayici.SeritSayisiHesapla(mamul.Miktar, mamul.HedefUzunluk);
        }

        private static void BobinIhtiyaciniHesapla(DilimlemePlaniDTO plan) {
            plan.ToplamMamulM2 = Math.Round(plan.Mamuller.Sum(x => x.ToplamM2), Hassasiyet);
            plan.TeorikBobinIhtiyaci = 0;
            plan.TamDoldurulanBobinSayisi = 0;
            plan.SonBobindeKullanilanAlan = 0;
            plan.SonBobindeKalanAlan = 0;
            plan.GerekenBobinSayisi = 0;
            // Every result is reset first, so a plan with no capacity or no area ends with all
            // zeros instead of old values.
            if (plan.BobinKapasitesiM2 <= 0 || plan.ToplamMamulM2 <= 0) return;
            plan.TeorikBobinIhtiyaci = Math.Round(plan.ToplamMamulM2 / plan.BobinKapasitesiM2, Hassasiyet);
            plan.TamDoldurulanBobinSayisi = (int)Math.Floor(plan.TeorikBobinIhtiyaci);
            // For 250 m² and a 100 m² coil this gives a need of 2.5, 2 full coils, 50 m² used and
            // 50 m² left on the last coil, and 3 coils needed. For exactly 200 m² the need is 2,
            // nothing is used or left on a last coil, and 2 coils are needed.
            plan.SonBobindeKullanilanAlan = Math.Max(0, Math.Round(plan.ToplamMamulM2 - (plan.TamDoldurulanBobinSayisi * plan.BobinKapasitesiM2), Hassasiyet));
            plan.SonBobindeKalanAlan = plan.SonBobindeKullanilanAlan > 0 ? Math.Round(plan.BobinKapasitesiM2 - plan.SonBobindeKullanilanAlan, Hassasiyet) : 0;
            plan.GerekenBobinSayisi = (int)Math.Ceiling(plan.TeorikBobinIhtiyaci);
        }

        public static List<double> MaliyetDagitimOranlariniHesapla(IList<double> m2Degerleri) {
            if (m2Degerleri == null) throw new ArgumentNullException(nameof(m2Degerleri));
            var toplam = m2Degerleri.Sum();
            // A zero or negative total gives every product 0%.
            if (toplam <= 0) return m2Degerleri.Select(_ => 0.0).ToList();
            var oranlar = m2Degerleri.Select(x => Math.Round(x / toplam * 100.0, OranHaneSayisi)).ToList();
            // Rounding can leave the sum slightly off 100, for example three equal areas give
            // 33.33 each, a total of 99.99 and a gap of 0.01.
            var fark = Math.Round(100.0 - oranlar.Sum(), OranHaneSayisi);
            if (fark != 0) {
                // Yuvarlama farkı en büyük paya eklenir.
                var enBuyuk = m2Degerleri.IndexOf(m2Degerleri.Max());
                // The gap goes to the first product with the largest area, so the example becomes
                // 33.34, 33.33 and 33.33.
                oranlar[enBuyuk] = Math.Round(oranlar[enBuyuk] + fark, OranHaneSayisi);
            }
            return oranlar;
        }
    }
}
