/*
 * Converts item prices between units and checks whether quantities respect indivisible units,
 * reading unit data from the Logo ERP firm context. FiyatBirimDonustur first converts the price to
 * a main-unit price using the source unit's factors, then to the target unit using the target's
 * factors. It records each step as text in Islemler. The indivisible-unit check caches each unit's
 * answer for the duration of one call.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class BirimService
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<BirimService> _logger;


        public BirimService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<BirimService>();
        }

        /// <summary>
        /// Computes fiyat * carpan1 / carpan2, then multiplies by hedefCarpan2 / hedefCarpan1. For
        /// example, a price of 120 with source factors 1 and 12 gives 10; target factors 1 and 6
        /// then give 10 * 6 / 1 = 60.
        /// </summary>
        public FiyatBirimDonusumBilgisi FiyatBirimDonustur(short firmaNo, int malzemeId, int birimId, double fiyat, int hedefBirimId)
        {
            FiyatBirimDonusumBilgisi bilgi = new FiyatBirimDonusumBilgisi();
            bilgi.Fiyat = fiyat;

            bilgi.Islemler.Add($"Fiyat birim dönüşümü yapılıyor...");
            bilgi.Islemler.Add($"> Firma No: {firmaNo}. Malzeme Id: {malzemeId}. Birim Id: {birimId}. Fiyat: {fiyat}. Hedef Birim Id: {hedefBirimId}.");

            // When both units are the same, the input price is returned unchanged without any ERP
            // lookup.
            if (birimId == hedefBirimId)
            {
                bilgi.Islemler.Add($"Hedef birim aynı olduğu için işlem yapılmadı");
                return bilgi;
            }

            var ctx = _velnonix.ErpContext.GetFirmContext(firmaNo);
            LG_FFF_ITMUNITA itmUnita = ctx.ITMUNITA.MalzemeVeBirimIdIleBul(malzemeId, birimId);
            double carpan1 = 0;
            double carpan2 = 0;
            // The item-specific ITMUNITA factors take priority. The unit set line is the fallback,
            // and if both are missing the factors become 0.
            if (itmUnita == null)
            {
                bilgi.Islemler.Add($"Birim ITMUNITA kaydı bulunamadı!");
                LG_FFF_UNITSETL unitSetL = ctx.UNITSETL.IdIleBul(birimId);
                carpan1 = unitSetL?.CONVFACT1 ?? 0;
                carpan2 = unitSetL?.CONVFACT2 ?? 0;
            }
            else
            {
                carpan1 = itmUnita.CONVFACT1;
                carpan2 = itmUnita.CONVFACT2;
            }
            bilgi.Islemler.Add($"Birim carpan1: {carpan1}. carpan2: {carpan2}.");
            // carpan2 is a divisor. A zero would produce Infinity or NaN, so the result is set to
            // 0 instead.
            if (carpan2 == 0)
            {
                bilgi.Fiyat = 0;
                bilgi.Islemler.Add($"Birim carpan2 0 olduğu için sonuç 0 olarak ayarlandı!");
                return bilgi;
            }

            double anaBirimFiyati = fiyat * carpan1 / carpan2;
            bilgi.Islemler.Add($"anaBirimFiyati = fiyat * carpan1 / carpan2 = {anaBirimFiyati}");

            LG_FFF_ITMUNITA itmUnitaHedef = ctx.ITMUNITA.MalzemeVeBirimIdIleBul(malzemeId, hedefBirimId);
            double hedefCarpan1 = 0;
            double hedefCarpan2 = 0;
            if (itmUnitaHedef == null)
            {
                bilgi.Islemler.Add($"Hedef birim ITMUNITA kaydı bulunamadı!");
                LG_FFF_UNITSETL unitSetLHedef = ctx.UNITSETL.IdIleBul(hedefBirimId);
                hedefCarpan1 = unitSetLHedef?.CONVFACT1 ?? 0;
                hedefCarpan2 = unitSetLHedef?.CONVFACT2 ?? 0;
            }
            else
            {
                hedefCarpan1 = itmUnitaHedef.CONVFACT1;
                hedefCarpan2 = itmUnitaHedef.CONVFACT2;
            }
            bilgi.Islemler.Add($"Hedef birim carpan1: {hedefCarpan1}. carpan2: {hedefCarpan2}.");
            // hedefCarpan1 is the divisor of the final step, so it is guarded the same way.
            if (hedefCarpan1 == 0)
            {
                bilgi.Fiyat = 0;
                bilgi.Islemler.Add($"hedefCarpan1 0 olduğu için sonuç 0 olarak ayarlandı!");
                return bilgi;
            }

            bilgi.Fiyat = anaBirimFiyati * hedefCarpan2 / hedefCarpan1;
            bilgi.Islemler.Add($"anaBirimFiyati * hedefCarpan2 / hedefCarpan1 = {bilgi.Fiyat}");
            return bilgi;
        }

        /// <summary>
        /// Verilen birimin bölünebilir olup olmadığını belirler. Birim Id boşsa (0) true döner.
        /// Bölünemez sayılan tek durum, Logo'da tanımlı ancak DIVUNIT değeri 1 olmayan birimlerdir.
        /// </summary>
        public bool BirimBolunebilirMi(short firmaNo, int birimId)
        {
            // Ids of zero or less, and units not found in Logo, both count as divisible. Only a
            // found unit with a DIVUNIT other than 1 is indivisible.
            if (birimId <= 0)
            {
                return true;
            }
            var ctx = _velnonix.ErpContext.GetFirmContext(firmaNo);
            LG_FFF_UNITSETL unitSetL = ctx.UNITSETL.IdIleBul(birimId);
            return unitSetL == null || unitSetL.DIVUNIT == 1;
        }

        /// <summary>
        /// Uses a tolerance of 1e-6: 3.0000001 counts as whole, but 2.5 does not.
        /// </summary>
        private bool TamSayiMi(double deger)
        {
            return Math.Abs(deger - Math.Round(deger, 0)) < 1e-6;
        }

        /// <summary>
        /// Kalem listesinde bölünemez birime sahip satırlar için tam sayı kuralını denetler.
        /// Sorun yoksa boş string döner; varsa hata mesajını, ihlal eden kodlar her biri ayrı
        /// satırda olacak şekilde döndürür.
        /// </summary>
        public string BolunemezBirimMiktarUyarisiOlustur(short firmaNo, IEnumerable<MalzemeHareketSatiriDTO> satirlar)
        {
            // The cache lives for this call only and is keyed by unit id alone, which works
            // because firmaNo is fixed within a call.
            Dictionary<int, bool> bolunebilirlikCache = new Dictionary<int, bool>();
            List<string> hataliKodlar = HataliKodlariBul(firmaNo, satirlar, bolunebilirlikCache);
            if (hataliKodlar.Count == 0)
            {
                return string.Empty;
            }
            // Returns the explanation followed by each offending code on its own line.
            return "Bölünemez birime sahip malzemelerde miktar tam sayı olmalıdır ya da ERP (Logo) deki birim seti bölünebilir olarak düzeltilmelidir"
                + Environment.NewLine + string.Join(Environment.NewLine, hataliKodlar);
        }

        private List<string> HataliKodlariBul(short firmaNo, IEnumerable<MalzemeHareketSatiriDTO> satirlar, Dictionary<int, bool> birimBolunebilirlikCache)
        {
            if (satirlar == null)
            {
                return new List<string>();
            }
            // Rows with a blank Kod are skipped before any unit lookup. Short-circuiting means the
            // whole-number test runs only for indivisible units. Distinct lists an item once even
            // if several of its rows break the rule.
            return satirlar
                .Where(x => !string.IsNullOrWhiteSpace(x.Kod)
                    && !BirimBolunebilirMi(firmaNo, x.BirimId, birimBolunebilirlikCache)
                    && !TamSayiMi(x.Miktar))
                .Select(x => x.Kod)
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Checks the cache first and only queries Logo on a miss, storing the result so repeated
        /// unit ids cost one lookup.
        /// </summary>
        private bool BirimBolunebilirMi(short firmaNo, int birimId, Dictionary<int, bool> birimBolunebilirlikCache)
        {
            if (birimBolunebilirlikCache.TryGetValue(birimId, out bool cachedDeger))
            {
                return cachedDeger;
            }
            bool deger = BirimBolunebilirMi(firmaNo, birimId);
            birimBolunebilirlikCache[birimId] = deger;
            return deger;
        }
    }
}
