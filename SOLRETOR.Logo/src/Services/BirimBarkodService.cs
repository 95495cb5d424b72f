/*
 * Looks up items and their barcodes and flattens each match into a MalzemeBirimBarkod carrying id,
 * code, name and barcode. MalzemeyeAitIlkBarkodlariAl goes from item references or item names to
 * each item's barcode with line number 1. It reads the items and those barcodes up front, then
 * matches them in memory. BarkodIleMalzemeAra goes the other way, from barcode text to the items
 * the barcodes belong to. Both read through the FirmContext given to the constructor.
 */
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Services
{
    public class BirimBarkodService
    {
        private readonly FirmContext _firmContext;

        public BirimBarkodService(FirmContext firmContext)
        {
            Check.NotNull(firmContext, nameof(firmContext));

            _firmContext = firmContext;
        }

        /// <summary>
        /// The reference list takes precedence: when it is non-null, even if empty, the name list
        /// is ignored, so (new List&lt;int&gt;(), names) returns an empty list. Results follow the
        /// input order, unknown ids or names are skipped, and a repeated input yields a repeated
        /// entry.
        /// </summary>
        public List<MalzemeBirimBarkod> MalzemeyeAitIlkBarkodlariAl(List<int> malzemeReferanslari = null, List<string> malzemeAciklamalari = null)
        {
            List<MalzemeBirimBarkod> liste = new List<MalzemeBirimBarkod>();

            // With nothing to match, the method returns before any read is made.
            if ((malzemeReferanslari == null || malzemeReferanslari.Count == 0) &&
                (malzemeAciklamalari == null || malzemeAciklamalari.Count == 0))
            {
                return liste;
            }

            List<LG_FFF_ITEMS> malzemeler = _firmContext.ITEMS.Bul(new MalzemeFiltre());
            BarkodFiltre barkodFiltre = new BarkodFiltre();
            barkodFiltre.SatirNumaralari = new List<short> { 1 };

            // Keyed by ITEMREF, holding the first line-1 barcode read for each item; an item with
            // no such barcode gets "" below.
            var malzemeBarkodlari = _firmContext.UNITBARCODE.Bul(barkodFiltre).GroupBy(x => x.ITEMREF).ToDictionary(g => g.Key, g => g.First());

            if (malzemeReferanslari != null)
            {
                // ToDictionary requires LOGICALREF to be unique among the items read, and throws
                // ArgumentException on a duplicate key.
                var malzemelerById = malzemeler.ToDictionary(x => x.LOGICALREF);
                foreach (var malzemeRef in malzemeReferanslari)
                {
                    LG_FFF_ITEMS malzeme;
                    if (malzemelerById.TryGetValue(malzemeRef, out malzeme))
                    {
                        var malzemeBarkod = new MalzemeBirimBarkod();
                        malzemeBarkod.MalzemeId = malzemeRef;
                        malzemeBarkod.MalzemeKodu = malzeme.CODE;
                        malzemeBarkod.MalzemeAciklamasi = malzeme.NAME;
                        malzemeBarkod.Barkod = malzemeBarkodlari.ContainsKey(malzemeRef) ? malzemeBarkodlari[malzemeRef].BARCODE : "";

                        liste.Add(malzemeBarkod);
                    }
                }
            }
            else if (malzemeAciklamalari != null)
            {
                // When several items share a NAME, only the first one read is used; items without a NAME are skipped.
                var malzemelerByName = malzemeler.Where(x => x.NAME != null).GroupBy(x => x.NAME).ToDictionary(g => g.Key, g => g.First());
                foreach (var malzemeAciklama in malzemeAciklamalari)
                {
                    LG_FFF_ITEMS malzeme;
                    if (malzemelerByName.TryGetValue(malzemeAciklama, out malzeme))
                    {
                        var malzemeBarkod = new MalzemeBirimBarkod();
                        malzemeBarkod.MalzemeId = malzeme.LOGICALREF;
                        malzemeBarkod.MalzemeKodu = malzeme.CODE;
                        malzemeBarkod.MalzemeAciklamasi = malzeme.NAME;
                        malzemeBarkod.Barkod = malzemeBarkodlari.ContainsKey(malzeme.LOGICALREF) ? malzemeBarkodlari[malzeme.LOGICALREF].BARCODE : "";

                        liste.Add(malzemeBarkod);
                    }
                }
            }

            return liste;
        }

        /// <summary>
        /// Gives one entry per matching barcode row, so an item with two matching barcodes appears
        /// twice; no match gives an empty list without reading items.
        /// </summary>
        public List<MalzemeBirimBarkod> BarkodIleMalzemeAra(string barkodIcerik)
        {
            List<MalzemeBirimBarkod> liste = new List<MalzemeBirimBarkod>();

            var barkodlar = _firmContext.UNITBARCODE.Bul(new BarkodFiltre
            {
                Barkod = barkodIcerik
            });

            if (barkodlar.Count == 0)
            {
                return liste;
            }

            List<int> malzemeRef = barkodlar.Select(x => x.ITEMREF).Distinct().ToList();

            // Only the items referenced by the found barcodes are requested, with each id listed
            // once because of the Distinct above.
            var malzemeler = _firmContext.ITEMS.Bul(new MalzemeFiltre
            {
                Idler = malzemeRef
            });
            var malzemelerById = malzemeler.ToDictionary(x => x.LOGICALREF);

            foreach (var x in barkodlar)
            {
                var malzemeBarkod = new MalzemeBirimBarkod();
                malzemeBarkod.MalzemeId = x.ITEMREF;
                // The indexer requires each barcode's ITEMREF to be among the items read;
                // otherwise KeyNotFoundException is thrown.
                malzemeBarkod.MalzemeKodu = malzemelerById[x.ITEMREF].CODE;
                malzemeBarkod.MalzemeAciklamasi = malzemelerById[x.ITEMREF].NAME;
                malzemeBarkod.Barkod = x.BARCODE;

                liste.Add(malzemeBarkod);
            }

            return liste;
        }
    }
}
