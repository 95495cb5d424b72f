using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Utils
{
    /// <summary>
    /// Operasyon sürelerinin toplam süreye çevrilmesi.
    /// Süre birimiyle (dakika / saniye / saat) tutulur;
    /// hesaplama yaparken zaman birimine çevrilmiş olarak kullanılır.
    /// </summary>
    public static class SureHesaplayici
    {
        public static TimeSpan SureyeCevir(double deger, SureBirimi birim)
        {
            // Zero, negative and NaN-free negative inputs give zero rather than a negative span.
            if (deger <= 0)
                return TimeSpan.Zero;

            switch (birim)
            {
                case SureBirimi.Saat:
                    return TimeSpan.FromHours(deger);
                case SureBirimi.Saniye:
                    return TimeSpan.FromSeconds(deger);
                // Any unit other than hours or seconds is treated as minutes.
                default:
                    return TimeSpan.FromMinutes(deger);
            }
        }

        /// <summary>
        /// Dilimleme ek süreleri DIŞINDAKİ ek sürelerin toplamı.
        /// BirimBasina: kalemin miktarına göre verilen miktar oranında ölçeklenir.
        /// Diğerleri miktardan bağımsız olarak olduğu gibi eklenir.
        /// </summary>
        public static TimeSpan EkSureToplami(IEnumerable<OperasyonEkSure> ekSureler, double miktar)
        {
            if (ekSureler == null)
                return TimeSpan.Zero;

            var toplamSaniye = 0.0;

            foreach (var ekSure in ekSureler)
            {
                // Slicing extra times are left out entirely here and are handled elsewhere.
                if (DilimlemeEkSureleri.DilimlemeSuresiMi(ekSure.SureTuru))
                    continue;

                var adet = SureyeCevir(ekSure.Sure, ekSure.SureBirimi).TotalSeconds;

                if (ekSure.HesaplamaTuru == EkSureHesaplamaTuru.BirimBasina)
                {
                    // A per-unit extra time with a base quantity or order quantity of 0 or below
                    // adds nothing, which also avoids dividing by zero.
                    if (ekSure.Miktar <= 0 || miktar <= 0)
                        continue;

                    // Example: 30 seconds per 10 units with quantity 25 gives 30 × 25 / 10 = 75
                    // seconds.
                    adet *= miktar / ekSure.Miktar;
                }

                toplamSaniye += adet;
            }

            // Rounding to whole seconds happens once on the total, not per item.
            return TimeSpan.FromSeconds(Math.Round(toplamSaniye));
        }

        /// <summary>
        /// Miktar değiştiğinde toplam süreyi yeniden hesaplar:
        /// mevcut süreden eski miktara göre ek süreler çıkarılarak temel süre
        /// bulunur; miktara bağımlıysa temel süre yeni / eski oranında ölçeklenir
        /// ve yeni miktara göre ek sürelerin toplamı eklenir.
        /// </summary>
        public static TimeSpan MiktaraGoreYenidenHesapla(TimeSpan mevcutSure,
                                                         bool miktaraBagimli,
                                                         double eskiMiktar,
                                                         double yeniMiktar,
                                                         IEnumerable<OperasyonEkSure> ekSureler)
        {
            // Copied to a list because the extra times are enumerated twice, once per quantity.
            var liste = ekSureler != null ? ekSureler.ToList()
                                          : new List<OperasyonEkSure>();

            // Base time is clamped at zero when the extra times exceed the current duration.
            var temelSure = mevcutSure - EkSureToplami(liste, eskiMiktar);
            if (temelSure < TimeSpan.Zero)
                temelSure = TimeSpan.Zero;

            // Example: base 600 s, quantity 10 to 15 gives 900 s; with an old quantity of 0 the
            // base is left unscaled.
            if (miktaraBagimli && eskiMiktar > 0)
                temelSure = TimeSpan.FromSeconds(
                    Math.Round(temelSure.TotalSeconds * (yeniMiktar / eskiMiktar)));

            return temelSure + EkSureToplami(liste, yeniMiktar);
        }
    }
}
