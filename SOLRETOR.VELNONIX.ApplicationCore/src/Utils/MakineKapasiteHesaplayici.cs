/*
 * Computes theoretical operation durations from machine capacity profiles and builds the texts
 * used to show them. DogrulamaHatasi validates a profile, and TeorikSure calls it and turns any
 * failure into an exception. TeorikSure then converts a work quantity into a count of time units
 * by the profile's method and scales that count by the minutes in the profile's time unit.
 * ProfilSec picks the profile that applies to an operation, and the remaining helpers classify
 * methods and build labels from a profile's fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Utils
{
    /// <summary>
    /// Ürün/operasyon + makine kapasite profilindeki çalışma yöntemine göre operasyon süresi hesaplar.
    /// </summary>
    public static class MakineKapasiteHesaplayici
    {
        /// <summary>
        /// Returns the first failed rule's message in check order, or an empty string when the
        /// profile passes. The enum checks come first, so the value message can name the method.
        /// </summary>
        public static string DogrulamaHatasi(MakineKapasiteProfili profil)
        {
            if (profil == null)
                return "Kapasite profili bulunamadı.";
            if (!Enum.IsDefined(typeof(KapasiteHesaplamaYontemi), profil.HesaplamaYontemi))
                return "Hesaplama yöntemi seçilmelidir.";
            if (!Enum.IsDefined(typeof(SureBirimi), profil.ZamanBirimi))
                return "Zaman birimi seçilmelidir.";
            if (profil.KapasiteDegeri <= 0)
            {
                switch (profil.HesaplamaYontemi)
                {
                    case KapasiteHesaplamaYontemi.Hiz: return "Hız sıfırdan büyük olmalıdır.";
                    case KapasiteHesaplamaYontemi.Cevrim: return "Çevrim süresi sıfırdan büyük olmalıdır.";
                    case KapasiteHesaplamaYontemi.Parti: return "Parti süresi sıfırdan büyük olmalıdır.";
                    default: return "Süre sıfırdan büyük olmalıdır.";
                }
            }
            // Cycle and batch methods also need a positive per-run quantity, because TeorikSure
            // divides by it.
            if (CevrimliMi(profil.HesaplamaYontemi) && profil.CevrimMiktari <= 0)
            {
                return profil.HesaplamaYontemi == KapasiteHesaplamaYontemi.Cevrim
                    ? "Çevrim başına miktar sıfırdan büyük olmalıdır."
                    : "Parti kapasitesi sıfırdan büyük olmalıdır.";
            }
            // Methods that use a quantity need a unit id unless the unit type is Adet.
            if (MiktarKullanirMi(profil.HesaplamaYontemi) && (KapasiteMiktarBirimiTuru)profil.MiktarBirimiTuru != KapasiteMiktarBirimiTuru.Adet
                && profil.MiktarBirimId <= 0)
            {
                return "Miktar birimi seçilmelidir.";
            }
            return string.Empty;
        }

        /// <summary>
        /// Miktar, profildeki iş miktarı birimindedir. Sabit süre emirdeki miktara bağlı değildir.
        /// </summary>
        public static TimeSpan TeorikSure(MakineKapasiteProfili profil, double miktar)
        {
            // Validation runs first, so every division below has a positive divisor.
            string hata = DogrulamaHatasi(profil);
            if (!string.IsNullOrEmpty(hata))
                throw new VELNONIXException(hata);
            // Zero is allowed. It gives zero time for the speed, cycle and batch methods, while
            // the fixed branch ignores the quantity.
            if (miktar < 0 || Double.IsNaN(miktar) || Double.IsInfinity(miktar))
                throw new VELNONIXException("İş miktarı geçersiz.");

            double zamanBirimi;
            switch (profil.HesaplamaYontemi)
            {
                case KapasiteHesaplamaYontemi.Hiz:
                    // Speed: quantity divided by rate, e.g. 100 units at 20 per time unit gives 5
                    // time units.
                    zamanBirimi = miktar / profil.KapasiteDegeri;
                    break;
                case KapasiteHesaplamaYontemi.Cevrim:
                case KapasiteHesaplamaYontemi.Parti:
                    // Çalıştırma sayısı hassasiyet hatasıyla bir üst sayıya kaymasın diye 9 ondalığa yuvarlanır.
                    var calistirmaSayisi = Math.Ceiling(Math.Round(miktar / profil.CevrimMiktari, 9));
                    // Each started run costs a full KapasiteDegeri: 100 units at 30 per run is 4
                    // runs, and at 2 per run that is 8 time units.
                    zamanBirimi = calistirmaSayisi * profil.KapasiteDegeri;
                    break;
                default:
                    zamanBirimi = profil.KapasiteDegeri;
                    break;
            }

            return TimeSpan.FromMinutes(zamanBirimi * ZamanBirimiDakikasi(profil.ZamanBirimi));
        }

        /// <summary>
        /// Öncelik: önce bu operasyona özel profil, yoksa genel (operasyonsuz) profil.
        /// İhtiyaç halinde uygun ek kriterler eklenebilmesi için opsiyonel filtre parametresi bırakılmıştır.
        /// </summary>
        public static MakineKapasiteProfili ProfilSec(IEnumerable<MakineKapasiteProfili> profiller, int operasyonId,
            Func<MakineKapasiteProfili, bool> kosul = null)
        {
            // A null list counts as empty and null entries are dropped. The optional kosul filters
            // before the operation split.
            var filtreli = (profiller ?? Enumerable.Empty<MakineKapasiteProfili>())
                .Where(x => x != null && (kosul == null || kosul(x)))
                .ToList();

            // Within a group, Varsayilan profiles come first (true sorts above false when
            // descending), then lower Sira, then lower Id.
            Func<IEnumerable<MakineKapasiteProfili>, MakineKapasiteProfili> sec = liste => liste
                .OrderByDescending(x => x.Varsayilan)
                .ThenBy(x => x.Sira)
                .ThenBy(x => x.Id)
                .FirstOrDefault();

            // An operation-specific profile wins even over a default general one. E.g. for
            // operation 7, a non-default profile with OperasyonId 7 beats a default profile with
            // OperasyonId 0. With an operation id of 0 or less only general profiles count, and
            // null is returned if none exists.
            MakineKapasiteProfili profil = operasyonId > 0
                ? sec(filtreli.Where(x => x.OperasyonId == operasyonId))
                : null;

            if (profil == null)
                profil = sec(filtreli.Where(x => x.OperasyonId == 0));
            return profil;
        }

        public static bool HatHiziTanimliMi(MakineKapasiteProfili profil)
        {
            // True only for a speed profile measured in length, with a unit id and a positive
            // rate.
            return profil != null
                && profil.HesaplamaYontemi == KapasiteHesaplamaYontemi.Hiz
                && profil.MiktarBirimiTuru == KapasiteMiktarBirimiTuru.Uzunluk
                && profil.MiktarBirimId > 0
                && profil.KapasiteDegeri > 0;
        }

        public static double ZamanBirimiDakikasi(SureBirimi birim)
        {
            // Converts one unit through SureHesaplayici and reads its total minutes.
            return SureHesaplayici.SureyeCevir(1, birim).TotalMinutes;
        }

        public static string KapasiteDegeriBasligi(KapasiteHesaplamaYontemi yontem)
        {
            switch (yontem)
            {
                case KapasiteHesaplamaYontemi.Hiz: return "Hız (miktar / zaman birimi)";
                case KapasiteHesaplamaYontemi.Cevrim: return "Çevrim Süresi";
                case KapasiteHesaplamaYontemi.Parti: return "Parti Süresi";
                default: return "Süre";
            }
        }

        /// <summary>
        /// Numbers use the 0.#### format, with at most four decimals, no trailing zeros and the
        /// current culture's separator. E.g. a cycle profile of 45 seconds per 30 pieces reads "45
        /// sn / çevrim (30 adet)".
        /// </summary>
        public static string KapasiteMetni(MakineKapasiteProfili profil)
        {
            if (profil == null)
                return string.Empty;
            string miktarBirimi = MiktarBirimiMetni(profil);
            string zaman = ZamanKisaltmasi(profil.ZamanBirimi);
            switch (profil.HesaplamaYontemi)
            {
                case KapasiteHesaplamaYontemi.Hiz:
                    return string.Format("{0:0.####} {1}/{2}", profil.KapasiteDegeri, miktarBirimi, zaman);
                case KapasiteHesaplamaYontemi.Cevrim:
                    return string.Format("{0:0.####} {1} / çevrim ({2:0.####} {3})",
                        profil.KapasiteDegeri, zaman, profil.CevrimMiktari, miktarBirimi);
                case KapasiteHesaplamaYontemi.Parti:
                    return string.Format("{0:0.####} {1} / parti ({2:0.####} {3})",
                        profil.KapasiteDegeri, zaman, profil.CevrimMiktari, miktarBirimi);
                default:
                    return string.Format("{0:0.####} {1} sabit", profil.KapasiteDegeri, zaman);
            }
        }

        public static string MiktarBirimiMetni(MakineKapasiteProfili profil)
        {
            // Null or piece-counted profiles read "adet". Otherwise the unit code is used if set,
            // or else the unit type's display text in lower case.
            if (profil == null || (KapasiteMiktarBirimiTuru)profil.MiktarBirimiTuru == KapasiteMiktarBirimiTuru.Adet)
                return "adet";
            if (!string.IsNullOrEmpty(profil.MiktarBirimKodu))
                return profil.MiktarBirimKodu;
            return ((KapasiteMiktarBirimiTuru)profil.MiktarBirimiTuru).ToDisplayString().ToLowerInvariant();
        }

        public static string ZamanKisaltmasi(SureBirimi birim)
        {
            // Any unit other than Saat and Saniye is shown as "dk".
            switch (birim)
            {
                case SureBirimi.Saat: return "saat";
                case SureBirimi.Saniye: return "sn";
                default: return "dk";
            }
        }

        /// <summary>
        /// Cycle and batch both count whole runs in TeorikSure.
        /// </summary>
        public static bool CevrimliMi(KapasiteHesaplamaYontemi yontem)
        {
            return yontem == KapasiteHesaplamaYontemi.Cevrim
                   || yontem == KapasiteHesaplamaYontemi.Parti;
        }

        /// <summary>
        /// Every method except SabitSure scales with quantity.
        /// </summary>
        public static bool MiktarKullanirMi(KapasiteHesaplamaYontemi yontem)
        {
            return yontem != KapasiteHesaplamaYontemi.SabitSure;
        }
    }
}
