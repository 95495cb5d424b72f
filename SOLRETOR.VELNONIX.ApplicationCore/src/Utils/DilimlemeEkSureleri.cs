/*
 * Keeps the four slicing-optimisation times as rows in an operation's extra-time list and copies
 * them back into the optimisation parameters. SatirlariTamamla produces exactly one row per
 * slicing type in the order of Turler, normalised to minutes, fixed calculation and quantity one.
 * ParametrelereUygula reads those rows, converts them to minutes and writes them into the matching
 * fields of a parameters object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Utils {
    /// <summary>Dilimleme optimizasyonundaki dört elle girilen süreyi, onu kullanan operasyonun ek süre listesiyle eşler.</summary>
    public static class DilimlemeEkSureleri {
        /// <summary>
        /// This order sets the order of the rows returned by SatirlariTamamla.
        /// </summary>
        public static readonly EkSureTuru[] Turler = { EkSureTuru.DilimlemeHazirlik, EkSureTuru.DilimlemeBicakAyar, EkSureTuru.DilimlemeBobinDegisim, EkSureTuru.DilimlemeEkSure };

        public static bool DilimlemeSuresiMi(EkSureTuru tur) => Turler.Contains(tur);

        /// <summary>Eksik satırları varsayılan sürelerle ekler; birimi dakikaya, hesaplama türünü sabite ve miktarı bire çekerek dört satırı da döndürür.</summary>
        public static List<OperasyonEkSure> SatirlariTamamla(int operasyonId, IEnumerable<OperasyonEkSure> mevcutSatirlar) {
            // Rows of any other extra-time type are dropped from the result. If a type appears
            // more than once, only its first row is used.
            var mevcut = (mevcutSatirlar ?? Enumerable.Empty<OperasyonEkSure>()).Where(x => DilimlemeSuresiMi(x.SureTuru)).ToList();
            // A freshly constructed parameters object supplies the default value for any row that
            // does not exist yet.
            var parametreler = new DilimlemeOptimizasyonParametreleriDTO();
            var sonuc = new List<OperasyonEkSure>();
            foreach (var tur in Turler) {
                var satir = mevcut.FirstOrDefault(x => x.SureTuru == tur);
                if (satir == null) {
                    satir = new OperasyonEkSure {
                        OperasyonId = operasyonId,
                        SureTuru = tur,
                        Sure = ParametreAl(parametreler, tur)
                    };
                } else if (satir.SureBirimi != SureBirimi.Dakika) {
                    // Existing rows are changed in place. A value in another unit is converted to
                    // minutes before the unit is overwritten below, so the duration itself is
                    // kept.
                    satir.Sure = SureHesaplayici.SureyeCevir(satir.Sure, satir.SureBirimi).TotalMinutes;
                }
                // Every returned row is forced to minutes, a fixed calculation and quantity one,
                // whatever it held before.
                satir.SureBirimi = SureBirimi.Dakika;
                satir.HesaplamaTuru = EkSureHesaplamaTuru.Sabit;
                satir.Miktar = 1;
                // A custom description is kept, and only blank ones get the standard text.
                if (string.IsNullOrEmpty(satir.Aciklama)) satir.Aciklama = AciklamaAl(tur);
                sonuc.Add(satir);
            }
            return sonuc;
        }

        /// <summary>Operasyonun ek süre satırlarındaki değerler dakikaya çevrilerek dilimleme parametrelerine aktarılır.</summary>
        public static void ParametrelereUygula(IEnumerable<OperasyonEkSure> ekSureler, DilimlemeOptimizasyonParametreleriDTO parametreler) {
            // A null list or a null target leaves everything unchanged.
            if (ekSureler == null || parametreler == null) return;
            foreach (var tur in Turler) {
                var satir = ekSureler.FirstOrDefault(x => x.SureTuru == tur);
                // A missing row leaves that parameter at its current value.
                if (satir == null) continue;
                // The unit is converted here too, so rows do not need to have gone through
                // SatirlariTamamla first.
                var deger = SureHesaplayici.SureyeCevir(satir.Sure, satir.SureBirimi).TotalMinutes;
                switch (tur) {
                    case EkSureTuru.DilimlemeHazirlik: parametreler.HazirlikSuresi = deger; break;
                    case EkSureTuru.DilimlemeBicakAyar: parametreler.BicakAyarSuresi = deger; break;
                    case EkSureTuru.DilimlemeBobinDegisim: parametreler.BobinDegisimSuresi = deger; break;
                    case EkSureTuru.DilimlemeEkSure: parametreler.EkSure = deger; break;
                }
            }
        }

        public static string AciklamaAl(EkSureTuru tur) {
            switch (tur) {
                case EkSureTuru.DilimlemeHazirlik: return "Üretim başına bir kez";
                case EkSureTuru.DilimlemeBicakAyar: return "Şerit (bıçak) başına";
                case EkSureTuru.DilimlemeBobinDegisim: return "Bobin başına, ilk bobin hariç";
                case EkSureTuru.DilimlemeEkSure: return "Kontrol, temizlik; üretim başına bir kez";
                // Types outside the four slicing times get no description.
                default: return string.Empty;
            }
        }

        private static double ParametreAl(DilimlemeOptimizasyonParametreleriDTO parametreler, EkSureTuru tur) {
            switch (tur) {
                case EkSureTuru.DilimlemeHazirlik: return parametreler.HazirlikSuresi;
                case EkSureTuru.DilimlemeBicakAyar: return parametreler.BicakAyarSuresi;
                case EkSureTuru.DilimlemeBobinDegisim: return parametreler.BobinDegisimSuresi;
                case EkSureTuru.DilimlemeEkSure: return parametreler.EkSure;
                // Unreachable from SatirlariTamamla, which passes only values from Turler.
                default: return 0;
            }
        }
    }
}
