/*
 * Converts item quantities and unit prices from one unit of measure to another, using the item's
 * per-unit multipliers (MalzemeBirimCarpani). A conversion passes through the item's main unit:
 * the source unit's multiplier turns the value into a main-unit value, and the target unit's
 * multiplier turns that into the target unit. Each calculation has an overload that fetches the
 * multipliers through _firmContext.Services.Malzeme and one that takes a list already in hand,
 * which lets a caller converting several values for one item fetch the list once. Overloads taking
 * a stock movement line read the source unit and amount from the line itself.
 */
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Services
{
    public class BirimService
    {
        private readonly FirmContext _firmContext;

        public BirimService(FirmContext firmContext)
        {
            Check.NotNull(firmContext, nameof(firmContext));

            _firmContext = firmContext;
        }

        /// <summary>
        /// Zero and same-unit cases return before the multipliers are fetched: (id, 0, 3, 4)
        /// returns 0, and (id, 7.5, 3, 3) returns 7.5, with no lookup in either case.
        /// </summary>
        public double BirimMiktariHesapla(int malzemeId, double miktar, int mevcutBirimId, int hedefBirimId)
        {
            Check.Reference(malzemeId, nameof(malzemeId));
            Check.Reference(mevcutBirimId, nameof(mevcutBirimId));
            Check.Reference(hedefBirimId, nameof(hedefBirimId));

            if (miktar == 0)
            {
                return 0;
            }

            if (mevcutBirimId == hedefBirimId)
            {
                return miktar;
            }

            List<MalzemeBirimCarpani> birimCarpanlari = _firmContext.Services.Malzeme.MalzemeBirimCarpanlariniBul(malzemeId);
            return BirimMiktariHesapla(malzemeId, miktar, mevcutBirimId, hedefBirimId, birimCarpanlari);
        }
        /// <summary>
        /// Throws InvalidOperationException when either unit id has no entry in birimCarpanlari;
        /// when several entries share a BirimId, the first one is used.
        /// </summary>
        public double BirimMiktariHesapla(int malzemeId, double miktar, int mevcutBirimId, int hedefBirimId, List<MalzemeBirimCarpani> birimCarpanlari)
        {
            Check.Reference(malzemeId, nameof(malzemeId));
            Check.Reference(mevcutBirimId, nameof(mevcutBirimId));
            Check.Reference(hedefBirimId, nameof(hedefBirimId));
            Check.NotNull(birimCarpanlari, nameof(birimCarpanlari));

            if (miktar == 0)
            {
                return 0;
            }

            if (mevcutBirimId == hedefBirimId)
            {
                return miktar;
            }

            var mevcutBirimCarpani = birimCarpanlari.FirstOrDefault(x => x.BirimId == mevcutBirimId);
            if (mevcutBirimCarpani == null)
            {
                throw new InvalidOperationException(string.Format("Mevcut birim çarpanı bulunamadı. Malzeme Id: {0}, Mevcut Birim Id: {1}", malzemeId, mevcutBirimId));
            }

            var hedefBirimCarpani = birimCarpanlari.FirstOrDefault(x => x.BirimId == hedefBirimId);
            if (hedefBirimCarpani == null)
            {
                throw new InvalidOperationException(string.Format("Hedef birim çarpanı bulunamadı. Malzeme Id: {0}, Hedef Birim Id: {1}", malzemeId, hedefBirimId));
            }

            // Two steps: source unit to main unit, then main unit to target unit.
            double anaBirimMiktari = mevcutBirimCarpani.AnaBirimMiktariniHesapla(miktar);
            return hedefBirimCarpani.AltBirimMiktariniHesapla(anaBirimMiktari);
        }

        /// <summary>
        /// Same shape as the quantity conversion, but it calls the price methods of the
        /// multipliers; a zero price or the same unit comes back unchanged without a lookup.
        /// </summary>
        public double BirimFiyatHesapla(int malzemeId, double fiyat, int mevcutBirimId, int hedefBirimId)
        {
            Check.Reference(malzemeId, nameof(malzemeId));
            Check.Reference(mevcutBirimId, nameof(mevcutBirimId));
            Check.Reference(hedefBirimId, nameof(hedefBirimId));

            if (fiyat == 0)
            {
                return 0;
            }

            if (mevcutBirimId == hedefBirimId)
            {
                return fiyat;
            }

            List<MalzemeBirimCarpani> birimCarpanlari = _firmContext.Services.Malzeme.MalzemeBirimCarpanlariniBul(malzemeId);
            return BirimFiyatHesapla(malzemeId, fiyat, mevcutBirimId, hedefBirimId, birimCarpanlari);
        }
        public double BirimFiyatHesapla(int malzemeId, double fiyat, int mevcutBirimId, int hedefBirimId, List<MalzemeBirimCarpani> birimCarpanlari)
        {
            Check.Reference(malzemeId, nameof(malzemeId));
            Check.Reference(mevcutBirimId, nameof(mevcutBirimId));
            Check.Reference(hedefBirimId, nameof(hedefBirimId));
            Check.NotNull(birimCarpanlari, nameof(birimCarpanlari));

            if (fiyat == 0)
            {
                return 0;
            }

            if (mevcutBirimId == hedefBirimId)
            {
                return fiyat;
            }

            var mevcutBirimCarpani = birimCarpanlari.FirstOrDefault(x => x.BirimId == mevcutBirimId);
            if (mevcutBirimCarpani == null)
            {
                throw new InvalidOperationException(string.Format("Mevcut birim çarpanı bulunamadı. Malzeme Id: {0}, Mevcut Birim Id: {1}", malzemeId, mevcutBirimId));
            }

            var hedefBirimCarpani = birimCarpanlari.FirstOrDefault(x => x.BirimId == hedefBirimId);
            if (hedefBirimCarpani == null)
            {
                throw new InvalidOperationException(string.Format("Hedef birim çarpanı bulunamadı. Malzeme Id: {0}, Hedef Birim Id: {1}", malzemeId, hedefBirimId));
            }

            // The value held here is the main-unit price returned by AnaBirimFiyatiniHesapla, not
            // a quantity.
            double anaBirimMiktari = mevcutBirimCarpani.AnaBirimFiyatiniHesapla(fiyat);
            return hedefBirimCarpani.AltBirimFiyatiniHesapla(anaBirimMiktari);
        }

        /// <summary>
        /// Fetches the multipliers for the line's STOCKREF; hedefBirimId is checked only in the
        /// overload it calls.
        /// </summary>
        public double BirimMiktariHesapla(LG_FFF_PP_STLINE hareket, int hedefBirimId)
        {
            Check.NotNull(hareket, nameof(hareket));

            List<MalzemeBirimCarpani> birimCarpanlari = _firmContext.Services.Malzeme.MalzemeBirimCarpanlariniBul(hareket.STOCKREF);
            return BirimMiktariHesapla(hareket, hedefBirimId, birimCarpanlari);
        }
        public double BirimMiktariHesapla(LG_FFF_PP_STLINE hareket, int hedefBirimId, List<MalzemeBirimCarpani> birimCarpanlari)
        {
            Check.NotNull(hareket, nameof(hareket));
            Check.Reference(hedefBirimId, nameof(hedefBirimId));
            Check.NotNull(birimCarpanlari, nameof(birimCarpanlari));

            // When UINFO1 or UINFO2 is zero, the line's AMOUNT is converted from its own unit
            // UOMREF, with the zero and same-unit shortcuts. Otherwise MiktarAnaBirim supplies the
            // main-unit amount and only the target multiplier is needed, so no shortcut applies
            // even when UOMREF equals hedefBirimId.
            if (hareket.UINFO1 == 0 || hareket.UINFO2 == 0)
            {
                return BirimMiktariHesapla(hareket.STOCKREF, hareket.AMOUNT, hareket.UOMREF, hedefBirimId, birimCarpanlari);
            }

            var hedefBirimCarpani = birimCarpanlari.FirstOrDefault(x => x.BirimId == hedefBirimId);
            if (hedefBirimCarpani == null)
            {
                throw new InvalidOperationException(string.Format("Hedef birim çarpanı bulunamadı. Malzeme Id: {0}, Hedef Birim Id: {1}", hareket.STOCKREF, hedefBirimId));
            }

            return hedefBirimCarpani.AltBirimMiktariniHesapla(hareket.MiktarAnaBirim());
        }

        /// <summary>
        /// Fetches the multipliers for the line's STOCKREF before converting its price.
        /// </summary>
        public double BirimFiyatHesapla(LG_FFF_PP_STLINE hareket, int hedefBirimId)
        {
            Check.NotNull(hareket, nameof(hareket));

            List<MalzemeBirimCarpani> birimCarpanlari = _firmContext.Services.Malzeme.MalzemeBirimCarpanlariniBul(hareket.STOCKREF);
            return BirimFiyatHesapla(hareket, hedefBirimId, birimCarpanlari);
        }
        public double BirimFiyatHesapla(LG_FFF_PP_STLINE hareket, int hedefBirimId, List<MalzemeBirimCarpani> birimCarpanlari)
        {
            Check.NotNull(hareket, nameof(hareket));
            Check.Reference(hedefBirimId, nameof(hedefBirimId));
            Check.NotNull(birimCarpanlari, nameof(birimCarpanlari));

            // The net unit price is taken before either branch, so both paths convert the same
            // value.
            double fiyat = hareket.NetBirimFiyat();

            // Same branching as the quantity overload: with UINFO1 or UINFO2 zero, the net price
            // is converted from UOMREF; otherwise BirimFiyatAnaBirim turns it into a main-unit
            // price and only the target multiplier is looked up.
            if (hareket.UINFO1 == 0 || hareket.UINFO2 == 0)
            {
                return BirimFiyatHesapla(hareket.STOCKREF, fiyat, hareket.UOMREF, hedefBirimId, birimCarpanlari);
            }

            double anaBirimFiyati = hareket.BirimFiyatAnaBirim(fiyat);

            var hedefBirimCarpani = birimCarpanlari.FirstOrDefault(x => x.BirimId == hedefBirimId);
            if (hedefBirimCarpani == null)
            {
                throw new InvalidOperationException(string.Format("Hedef birim çarpanı bulunamadı. Malzeme Id: {0}, Hedef Birim Id: {1}", hareket.STOCKREF, hedefBirimId));
            }
            return hedefBirimCarpani.AltBirimFiyatiniHesapla(anaBirimFiyati);
        }
    }
}
