/*
 * Links order lines to a slicing plan and keeps the plan's product strip counts large enough to
 * cover the linked quantities. Strip counts come from the summed UretimMiktari of all linked lines
 * for a product. Bagla and UretimMiktariniDegistir raise a matching optimization row that already
 * has strips, or else select and raise the plan product. StogaUretimEkle adds a stock amount on
 * top and works only on the plan product. These paths finish with
 * DilimlemeHesaplayici.Hesapla(plan) to recompute the plan, while BagKaldir only unlinks lines and
 * leaves strip counts as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;

namespace SOLRETOR.VELNONIX.ApplicationCore.Utils
{
    public static class DilimlemeSiparisBaglayici
    {
        /// <summary>
        /// Returns true only if some plan product, not an optimization row, was given a new or
        /// larger strip count. Lines already linked by SiparisSatiriId and lines with zero or
        /// negative UretimMiktari are skipped in both the check and the loop.
        /// </summary>
        public static bool Bagla(DilimlemePlaniDTO plan,
            DilimlemeOptimizasyonDTO optimizasyon,
            IEnumerable<DilimlemeSiparisSatiriDTO> siparisler)
        {
            if (plan == null)
            {
                throw new ArgumentNullException(nameof(plan));
            }

            if (siparisler == null)
            {
                throw new ArgumentNullException(nameof(siparisler));
            }

            // Every line to be linked must map to a product of the plan; all are checked before any
            // is linked, so a failing line leaves the plan unchanged.
            var siparisListesi = siparisler.ToList();
            var eslesmeyen = siparisListesi.FirstOrDefault(x =>
                !plan.BagliSiparisler.Any(y => y.SiparisSatiriId == x.SiparisSatiriId)
                && x.UretimMiktari > 0
                && MamulBul(plan, x) == null);
            if (eslesmeyen != null)
            {
                throw new VELNONIXException(
                    eslesmeyen.SiparisNo + " siparişindeki " + eslesmeyen.MalzemeKodu +
                    " malzemesi dilimleme reçetesinin mamulleri arasında yok.");
            }

            var baglanan = new List<DilimlemeSiparisSatiriDTO>();
            foreach (var siparis in siparisListesi)
            {
                // The check reads the live BagliSiparisler, so if the input holds the same
                // SiparisSatiriId twice, only the first copy is linked.
                if (plan.BagliSiparisler.Any(x => x.SiparisSatiriId == siparis.SiparisSatiriId)
                    || siparis.UretimMiktari <= 0)
                    continue;

                // The line object itself is stored, so later quantity edits on it feed the
                // per-product sums.
                siparis.BagliMi = true;
                siparis.Secili = false;
                plan.BagliSiparisler.Add(siparis);
                baglanan.Add(siparis);
            }

            // Every linked line passed the product check, so MamulBul finds a product for each.
            // Distinct makes two lines of one product raise it once, using their summed quantity.
            return SeritleriSiparislereGoreArtir(plan, optimizasyon,
                baglanan.Select(x => MamulBul(plan, x)).Distinct());
        }

        /// <summary>
        /// The new quantity is stored before the product lookup, so it stays even when no plan
        /// product matches and false is returned. Lowering a quantity does not shrink an
        /// optimization row or an already selected product.
        /// </summary>
        public static bool UretimMiktariniDegistir(DilimlemePlaniDTO plan,
            DilimlemeOptimizasyonDTO optimizasyon,
            DilimlemeSiparisSatiriDTO siparis,
            double miktar)
        {
            if (plan == null)
            {
                throw new ArgumentNullException(nameof(plan));
            }

            if (siparis == null)
            {
                throw new ArgumentNullException(nameof(siparis));
            }

            if (miktar <= 0)
            {
                throw new VELNONIXException("Siparişten kullanılan miktar sıfırdan büyük olmalıdır.");
            }

            siparis.UretimMiktari = miktar;
            var mamul = MamulBul(plan, siparis);
            return mamul != null &&
                   SeritleriSiparislereGoreArtir(plan, optimizasyon, new[] { mamul });
        }

        /// <summary>
        /// A zero or negative stock amount returns at once, with no lookup or recalculation.
        /// Example: linked orders summing 300 plus 200 for stock give SeritSayisiHesapla(500,
        /// HedefUzunluk).
        /// </summary>
        public static void StogaUretimEkle(DilimlemePlaniDTO plan,
            int malzemeId,
            string varyantKodu,
            double stogaUretimMiktari)
        {
            if (plan == null)
            {
                throw new ArgumentNullException(nameof(plan));
            }

            if (stogaUretimMiktari <= 0)
            {
                return;
            }

            var mamul = plan.Mamuller.FirstOrDefault(x => MalzemeEslestirici.AyniMi(
                x.MamulERPId, x.VaryantKodu, malzemeId, varyantKodu));
            if (mamul == null)
            {
                throw new VELNONIXException("Stoğa üretim girilen malzeme dilimleme reçetesinin mamulleri arasında yok.");
            }

            var siparisMiktari = plan.BagliSiparisler
                .Where(x => AyniMamulMu(x, mamul))
                .Sum(x => x.UretimMiktari);
            var gerekenSeritSayisi = DilimlemeOptimizasyonHesaplayici
                .SeritSayisiHesapla(siparisMiktari + stogaUretimMiktari, mamul.HedefUzunluk);

            // A selected product keeps its count if that is larger, and an unselected one takes
            // the computed count. E.g. a selected product with 6 strips that needs 4 stays at 6.
            mamul.SeritSayisi = mamul.Secili
                ? Math.Max(mamul.SeritSayisi, gerekenSeritSayisi)
                : gerekenSeritSayisi;
            // These flags put the product among those marked PlanaAlinacak, which
            // ListelenecekMamuller leaves out of its selected list.
            mamul.Secili = true;
            mamul.PlanaAlinacak = true;
            mamul.PlandaMi = false;
            DilimlemeHesaplayici.Hesapla(plan);
        }

        /// <summary>
        /// For each product it sums UretimMiktari over every linked line of that product. It
        /// returns true only when a plan product was changed, so raising an optimization row leaves
        /// the result false. Hesapla runs once after the loop, even if nothing changed.
        /// </summary>
        private static bool SeritleriSiparislereGoreArtir(DilimlemePlaniDTO plan,
            DilimlemeOptimizasyonDTO optimizasyon,
            IEnumerable<DilimlemeMamulSatiriDTO> mamuller)
        {
            var artisVar = false;
            foreach (var mamul in mamuller)
            {
                var siparisMiktari = plan.BagliSiparisler
                    .Where(x => AyniMamulMu(x, mamul))
                    .Sum(x => x.UretimMiktari);
                // A null optimizasyon yields no row, so the product path is taken. Rows with zero
                // strips are ignored, so the product is raised instead.
                var satir = optimizasyon?.Satirlar.FirstOrDefault(x =>
                    MalzemeEslestirici.AyniMi(x.MamulERPId, x.VaryantKodu,
                        mamul.MamulERPId, mamul.VaryantKodu) && x.SeritSayisi > 0);

                if (satir != null)
                {
                    var gerekenSeritSayisi = DilimlemeOptimizasyonHesaplayici
                        .SeritSayisiHesapla(siparisMiktari, satir.HedefUzunluk);
                    // The row only grows: needing 3 strips against an existing 5 leaves it at 5.
                    if (gerekenSeritSayisi > satir.SeritSayisi)
                    {
                        // Siparişten gelen miktar, bağlı olduğu mevcut optimizasyon satırını artırır.
                        satir.SeritSayisi = gerekenSeritSayisi;
                        // The row's quantity is recomputed from the new strip count before
                        // ManuelPlan is cleared.
                        DilimlemeOptimizasyonHesaplayici.MiktariSeritSayisindanHesapla(satir);
                        optimizasyon.ManuelPlan = false;
                    }
                    continue;
                }

                // Optimizasyon sonucu henüz yoksa otomatik önerinin seçili satıra dönüşmesini beklemek
                // gerekmez; sipariş bağlanınca aynı ürünün adedi hemen üretim planına gider.
                var gerekenManuelSeritSayisi = DilimlemeOptimizasyonHesaplayici
                    .SeritSayisiHesapla(siparisMiktari, mamul.HedefUzunluk);
                // When zero strips are needed, the product is left untouched and the result
                // unchanged.
                if (gerekenManuelSeritSayisi <= 0)
                {
                    continue;
                }

                // Same rule as in StogaUretimEkle, but the count comes from orders alone, without
                // stock production.
                mamul.SeritSayisi = mamul.Secili
                    ? Math.Max(mamul.SeritSayisi, gerekenManuelSeritSayisi)
                    : gerekenManuelSeritSayisi;
                mamul.Secili = true;
                mamul.PlanaAlinacak = true;
                mamul.PlandaMi = false;
                artisVar = true;
            }

            DilimlemeHesaplayici.Hesapla(plan);
            return artisVar;
        }

        /// <summary>
        /// Ids not linked to the plan are ignored, and duplicate ids collapse in the HashSet. Flags
        /// are reset before RemoveAll because the Where is enumerated lazily over the same list.
        /// Strip counts and the plan are not recomputed.
        /// </summary>
        public static void BagKaldir(DilimlemePlaniDTO plan, IEnumerable<int> siparisSatiriIdleri)
        {
            if (plan == null)
            {
                throw new ArgumentNullException(nameof(plan));
            }

            if (siparisSatiriIdleri == null)
            {
                throw new ArgumentNullException(nameof(siparisSatiriIdleri));
            }

            var idler = new HashSet<int>(siparisSatiriIdleri);
            foreach (var siparis in plan.BagliSiparisler.Where(x => idler.Contains(x.SiparisSatiriId)))
            {
                siparis.BagliMi = false;
                siparis.Secili = false;
            }

            plan.BagliSiparisler.RemoveAll(x => idler.Contains(x.SiparisSatiriId));
        }

        /// <summary>
        /// Returns selected products not yet marked PlanaAlinacak, or every plan product if there
        /// are none. Both cases give a new list, so the caller can change it without touching
        /// plan.Mamuller.
        /// </summary>
        public static List<DilimlemeMamulSatiriDTO> ListelenecekMamuller(DilimlemePlaniDTO plan)
        {
            if (plan == null)
            {
                throw new ArgumentNullException(nameof(plan));
            }

            var secilenler = plan.Mamuller.Where(x => x.Secili && !x.PlanaAlinacak).ToList();
            return secilenler.Count > 0 ? secilenler : plan.Mamuller.ToList();
        }

        /// <summary>
        /// Returns the first product whose MamulERPId and variant match the line's MalzemeId and
        /// variant, or null.
        /// </summary>
        private static DilimlemeMamulSatiriDTO MamulBul(DilimlemePlaniDTO plan,
            DilimlemeSiparisSatiriDTO siparis)
        {
            return plan.Mamuller.FirstOrDefault(x => AyniMamulMu(siparis, x));
        }

        /// <summary>
        /// MalzemeEslestirici.AyniMi treats a null variant code as empty and compares ordinally, so
        /// letter case matters.
        /// </summary>
        private static bool AyniMamulMu(DilimlemeSiparisSatiriDTO siparis,
            DilimlemeMamulSatiriDTO mamul)
        {
            return MalzemeEslestirici.AyniMi(siparis.MalzemeId, siparis.VaryantKodu,
                mamul.MamulERPId, mamul.VaryantKodu);
        }
    }
}
