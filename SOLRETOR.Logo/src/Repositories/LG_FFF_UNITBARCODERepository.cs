/*
 * Reads and inserts LG_FFF_UNITBARCODE rows and can attach related records to them. Both Bul
 * overloads run the filtered query first and then pass the result to DigerVerileriEkle. Depending
 * on the filter's MalzemeleriDahilEt and BirimleriDahilEt flags, that method loads items through
 * FirmContext.ITEMS and unit lines through FirmContext.UNITSETL in one batch each, then links them
 * to each barcode in memory. The id lookups return plain rows without this step.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_UNITBARCODERepository
        : FirmRepositoryBase
    {
        public LG_FFF_UNITBARCODERepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext)
            : base(dbHelper, logoContext, firmContext)
        { }

        public List<LG_FFF_UNITBARCODE> Bul(BarkodFiltre filtre)
        {
            Check.NotNull(filtre, "filtre");

            var liste = Select().From<LG_FFF_UNITBARCODE>().Where(filtre).ToList<LG_FFF_UNITBARCODE>();

            DigerVerileriEkle(liste, filtre);

            return liste;
        }

        public SayfaListe<LG_FFF_UNITBARCODE> Bul(BarkodSayfaFiltre filtre)
        {
            Check.NotNull(filtre, "filtre");

            // Only the current page's Liste is enriched, so related records are fetched for that
            // page alone. BarkodSayfaFiltre is accepted where a BarkodFiltre is expected.
            var sayfaliListesi = Select().From<LG_FFF_UNITBARCODE>().Where(filtre).OrderBy("LOGICALREF").ToPaginatedList<LG_FFF_UNITBARCODE>(filtre);

            DigerVerileriEkle(sayfaliListesi.Liste, filtre);

            return sayfaliListesi;
        }

        /// <summary>
        /// This returns at once for an empty list, so no lookup query is issued. Each reference
        /// list is deduplicated first: barcodes with ITEMREF 7, 7 and 9 request only ids 7 and 9.
        /// Each barcode then gets the first lookup row with a matching LOGICALREF, or the default
        /// value if its id was not returned.
        /// </summary>
        private void DigerVerileriEkle(List<LG_FFF_UNITBARCODE> barkodlar, BarkodFiltre filtre)
        {
            if (barkodlar.Count == 0) return;

            if (filtre != null && filtre.MalzemeleriDahilEt == true)
            {
                var malzemeReferanslari = barkodlar.Select(x => x.ITEMREF).Distinct().ToList();
                var malzemeler = FirmContext.ITEMS.Bul(new MalzemeFiltre { Idler = malzemeReferanslari });
                barkodlar.ForEach(x => x.ITEMS = malzemeler.FirstOrDefault(y => y.LOGICALREF == x.ITEMREF));
            }

            if (filtre != null && filtre.BirimleriDahilEt == true)
            {
                var birimReferanslari = barkodlar.Select(x => x.UNITLINEREF).Distinct().ToList();
                var birimler = FirmContext.UNITSETL.Bul(new BirimFiltre { Idler = birimReferanslari });
                barkodlar.ForEach(x => x.UNITSETL = birimler.FirstOrDefault(y => y.LOGICALREF == x.UNITLINEREF));
            }
        }

        public List<LG_FFF_UNITBARCODE> MalzemeIdIleBul(int malzemeId)
        {
            Check.Reference(malzemeId, "malzemeId");

            return Select().From<LG_FFF_UNITBARCODE>().Where($"ITEMREF = {malzemeId}").ToList<LG_FFF_UNITBARCODE>();
        }

        public List<LG_FFF_UNITBARCODE> MalzemeVeBirimIdIleBul(int malzemeId, int birimId)
        {
            Check.Reference(malzemeId, "malzemeId");
            Check.Reference(birimId, "birimId");

            return Select().From<LG_FFF_UNITBARCODE>().Where($"ITEMREF = {malzemeId} AND UNITLINEREF = {birimId}").ToList<LG_FFF_UNITBARCODE>();
        }

        public void Ekle(LG_FFF_UNITBARCODE birimBarkod)
        {
            Check.NotNull(birimBarkod, "birimBarkod");
            // All three references and BARCODE are checked before Insert runs, so a partially
            // filled barcode is rejected without touching the database.
            Check.Reference(birimBarkod.ITEMREF, "ITEMREF");
            Check.Reference(birimBarkod.ITMUNITAREF, "ITMUNITAREF");
            Check.Reference(birimBarkod.UNITLINEREF, "UNITLINEREF");
            Check.NotNull(birimBarkod.BARCODE, "BARCODE");

            Insert(birimBarkod);
        }
    }
}
