/*
 * Plans how product strips are slit from fixed-width coils and computes the plan's time, area,
 * cost and order-coverage figures, writing every result back onto the optimization DTO. In
 * automatic mode, Hesapla derives quantities from strip counts, packs strips into coils by
 * first-fit in decreasing width, and reorders the coils to reduce knife changes before computing
 * summaries. In manual mode the existing coil layout is kept and strip counts are read back from
 * it. Manual edits (adding or removing strips, opening coils, swapping order) change the coil list
 * in place and rerun that recount-and-summarize chain. Widths are in metres; centimetre parameters
 * are divided by 100.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Utils
{
    /// <summary>
    /// Şerit dilimleme optimizasyonunun bobinleri oluşturan ve KPI özetlerini
    /// hesaplayan çekirdeği.
    /// Algoritma: büyükten küçüğe ilk sığan — şeritler enlerine göre büyükten küçüğe
    /// sıralanıp ilk sığan bobine yerleştirilir; hiçbir bobine sığmayan şerit için yeni bobin açılır.
    /// </summary>
    public static class DilimlemeOptimizasyonHesaplayici
    {
        /// <summary>
        /// Slack allowed in width and length comparisons, so that floating-point error in summed
        /// widths does not reject a strip that fits exactly. For example, 0.505 + 0.495 may come
        /// out slightly above 1.0.
        /// </summary>
        private const double Tolerans = 1e-9;
        /// <summary>
        /// Number of decimal digits used when rounding quantities, areas, widths and times.
        /// </summary>
        private const int Hassasiyet = 6;

        /// <summary>
        /// Mamul satırlarının şerit sayılarını okuyarak bobin düzenini, sırayı ve
        /// tüm özetleri hesaplar; sonuçları DTO'nun ilgili alanlarına yazar.
        /// Manuel düzendeyken bobin yerleşimi korunur; şerit sayıları bobinlerden alınır,
        /// miktarlar ve özetler yeniden hesaplanır. Otomatik düzene dönmek
        /// <see cref="OtomatikPlanaDon"/> ile bilinçli olarak yapılır.
        /// </summary>
        public static void Hesapla(DilimlemeOptimizasyonDTO optimizasyon)
        {
            if (optimizasyon == null) throw new ArgumentNullException(nameof(optimizasyon));

            // In manual mode, strip counts must be recounted from the coils before
            // SatirlariHesapla runs. Otherwise Miktar would be derived from stale counts rather
            // than from what is actually placed.
            if (optimizasyon.ManuelPlan)
            {
                // The returned width is discarded. The call is made only so that an edge waste
                // wider than the coil throws before anything else is recalculated.
                KullanilabilirEnHesapla(optimizasyon); // kullanılabilir en doğrulaması
                SatirlariBobinlerdenGuncelle(optimizasyon);
                SatirlariHesapla(optimizasyon);
                OzetleriHesapla(optimizasyon);
                return;
            }

            // Runs before the coils are built, so a target length longer than the coil throws
            // first. It also fills Miktar and ToplamM2, which the later summaries read.
            SatirlariHesapla(optimizasyon);
            optimizasyon.Bobinler = BobinleriOlustur(optimizasyon);
            // Sorting also calls OzetleriHesapla, so the automatic path gets its summaries through
            // this call.
            SirayiOptimizeEt(optimizasyon);
        }

        /// <summary>
        /// Otomatik düzene döner ve planı sıfırdan hesaplar; manuel şerit yerleşimi ve
        /// bobin sırası yeniden oluşturulur.
        /// </summary>
        public static void OtomatikPlanaDon(DilimlemeOptimizasyonDTO optimizasyon)
        {
            if (optimizasyon == null) throw new ArgumentNullException(nameof(optimizasyon));

            // Clearing the flag sends Hesapla down the automatic branch, which discards the
            // current coil list and rebuilds it from the row strip counts.
            optimizasyon.ManuelPlan = false;
            Hesapla(optimizasyon);
        }

        /// <summary>
        /// Kayıtlı manuel planın şerit yerleşimini yeni hesaplanan plana uygular.
        /// Kayıtlı plan yoksa veya manuel değilse bir şey yapmaz (true); şeritler ya da
        /// parametreler değiştiyse uygulanmaz (false) ve yeni hesabın sonucu kullanılır.
        /// </summary>
        public static bool KayitliYerlesimiUygula(DilimlemeOptimizasyonDTO optimizasyon,
            DilimlemeOptimizasyonDTO kayitliPlan)
        {
            if (optimizasyon == null) throw new ArgumentNullException(nameof(optimizasyon));
            // Returning true here means the fresh automatic result stands as it is, with nothing
            // to restore. False is reserved for a manual plan that no longer fits.
            if (kayitliPlan == null || !kayitliPlan.ManuelPlan) return true;
            if (!YerlesimTutarliMi(optimizasyon, kayitliPlan)) return false;

            // Each saved strip is rebuilt from the current matching row, so product codes,
            // descriptions and widths come from the new data. The consistency check above
            // guarantees that every saved strip has a matching row, so SeritOlustur never receives
            // null.
            optimizasyon.Bobinler = kayitliPlan.Bobinler.Select(bobin => new DilimlemeBobinDTO
            {
                Seritler = bobin.Seritler.Select(serit =>
                {
                    var kaynakSatir = SeridinSatiri(optimizasyon, serit);
                    return SeritOlustur(kaynakSatir);
                }).ToList()
            }).ToList();
            optimizasyon.ManuelPlan = true;
            // The saved flag for manual ordering is carried over, so a restored layout keeps both
            // its strip placement and its ordering status.
            optimizasyon.SiraManuel = kayitliPlan.SiraManuel;
            return true;
        }

        /// <summary>
        /// Kayıtlı şerit yerleşiminin mevcut hat ve mamul koşullarıyla geçerli olup olmadığını denetler.
        /// Şerit ölçüsü, sayısı, bobin eni/uzunluğu veya kullanılabilir en değiştiyse false döner.
        /// </summary>
        private static bool YerlesimTutarliMi(DilimlemeOptimizasyonDTO optimizasyon,
            DilimlemeOptimizasyonDTO kayitliPlan)
        {
            // Coil dimensions are compared with a fixed 1e-6 margin rather than Tolerans, so tiny
            // differences from stored values do not invalidate the saved plan.
            if (Math.Abs(optimizasyon.BobinEni - kayitliPlan.BobinEni) > 1e-6) return false;
            if (Math.Abs(optimizasyon.BobinUzunlugu - kayitliPlan.BobinUzunlugu) > 1e-6) return false;

            var kayitliSeritler = kayitliPlan.Bobinler.SelectMany(x => x.Seritler).ToList();
            foreach (var serit in kayitliSeritler)
            {
                var satir = SeridinSatiri(optimizasyon, serit);
                // Each saved strip must still belong to a row and have that row's current width. A
                // product that was removed or resized rejects the whole layout.
                if (satir == null || Math.Abs(satir.En - serit.En) > 1e-6) return false;
            }

            foreach (var satir in optimizasyon.Satirlar)
            {
                // Each row's requested strip count must equal the number of saved strips for it.
                // For example, a row asking for 4 strips against 3 saved strips makes the layout
                // unusable.
                var seritSayisi = kayitliSeritler.Count(x => SeritSatiraAitMi(x, satir));
                if (seritSayisi != satir.SeritSayisi) return false;
            }

            double kullanilabilirEn;
            // An edge waste that leaves no usable width is treated as an inconsistent layout
            // rather than an error, so the caller falls back to the new calculation.
            try { kullanilabilirEn = KullanilabilirEnHesapla(optimizasyon); }
            catch (VELNONIXException) { return false; }

            var bicakPayi = optimizasyon.Parametreler.BicakPayiCm / 100.0;
            // Finally, every saved coil must still fit the current usable width, including the
            // current knife allowance for each strip.
            return kayitliPlan.Bobinler.All(x =>
                KullanilanEn(x, bicakPayi) <= kullanilabilirEn + Tolerans);
        }

        /// <summary>
        /// Returns the first row whose product and variant match the strip, or null when no row
        /// matches.
        /// </summary>
        private static DilimlemeOptimizasyonSatiriDTO SeridinSatiri(DilimlemeOptimizasyonDTO optimizasyon,
            DilimlemeSeritDTO serit)
        {
            return optimizasyon.Satirlar.FirstOrDefault(x => SeritSatiraAitMi(serit, x));
        }

        private static bool SeritSatiraAitMi(DilimlemeSeritDTO serit, DilimlemeOptimizasyonSatiriDTO satir)
        {
            // Matching goes by ERP product id together with variant code, delegated to
            // MalzemeEslestirici.
            return MalzemeEslestirici.AyniMi(serit.MamulERPId, serit.VaryantKodu,
                satir.MamulERPId, satir.VaryantKodu);
        }

        /// <summary>
        /// Bobinleri sıralar: bobin sayısı 2 ve üzerindeyken en çok şeritli bobin ilk başlar,
        /// her adımda önceki bobinle aynı bıçak dizilimine en yakın bobin bir sonraki seçilir
        /// (nearest-neighbour). Sıra otomatik olarak işaretlenir ve özetler yeniden hesaplanır.
        /// </summary>
        public static void SirayiOptimizeEt(DilimlemeOptimizasyonDTO optimizasyon)
        {
            if (optimizasyon == null) throw new ArgumentNullException(nameof(optimizasyon));

            // With zero or one coil there is nothing to order, but the flag is still reset and the
            // summaries are still recomputed below.
            if (optimizasyon.Bobinler.Count > 1)
            {
                // Greedy nearest-neighbour ordering. The coil with the most strips starts the
                // sequence, and ties keep their current relative order because OrderByDescending
                // is stable.
                var havuz = optimizasyon.Bobinler
                    .OrderByDescending(x => x.Seritler.Count)
                    .ToList();
                var sonuc = new List<DilimlemeBobinDTO> { havuz[0] };
                havuz.RemoveAt(0);
                while (havuz.Count > 0)
                {
                    var oncekiBobin = sonuc[sonuc.Count - 1];
                    // Picks the remaining coil with the lowest knife-change cost from the last
                    // chosen one. Equal costs resolve to the earliest coil in the pool because
                    // OrderBy is stable.
                    var enYakin = havuz
                        .OrderBy(x => BicakDegisimMaliyeti(oncekiBobin, x))
                        .First();
                    sonuc.Add(enYakin);
                    havuz.Remove(enYakin);
                }
                optimizasyon.Bobinler = sonuc;
            }
            optimizasyon.SiraManuel = false;
            OzetleriHesapla(optimizasyon);
        }

        /// <summary>
        /// Kullanıcı bobin sırasını değiştirdiğinde çağrılır; bobin, yön kadar ötedeki bobinle
        /// yer değiştirir. Plan manuele alınır ve özetler yeniden hesaplanır; bobinlerin kendi
        /// içindeki dizilim değişmez.
        /// </summary>
        public static void BobinSirasiniDegistir(DilimlemeOptimizasyonDTO optimizasyon,
            int bobinSirasi, int yon)
        {
            if (optimizasyon == null) throw new ArgumentNullException(nameof(optimizasyon));

            // bobinSirasi is 1-based and yon is an offset. For example, bobinSirasi 3 with yon -1
            // swaps coils 3 and 2.
            var index = bobinSirasi - 1;
            var hedefIndex = index + yon;
            // A source or target outside the coil list is ignored silently, without throwing and
            // without marking the plan manual.
            if (index < 0 || index >= optimizasyon.Bobinler.Count
                          || hedefIndex < 0 || hedefIndex >= optimizasyon.Bobinler.Count)
            {
                return;
            }

            var bobin = optimizasyon.Bobinler[index];
            optimizasyon.Bobinler[index] = optimizasyon.Bobinler[hedefIndex];
            optimizasyon.Bobinler[hedefIndex] = bobin;
            // Any reorder turns the whole plan manual, so a later Hesapla keeps this order instead
            // of rebuilding the coils.
            optimizasyon.ManuelPlan = true;
            optimizasyon.SiraManuel = true;
            OzetleriHesapla(optimizasyon);
        }

        /// <summary>
        /// Manuel düzenlemede bir bobine belirtilen sayıda şerit ekler; satır optimizasyon
        /// planında yoksa 'Eklenebilir mamuller' arasından planın sonuna taşınır. Şeritler
        /// bobinin şerit listesinin sonuna eklenir. Eklenecek şeritler bobinin kalan
        /// kullanılabilir enine sığmıyorsa şerit eklenmez.
        /// </summary>
        public static void SeritEkle(DilimlemeOptimizasyonDTO optimizasyon, int bobinSirasi,
            int mamulERPId, string varyantKodu, int adet)
        {
            if (optimizasyon == null) throw new ArgumentNullException(nameof(optimizasyon));
            // Zero or negative counts are rejected before any lookup, so no row is moved into the
            // plan for an invalid request.
            if (adet <= 0) throw new VELNONIXException("Eklenecek şerit adedi sıfırdan büyük olmalıdır.");

            var bobin = BobinBul(optimizasyon, bobinSirasi);
            // This may move the product from EklenebilirMamuller into Satirlar before the width
            // check below runs.
            var satir = SatirBulVeyaPlanaAl(optimizasyon, mamulERPId, varyantKodu);
            if (satir.En <= 0)
            {
                throw new VELNONIXException(satir.MamulKodu + " mamulünün eni tanımlı değil; şerit eklenemiyor.");
            }

            var bicakPayi = optimizasyon.Parametreler.BicakPayiCm / 100.0;
            // Remaining width is the usable width minus the strip widths and knife allowance
            // already on this coil. For example, with 1.15 usable and 0.81 used, 0.34 m is left.
            var kalanEn = KullanilabilirEnHesapla(optimizasyon) - KullanilanEn(bobin, bicakPayi);
            // Each added strip costs its width plus one knife allowance. For example, 2 strips of
            // 0.30 with a 0.005 allowance need 0.61 m.
            var gerekenEn = adet * (satir.En + bicakPayi);
            if (gerekenEn > kalanEn + Tolerans)
            {
                throw new VELNONIXException(
                    string.Format("Bobin {0} için yeterli en yok. ", bobinSirasi) +
                    string.Format("Kullanılabilir kalan: {0:n2} cm, gereken: {1:n2} cm.", Math.Max(0, kalanEn) * 100, gerekenEn * 100));
            }

            for (var i = 0; i < adet; i++)
            {
                bobin.Seritler.Add(SeritOlustur(satir));
            }
            // Marks the plan manual and recounts row strips from the coils. The row's quantity,
            // area and all summaries are then recomputed.
            ManuelDuzenlemeSonrasiHesapla(optimizasyon);
        }

        /// <summary>
        /// Manuel düzenlemede bir bobinden belirtilen mamulün en alttaki şeridini çıkarır.
        /// Şerit kalmayan bobin plandan silinir; mamulün şerit sayısı bobinlerden yeniden
        /// sayılır (satır plandan silinmez).
        /// </summary>
        public static void SeritCikar(DilimlemeOptimizasyonDTO optimizasyon, int bobinSirasi,
            int mamulERPId, string varyantKodu)
        {
            if (optimizasyon == null) throw new ArgumentNullException(nameof(optimizasyon));

            var bobin = BobinBul(optimizasyon, bobinSirasi);
            // Removes the last matching strip on the coil, which is the one most recently added
            // for that product.
            var index = bobin.Seritler.FindLastIndex(x =>
                MalzemeEslestirici.AyniMi(x.MamulERPId, x.VaryantKodu, mamulERPId, varyantKodu));
            if (index < 0)
            {
                throw new VELNONIXException(string.Format("Bobin {0} içinde bu mamulün şeridi yok.", bobinSirasi));
            }

            bobin.Seritler.RemoveAt(index);
            // An emptied coil is removed from the plan, so every coil after it moves up one
            // position in number.
            if (bobin.Seritler.Count == 0) optimizasyon.Bobinler.Remove(bobin);
            ManuelDuzenlemeSonrasiHesapla(optimizasyon);
        }

        /// <summary>Manuel düzenlemede planın sonuna boş (şeritsiz) bir bobin ekler.</summary>
        public static int YeniBobinAc(DilimlemeOptimizasyonDTO optimizasyon)
        {
            if (optimizasyon == null) throw new ArgumentNullException(nameof(optimizasyon));

            optimizasyon.Bobinler.Add(new DilimlemeBobinDTO());
            ManuelDuzenlemeSonrasiHesapla(optimizasyon);
            // The new coil is last, so the count equals its 1-based number for later SeritEkle
            // calls.
            return optimizasyon.Bobinler.Count;
        }

        /// <summary>Miktarı şerit sayısı × hedef uzunluktan türetir.</summary>
        public static void MiktariSeritSayisindanHesapla(DilimlemeOptimizasyonSatiriDTO satir)
        {
            if (satir == null) throw new ArgumentNullException(nameof(satir));

            // Example: 3 strips with a target length of 100 give a Miktar of 300.
            satir.Miktar = Math.Round(satir.SeritSayisi * satir.HedefUzunluk, Hassasiyet);
        }

        /// <summary>
        /// Şerit sayısı miktardan türetilir (hedef uzunluğa bölünüp yukarı yuvarlanır).
        /// Şerit varsa miktar, şerit sayısına göre yeniden hesaplanır.
        /// </summary>
        public static void SeritSayisiniMiktardanHesapla(DilimlemeOptimizasyonSatiriDTO satir)
        {
            if (satir == null) throw new ArgumentNullException(nameof(satir));

            satir.SeritSayisi = SeritSayisiHesapla(satir.Miktar, satir.HedefUzunluk);
            // Writing back from the strip count rounds the quantity up to whole strips. For
            // example, 250 with a target of 100 becomes 3 strips and a Miktar of 300. A zero count
            // leaves the entered quantity unchanged.
            if (satir.SeritSayisi > 0)
            {
                MiktariSeritSayisindanHesapla(satir);
            }
        }

        /// <summary>Miktar kadar parça için gereken şerit sayısı (hedef uzunluğa bölünüp yukarı yuvarlanır).</summary>
        public static int SeritSayisiHesapla(double miktar, double hedefUzunluk)
        {
            // The ratio is rounded to 6 digits before Ceiling, so floating noise such as
            // 3.0000000001 still gives 3 strips rather than 4. A target length of zero or less
            // gives 0 strips.
            return hedefUzunluk > 0
                ? (int)Math.Ceiling(Math.Round(miktar / hedefUzunluk, Hassasiyet))
                : 0;
        }

        /// <summary>
        /// Shared tail of every manual edit. The order matters: counts from the coils first, then
        /// quantities from the counts, then summaries from the quantities.
        /// </summary>
        private static void ManuelDuzenlemeSonrasiHesapla(DilimlemeOptimizasyonDTO optimizasyon)
        {
            optimizasyon.ManuelPlan = true;
            SatirlariBobinlerdenGuncelle(optimizasyon);
            SatirlariHesapla(optimizasyon);
            OzetleriHesapla(optimizasyon);
        }

        private static DilimlemeBobinDTO BobinBul(DilimlemeOptimizasyonDTO optimizasyon, int bobinSirasi)
        {
            // Coil numbers are 1-based and must name an existing coil. Otherwise a user-facing
            // exception is thrown.
            if (bobinSirasi < 1 || bobinSirasi > optimizasyon.Bobinler.Count)
            {
                throw new VELNONIXException(string.Format("Bobin {0} planda bulunamadı.", bobinSirasi));
            }
            return optimizasyon.Bobinler[bobinSirasi - 1];
        }

        /// <summary>
        /// Şerit eklenecek mamulü planda (veya eklenebilirler listesinde) bulur; eklenebilirler
        /// listesindeyse plana taşır (şerit sayısı hesap sırasında eklenenlerle oluşur).
        /// </summary>
        private static DilimlemeOptimizasyonSatiriDTO SatirBulVeyaPlanaAl(DilimlemeOptimizasyonDTO optimizasyon,
            int mamulERPId, string varyantKodu)
        {
            // A null variant code is treated as empty for matching.
            varyantKodu = varyantKodu ?? string.Empty;
            var satir = optimizasyon.Satirlar.FirstOrDefault(x =>
                MalzemeEslestirici.AyniMi(x.MamulERPId, x.VaryantKodu, mamulERPId, varyantKodu));
            if (satir != null) return satir;

            satir = optimizasyon.EklenebilirMamuller.FirstOrDefault(x =>
                MalzemeEslestirici.AyniMi(x.MamulERPId, x.VaryantKodu, mamulERPId, varyantKodu));
            if (satir == null)
            {
                throw new VELNONIXException("Şerit eklenecek mamul planda ve eklenebilir mamuller arasında bulunamadı.");
            }

            // The product moves from the addable list into the plan rows, so it cannot be listed
            // in both.
            optimizasyon.EklenebilirMamuller.Remove(satir);
            optimizasyon.Satirlar.Add(satir);
            return satir;
        }

        private static DilimlemeSeritDTO SeritOlustur(DilimlemeOptimizasyonSatiriDTO satir)
        {
            // A strip copies the row's identity and width only. Its quantity and length come from
            // the row, not from the strip.
            return new DilimlemeSeritDTO
            {
                MamulERPId = satir.MamulERPId,
                MamulKodu = satir.MamulKodu,
                MamulAciklamasi = satir.MamulAciklamasi,
                VaryantKodu = satir.VaryantKodu,
                En = satir.En
            };
        }

        /// <summary>
        /// Manuel düzende optimizasyon satırındaki şerit sayılarını, gerçekten bobinlere
        /// yerleştirilmiş şeritlerden türetir.
        /// </summary>
        private static void SatirlariBobinlerdenGuncelle(DilimlemeOptimizasyonDTO optimizasyon)
        {
            var tumSeritler = optimizasyon.Bobinler.SelectMany(x => x.Seritler).ToList();
            foreach (var satir in optimizasyon.Satirlar)
            {
                // Every plan row is recounted, so a row with no strips left gets 0. It stays in
                // Satirlar rather than being removed.
                satir.SeritSayisi = tumSeritler.Count(x =>
                    MalzemeEslestirici.AyniMi(x.MamulERPId, x.VaryantKodu,
                        satir.MamulERPId, satir.VaryantKodu));
            }
        }

        /// <summary>
        /// Hedef uzunluğun bobin uzunluğunu aşmadığını denetler; şerit sayısından miktarı
        /// ve toplam m² alanı hesaplar.
        /// </summary>
        private static void SatirlariHesapla(DilimlemeOptimizasyonDTO optimizasyon)
        {
            foreach (var satir in optimizasyon.Satirlar)
            {
                // Only rows that actually produce strips are checked, and only when a coil length
                // is set. A strip cannot be cut longer than the coil it comes from.
                if (optimizasyon.BobinUzunlugu > 0 && satir.SeritSayisi > 0
                    && satir.HedefUzunluk > optimizasyon.BobinUzunlugu + Tolerans)
                {
                    throw new VELNONIXException(
                        string.Format("{0} mamulünün hedef uzunluğu ({1:n2} m) bobin uzunluğundan ", satir.MamulKodu, satir.HedefUzunluk) +
                        string.Format("({0:n2} m) büyük; şerit bobinden uzun kesilemez.", optimizasyon.BobinUzunlugu));
                }

                MiktariSeritSayisindanHesapla(satir);
                // Area is width times quantity. For example, 0.30 m × 300 m gives 90 m².
                satir.ToplamM2 = Math.Round(satir.En * satir.Miktar, Hassasiyet);
            }
        }

        private static List<DilimlemeBobinDTO> BobinleriOlustur(DilimlemeOptimizasyonDTO optimizasyon)
        {
            var kullanilabilirEn = KullanilabilirEnHesapla(optimizasyon);
            var bicakPayi = optimizasyon.Parametreler.BicakPayiCm / 100.0;

            var bobinler = new List<DilimlemeBobinDTO>();
            // Expands each row into one strip per requested count. Rows with no strips or no width
            // are skipped. Strips are sorted widest first, and equal widths keep row order.
            var seritler = optimizasyon.Satirlar
                .Where(x => x.SeritSayisi > 0 && x.En > 0)
                .SelectMany(satir => Enumerable.Range(0, satir.SeritSayisi)
                    .Select(_ => SeritOlustur(satir)))
                .OrderByDescending(x => x.En)
                .ToList();

            foreach (var serit in seritler)
            {
                var gerekenEn = serit.En + bicakPayi;
                // A single strip that cannot fit even an empty coil aborts the whole plan, because
                // no amount of new coils would place it.
                if (gerekenEn > kullanilabilirEn + Tolerans)
                {
                    throw new VELNONIXException(
                        serit.MamulKodu + " mamulünün bir şeridi bobinin kullanılabilir enine sığmıyor. " +
                        string.Format("Gereken en: {0:n2} cm, kullanılabilir en: {1:n2} cm.", gerekenEn * 100, kullanilabilirEn * 100));
                }

                // Şerit ilk sığan bobine yerleştirilir; hiçbir bobine sığmazsa yeni bobin açılır.
                var uygun = bobinler.FirstOrDefault(x =>
                    KullanilanEn(x, bicakPayi) + gerekenEn <= kullanilabilirEn + Tolerans);
                if (uygun == null)
                {
                    uygun = new DilimlemeBobinDTO();
                    bobinler.Add(uygun);
                }

                uygun.Seritler.Add(serit);
            }

            return bobinler;
        }

        /// <summary>Kenar fireleri düşülmüş bobin enini döndürür.</summary>
        private static double KullanilabilirEnHesapla(DilimlemeOptimizasyonDTO optimizasyon)
        {
            // Edge waste is subtracted once per coil. For example, a 1.25 m coil with 10 cm of
            // edge waste leaves 1.15 m.
            var net = optimizasyon.BobinEni - (optimizasyon.Parametreler.KenarFireGenisligiCm / 100.0);
            if (net <= 0)
            {
                throw new VELNONIXException(
                    "Kenar fire genişliği bobin eninden küçük olmalıdır; dilimlenecek en kalmıyor.");
            }
            return net;
        }

        private static double KullanilanEn(DilimlemeBobinDTO bobin, double bicakPayi)
        {
            // Every strip on the coil is charged one knife allowance in addition to its own width.
            return bobin.Seritler.Sum(x => x.En + bicakPayi);
        }

        /// <summary>
        /// İki bobin arası bıçak ayarı farkı: her mamul için iki bobindeki şerit sayıları
        /// farkının mutlak değerlerinin toplamı.
        /// </summary>
        private static int BicakDegisimMaliyeti(DilimlemeBobinDTO onceki, DilimlemeBobinDTO sonraki)
        {
            // Counts strips by product id only. Example: a previous coil with A×2 and B×1 and a
            // next coil with A×1 and C×2 cost |2−1| + |1−0| + |0−2| = 4.
            return onceki.Seritler.Select(x => x.MamulERPId)
                .Concat(sonraki.Seritler.Select(x => x.MamulERPId))
                .Distinct()
                .Sum(id => Math.Abs(onceki.Seritler.Count(x => x.MamulERPId == id)
                                  - sonraki.Seritler.Count(x => x.MamulERPId == id)));
        }

        private static void OzetleriHesapla(DilimlemeOptimizasyonDTO optimizasyon)
        {
            var parametreler = optimizasyon.Parametreler;
            var bicakPayi = parametreler.BicakPayiCm / 100.0;
            var kenarFire = parametreler.KenarFireGenisligiCm / 100.0;

            // Sequence numbers are reassigned from list position on every call, so they follow any
            // reordering or removal.
            for (var i = 0; i < optimizasyon.Bobinler.Count; i++)
            {
                BobinOzetiniHesapla(optimizasyon.Bobinler[i], i + 1, optimizasyon.BobinEni, bicakPayi, kenarFire);
            }

            optimizasyon.BobinSayisi = optimizasyon.Bobinler.Count;
            // The total strip count is set before the time and area summaries, which multiply by
            // it.
            optimizasyon.ToplamSeritSayisi = optimizasyon.Bobinler.Sum(x => x.SeritSayisi);
            SureOzetiniHesapla(optimizasyon);
            // The area summary must run before the cost summary, because MaliyetiHesapla divides
            // by ToplamMamulAlani.
            AlanOzetiniHesapla(optimizasyon, bicakPayi, kenarFire);
            MaliyetiHesapla(optimizasyon);
            SiparisKarsilamasiniHesapla(optimizasyon);
        }

        /// <summary>
        /// Mamul satırı başına bağlı siparişlerden gelen miktarlardan sipariş toplamı, stok
        /// üretim ve sipariş açığı hesaplar; şeridi olmayan mamullerin siparişleri açığa eklenir.
        /// BagliSiparisler null ise sipariş yok kabul edilir.
        /// </summary>
        public static void SiparisKarsilamasiniHesapla(DilimlemeOptimizasyonDTO optimizasyon)
        {
            if (optimizasyon == null) throw new ArgumentNullException(nameof(optimizasyon));

            var siparisler = optimizasyon.BagliSiparisler ?? new List<DilimlemeSiparisSatiriDTO>();
            foreach (var satir in optimizasyon.Satirlar)
            {
                var satirSiparisleri = siparisler
                    .Where(x => MalzemeEslestirici.AyniMi(x.MalzemeId, x.VaryantKodu,
                        satir.MamulERPId, satir.VaryantKodu))
                    .ToList();
                // A row without strips produces nothing, so its whole order total becomes a
                // shortfall and none of it counts as stock production.
                var uygulanan = satir.SeritSayisi > 0 ? satir.Miktar : 0d;
                satir.BagliSiparisSayisi = satirSiparisleri.Count;
                satir.SiparisToplami = Math.Round(
                    satirSiparisleri.Sum(x => x.UretimMiktari), Hassasiyet);
                // Quantity beyond orders counts as stock production, and orders beyond quantity
                // count as shortfall. For example, a Miktar of 300 against 250 ordered gives 50
                // stock, while 350 ordered gives a shortfall of 50.
                satir.StokUretim = Math.Round(Math.Max(0, uygulanan - satir.SiparisToplami), Hassasiyet);
                satir.SiparisAcigi = Math.Round(Math.Max(0, satir.SiparisToplami - uygulanan), Hassasiyet);
            }

            // Orders whose product has no row producing strips, including rows with zero strips,
            // are not covered by any row total.
            var eslesmeyenler = siparisler
                .Where(x => !optimizasyon.Satirlar.Any(y => y.SeritSayisi > 0
                    && MalzemeEslestirici.AyniMi(y.MamulERPId, y.VaryantKodu,
                        x.MalzemeId, x.VaryantKodu)))
                .ToList();

            optimizasyon.BagliSatirSayisi = siparisler.Count;
            optimizasyon.BagliSiparisToplami = Math.Round(siparisler.Sum(x => x.UretimMiktari), Hassasiyet);
            optimizasyon.ToplamUretim = Math.Round(optimizasyon.Satirlar
                .Where(x => x.SeritSayisi > 0).Sum(x => x.Miktar), Hassasiyet);
            optimizasyon.StokUretimToplami = Math.Round(optimizasyon.Satirlar
                .Where(x => x.SeritSayisi > 0).Sum(x => x.StokUretim), Hassasiyet);
            // Only producing rows contribute their shortfall, and unmatched orders are added
            // separately. This way a zero-strip row's orders are counted once, through
            // eslesmeyenler.
            optimizasyon.SiparisAcigiToplami = Math.Round(optimizasyon.Satirlar
                .Where(x => x.SeritSayisi > 0).Sum(x => x.SiparisAcigi)
                + eslesmeyenler.Sum(x => x.UretimMiktari), Hassasiyet);
        }

        private static void MaliyetiHesapla(DilimlemeOptimizasyonDTO optimizasyon)
        {
            var bobinMaliyeti = optimizasyon.Parametreler.BobinBirimMaliyeti;

            // Cost per metre of coil, rounded to 4 digits. It stays 0 when no coil length is set.
            optimizasyon.MetreMaliyeti = optimizasyon.BobinUzunlugu > 0
                ? Math.Round(bobinMaliyeti / optimizasyon.BobinUzunlugu, 4)
                : 0;
            optimizasyon.ToplamBobinMaliyeti = Math.Round(optimizasyon.BobinSayisi * bobinMaliyeti, 2);
            optimizasyon.ToplamMaliyet = Math.Round(optimizasyon.ToplamBobinMaliyeti
                + optimizasyon.DigerMaliyet, 2);
            optimizasyon.BobinM2Maliyeti = optimizasyon.BobinAlaniM2 > 0
                ? Math.Round(bobinMaliyeti / optimizasyon.BobinAlaniM2, 4)
                : 0;
            // Product cost per m² spreads the total cost, including DigerMaliyet, over the
            // produced area.
            optimizasyon.MamulM2Maliyeti = optimizasyon.ToplamMamulAlani > 0
                ? Math.Round(optimizasyon.ToplamMaliyet / optimizasyon.ToplamMamulAlani, 4)
                : 0;

            // Allocation ratios come in the same order as the rows and are treated as percentages.
            // For example, a ratio of 40 with a total cost of 1000 gives a row cost of 400.
            var oranlar = DilimlemeHesaplayici.MaliyetDagitimOranlariniHesapla(
                optimizasyon.Satirlar.Select(x => x.ToplamM2).ToList());
            for (var i = 0; i < optimizasyon.Satirlar.Count; i++)
            {
                optimizasyon.Satirlar[i].MaliyetDagitimOrani = oranlar[i];
                optimizasyon.Satirlar[i].Maliyet = Math.Round(
                    optimizasyon.ToplamMaliyet * oranlar[i] / 100.0, 2);
            }
        }

        private static void BobinOzetiniHesapla(DilimlemeBobinDTO bobin, int siraNo, double bobinEni,
            double bicakPayi, double kenarFire)
        {
            bobin.SiraNo = siraNo;
            bobin.SeritSayisi = bobin.Seritler.Count;
            bobin.MamulEniToplami = Math.Round(bobin.Seritler.Sum(x => x.En), Hassasiyet);
            bobin.BicakPayiToplami = Math.Round(bobin.SeritSayisi * bicakPayi, Hassasiyet);
            bobin.KenarFire = kenarFire;
            // Example: a 1.25 m coil with 1.10 m of strips, 3 × 0.005 knife allowance and 0.10
            // edge waste leaves 0.035 m. This can go negative for a manual layout that overfills
            // the coil.
            bobin.KalanEn = Math.Round(bobinEni - bobin.MamulEniToplami
                - bobin.BicakPayiToplami - kenarFire, Hassasiyet);
            // Yield counts strip width only, against the full coil width. For example, 1.10 of
            // 1.25 gives 88%.
            bobin.Randiman = bobinEni > 0
                ? Math.Round(bobin.MamulEniToplami / bobinEni * 100.0, 2)
                : 0;
            bobin.DizilimAciklamasi = DizilimAciklamasiAl(bobin);
        }

        private static string DizilimAciklamasiAl(DilimlemeBobinDTO bobin)
        {
            // Groups strips by exact width, so different products with the same width share one
            // group, listed widest first.
            var gruplar = bobin.Seritler
                .GroupBy(x => x.En)
                .OrderByDescending(x => x.Key)
                .Select(x => string.Format("{0:n2} cm × {1} şerit", x.Key * 100, x.Count()));
            return string.Join("  |  ", gruplar);
        }

        private static void SureOzetiniHesapla(DilimlemeOptimizasyonDTO optimizasyon)
        {
            var parametreler = optimizasyon.Parametreler;

            // Each coil passes through the line once over its full length.
            optimizasyon.GecisMetresi = Math.Round(
                optimizasyon.BobinSayisi * optimizasyon.BobinUzunlugu, Hassasiyet);
            // Running time is metres passed divided by line speed. It is 0 when no speed is set.
            optimizasyon.CalismaSuresi = parametreler.HatHizi > 0
                ? Math.Round(optimizasyon.GecisMetresi / parametreler.HatHizi, Hassasiyet)
                : 0;
            optimizasyon.BicakAyarSuresi = Math.Round(
                optimizasyon.ToplamSeritSayisi * parametreler.BicakAyarSuresi, Hassasiyet);
            // Coil changes happen between coils, so n coils need n−1 changes, with a floor of 0
            // for an empty plan.
            optimizasyon.BobinDegisimSuresi = Math.Round(
                Math.Max(0, optimizasyon.BobinSayisi - 1) * parametreler.BobinDegisimSuresi, Hassasiyet);
            optimizasyon.ToplamSure = Math.Round(parametreler.HazirlikSuresi + optimizasyon.CalismaSuresi
                + optimizasyon.BicakAyarSuresi + optimizasyon.BobinDegisimSuresi
                + parametreler.EkSure, Hassasiyet);
            // AddMinutes treats the total time as minutes. An empty plan has no finish estimate.
            optimizasyon.TahminiBitis = optimizasyon.BobinSayisi > 0
                ? (DateTime?)parametreler.BaslangicTarihi.AddMinutes(optimizasyon.ToplamSure)
                : null;
        }

        private static void AlanOzetiniHesapla(DilimlemeOptimizasyonDTO optimizasyon,
            double bicakPayi, double kenarFire)
        {
            optimizasyon.ToplamBobinAlani = Math.Round(optimizasyon.BobinSayisi
                * optimizasyon.BobinAlaniM2, Hassasiyet);
            optimizasyon.ToplamMamulAlani = Math.Round(optimizasyon.Satirlar.Sum(x => x.ToplamM2), Hassasiyet);
            // Gross waste area is floored at 0, in case the product area exceeds the coil area.
            optimizasyon.BrutAlanFarki = Math.Round(Math.Max(0, optimizasyon.ToplamBobinAlani
                - optimizasyon.ToplamMamulAlani), Hassasiyet);
            optimizasyon.AlanRandimani = optimizasyon.ToplamBobinAlani > 0
                ? Math.Round(optimizasyon.ToplamMamulAlani / optimizasyon.ToplamBobinAlani * 100.0, 2)
                : 0;
            optimizasyon.NetKullanilabilirEn = Math.Round(
                optimizasyon.BobinEni - kenarFire, Hassasiyet);
            optimizasyon.ToplamBicakPayi = Math.Round(optimizasyon.ToplamSeritSayisi * bicakPayi, Hassasiyet);
            // A positive edge-waste length is capped at the coil length. Otherwise the edge waste
            // is taken to run the full coil length.
            var kenarFireUzunlugu = optimizasyon.Parametreler.KenarFireUzunlugu > 0
                ? Math.Min(optimizasyon.Parametreler.KenarFireUzunlugu, optimizasyon.BobinUzunlugu)
                : optimizasyon.BobinUzunlugu;
            optimizasyon.KenarFireAlani = Math.Round(kenarFire * kenarFireUzunlugu, Hassasiyet);
        }
    }
}
