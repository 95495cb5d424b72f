/*
 * Checks a production or recipe document's materials and expenses against the ERP and expense
 * records, and works out the expiry date for goods entered from production. MalzemeMasrafKontrol
 * first collects the distinct material and expense ids from the DTO, then loads them in bulk into
 * dictionaries keyed by id. It then walks the same items again, and each check records codes in
 * one shared MalzemeMasrafUyari. Finally it turns the filled lists into one multi-line message.
 * UretimdenGirisSonTuketimTarihiAl stands alone: it combines the item's shelf life, system
 * settings and a configurable reference date.
 */
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class MalzemeService
    {
        /// <summary>
        /// Gives access to production records, the per-firm ERP item tables, expense and
        /// expense-unit tables, and system settings.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        public MalzemeService(VELNONIXUnitOfWork velnonix)
        {
            _velnonix = velnonix;
        }
        /// <summary>
        /// Returns the reference date plus the shelf life. For example, SHELFDATE Hafta with
        /// SHELFLIFE 2 gives gun 14. If the setting is UretimBaslamaTarihi and production started
        /// on the 3rd, the result is the 17th.
        /// </summary>
        public DateTime UretimdenGirisSonTuketimTarihiAl(int uretimId, int malzemeId, DateTime isEmriMalzemeHareketiTarihi)
        {
            int gun = 0, ay = 0;

            var uretim = _velnonix.UretimDb.IdIleBul(uretimId);

            // The production's FirmaNo is stored as text and parsed to short to pick the firm's
            // ERP context. short.Parse throws if the text is not numeric.
            var malzeme = _velnonix.ErpContext.GetFirmContext(short.Parse(uretim.FirmaNo)).ITEMS.IdIleBul(malzemeId);
            // Only one of gun or ay is set here. Week units become days (×7) and year units become
            // months (×12), so only AddDays and AddMonths are needed at the end.
            switch (malzeme.SHELFDATE)
            {
                case ITEMS_SHELFDATE.Gun:
                    gun = Convert.ToInt32(malzeme.SHELFLIFE);
                    break;

                case ITEMS_SHELFDATE.Ay:
                    ay = Convert.ToInt32(malzeme.SHELFLIFE);
                    break;

                case ITEMS_SHELFDATE.Hafta:
                    gun = Convert.ToInt32(malzeme.SHELFLIFE) * 7;
                    break;

                case ITEMS_SHELFDATE.Yil:
                    ay = 12 * Convert.ToInt32(malzeme.SHELFLIFE);
                    break;
            }

            // Falls back to the system-wide day and month values when the item has zero shelf life
            // or a SHELFDATE that no case handles. Both settings may be non-zero together.
            if (gun == 0 && ay == 0)
            {
                gun = _velnonix.SistemAyarlari.MalzemeSonTuketimTarihiGun;
                ay = _velnonix.SistemAyarlari.MalzemeSonTuketimTarihiAy;
            }

            // Stays as the current moment if the configured reference kind matches none of the
            // cases below.
            var referansTarih = DateTime.Now;
            switch (_velnonix.SistemAyarlari.UretimdenGirisMalzemeSonTuketimTarihiReferansTarihi)
            {
                case UretimdenGirisMalzemeSonTuketimTarihiReferansTarihi.UretimBaslamaTarihi:
                    referansTarih = uretim.BaslangicTarihi;
                    break;

                case UretimdenGirisMalzemeSonTuketimTarihiReferansTarihi.UretimBitisTarihi:
                    referansTarih = uretim.BitisTarihi;
                    break;

                case UretimdenGirisMalzemeSonTuketimTarihiReferansTarihi.UretimKayitTarihi:
                    referansTarih = uretim.KayitTarihi;
                    break;

                case UretimdenGirisMalzemeSonTuketimTarihiReferansTarihi.UretimTerminTarihi:
                    referansTarih = uretim.TerminTarihi;
                    break;

                case UretimdenGirisMalzemeSonTuketimTarihiReferansTarihi.GununTarihi:
                    referansTarih = DateTime.Now;
                    break;

                case UretimdenGirisMalzemeSonTuketimTarihiReferansTarihi.GununBaslangicTarihi:
                    referansTarih = DateTime.Today;
                    break;
                // Uses the caller's material movement date, which is the only reason that
                // parameter exists.
                case UretimdenGirisMalzemeSonTuketimTarihiReferansTarihi.UretimdenGirisTarihi:
                    referansTarih = isEmriMalzemeHareketiTarihi;
                    break;
            }

            // Days are added before months. For a reference of 20 January with gun 10 and ay 1,
            // this gives 30 January, then the end of February, because AddMonths clamps to the
            // month's last day.
            return referansTarih.AddDays(gun).AddMonths(ay);
        }

        /// <summary>
        /// Returns an empty string when nothing differs. Otherwise it returns grouped warnings
        /// separated by Environment.NewLine. A modul other than Uretim or Recete yields no ids and
        /// no checks, so it also returns an empty string.
        /// </summary>
        public string MalzemeMasrafKontrol(OzellikModul modul, object modulDTO, short firmaNo)
        {
            var malzemeMasrafUyarilar = new MalzemeMasrafUyari();

            // Ids are gathered first so the lookups below run as one bulk query per table, not one
            // query per line.
            ModulMalzemeMasrafIdleriniAl(modul, modulDTO, out List<int> malzemeErpIdleri, out List<int> masrafIdleri);

            // Fills the three dictionaries that the per-item checks read. Ids missing from them
            // are treated as deleted, or, for materials, looked up again by code.
            MalzemeMasrafVerileriniYukle(malzemeErpIdleri, masrafIdleri, firmaNo, out Dictionary<int, LG_FFF_ITEMS> malzemeDict, out Dictionary<int, Masraf> masrafDict,
                out Dictionary<int, List<string>> masrafIdBazliBirimlerDict);

            switch (modul)
            {
                // modulDTO must really be a UretimDTO here, or the cast throws
                // InvalidCastException. Both finished products and material consumptions go
                // through the same material check.
                case OzellikModul.Uretim:
                    var uretim = (UretimDTO)modulDTO;
                    foreach (var mamul in uretim.Mamuller)
                    {
                        MalzemeKontrol(firmaNo, mamul.MamulERPId, mamul.MamulKodu, mamul.BirimSetiId, mamul.MalzemeIzlemeTuru, 
                            mamul.VaryantKodu, malzemeDict, malzemeMasrafUyarilar);
                    }
                    foreach (var sarf in uretim.Sarflar)
                    {
                        // Any consumption type other than Malzeme is checked as an expense.
                        if (sarf.Tur == SarfTuru.Malzeme)
                        {
                            MalzemeKontrol(firmaNo, sarf.SarfERPId, sarf.SarfKodu, sarf.BirimSetiId, sarf.MalzemeIzlemeTuru, 
                                sarf.VaryantKodu, malzemeDict, malzemeMasrafUyarilar);
                        }
                        else
                        {
                            MasrafKontrol(sarf.SarfERPId, sarf.SarfKodu, sarf.Birim, masrafDict, masrafIdBazliBirimlerDict, malzemeMasrafUyarilar);
                        }
                    }
                    break;
                // Same walk as the production case, but over the recipe's DTO collections.
                case OzellikModul.Recete:
                    var recete = (ReceteDTO)modulDTO;
                    foreach (var mamul in recete.MamullerDTO)
                    {
                        MalzemeKontrol(firmaNo, mamul.MamulERPId, mamul.MamulKodu, mamul.BirimSetiId, mamul.MalzemeIzlemeTuru, 
                            mamul.VaryantKodu, malzemeDict, malzemeMasrafUyarilar);
                    }
                    foreach (var sarf in recete.SarflarDTO)
                    {
                        if (sarf.Tur == SarfTuru.Malzeme)
                        {
                            MalzemeKontrol(firmaNo, sarf.SarfERPId, sarf.SarfKodu, sarf.BirimSetiId, sarf.MalzemeIzlemeTuru, sarf.VaryantKodu, 
                                malzemeDict, malzemeMasrafUyarilar);
                        }
                        else
                        {
                            MasrafKontrol(sarf.SarfERPId, sarf.SarfKodu, sarf.Birim, masrafDict, masrafIdBazliBirimlerDict, malzemeMasrafUyarilar);
                        }
                    }
                    break;
            }

            var uyariMesaj = "";
            // The group order below is fixed. Deleted and inactive items come first, then code,
            // unit-set, tracking and variant changes for materials, then the expense groups.
            if (malzemeMasrafUyarilar.MalzemeYadaMasrafDegismis)
            {
                var tumUyarilar = new List<string>();
                if (malzemeMasrafUyarilar.ErpMalzemeSilinen.Count > 0)
                {
                    UyariEkle(tumUyarilar, "Kullanılan Malzemelerden Logoda Silinenler Bulunmaktadır.", malzemeMasrafUyarilar.ErpMalzemeSilinen);
                }
                if (malzemeMasrafUyarilar.ErpMalzemeKullanimDisi.Count > 0)
                {
                    UyariEkle(tumUyarilar, "Kullanılan Malzemelerden Kullanım Dışında Olanlar Bulunmaktadır.", malzemeMasrafUyarilar.ErpMalzemeKullanimDisi);
                }
                if (malzemeMasrafUyarilar.ErpMalzemeKoduDegisen.Count > 0)
                {
                    UyariEkle(tumUyarilar, "Kullanılan Malzemelerden Kodu Değişenler Bulunmaktadır.", malzemeMasrafUyarilar.ErpMalzemeKoduDegisen);
                }
                if (malzemeMasrafUyarilar.ErpMalzemeBirimSetiDegisen.Count > 0)
                {
                    UyariEkle(tumUyarilar, "Kullanılan Malzemelerden Birim Seti Değişenler Bulunmaktadır.", malzemeMasrafUyarilar.ErpMalzemeBirimSetiDegisen);
                }
                if (malzemeMasrafUyarilar.ErpMalzemeIzlemeYontemiDegisen.Count > 0)
                {
                    UyariEkle(tumUyarilar, "Kullanılan Malzemelerden İzleme Yöntemi Değişenler Bulunmaktadır.", malzemeMasrafUyarilar.ErpMalzemeIzlemeYontemiDegisen);
                }
                if (malzemeMasrafUyarilar.ErpMalzemeVaryantKoduGirilmeyen.Count > 0)
                {
                    UyariEkle(tumUyarilar, "Kullanılan Varyantlı Malzemelerden Varyant Kodu Seçilmeyenler Bulunmaktadır.",
                        malzemeMasrafUyarilar.ErpMalzemeVaryantKoduGirilmeyen);
                }
                if (malzemeMasrafUyarilar.MasrafSilinen.Count > 0)
                {
                    UyariEkle(tumUyarilar, "Kullanılan Masraflardan Silinenler Bulunmaktadır.", malzemeMasrafUyarilar.MasrafSilinen);
                }
                if (malzemeMasrafUyarilar.MasrafKullanimDisi.Count > 0)
                {
                    UyariEkle(tumUyarilar, "Kullanılan Masraflardan Kullanım Dışında Olanlar Bulunmaktadır.", malzemeMasrafUyarilar.MasrafKullanimDisi);
                }
                if (malzemeMasrafUyarilar.MasrafKoduDegisen.Count > 0)
                {
                    UyariEkle(tumUyarilar, "Kullanılan Masraflardan Kodu Değişenler Bulunmaktadır.", malzemeMasrafUyarilar.MasrafKoduDegisen);
                }
                if (malzemeMasrafUyarilar.MasrafBirimDegisen.Count > 0)
                {
                    UyariEkle(tumUyarilar, "Kullanılan Masraflardan Birim Kodu Değişenler Bulunmaktadır.", malzemeMasrafUyarilar.MasrafBirimDegisen);
                }

                uyariMesaj = string.Join(Environment.NewLine, tumUyarilar);
            }

            return uyariMesaj;
        }

        /// <summary>
        /// Appends a header line, the affected codes, and an empty line. After the final Join, the
        /// empty line shows up as a blank line between groups, and the message ends with a trailing
        /// newline.
        /// </summary>
        private void UyariEkle(List<string> tumUyarilar, string uyariBaslik, List<string> uyarilar)
        {
            tumUyarilar.Add(uyariBaslik);
            tumUyarilar.AddRange(uyarilar);
            tumUyarilar.Add("");
        }

        /// <summary>
        /// Records a material's code in at most one of the deleted or inactive lists, and in that
        /// case returns at once. Otherwise the code may go into several of the change lists, one
        /// for each difference.
        /// </summary>
        private void MalzemeKontrol(short firmaNo, int erpId, string kod, int birimSetiId, MalzemeIzlemeTuru izlemeTuru, 
            string varyantKodu, Dictionary<int, LG_FFF_ITEMS> malzemeDict, MalzemeMasrafUyari uyarilar)
        {
            // Lines with a blank code are skipped without any warning.
            if (string.IsNullOrWhiteSpace(kod))
            {
                return;
            }

            // When the stored ERP id is not among the bulk-loaded items, a lookup by code is
            // tried. A renamed or re-created item can therefore still be found, and its
            // differences reported.
            if (!malzemeDict.TryGetValue(erpId, out LG_FFF_ITEMS malzeme))
            {
                malzeme = _velnonix.ErpContext.GetFirmContext(firmaNo).ITEMS.KodIleBul(kod);
            }

            if (malzeme == null)
            {
                uyarilar.ErpMalzemeSilinen.Add(kod);
                return;
            }
            else if (malzeme.ACTIVE == ACTIVE.Pasif)
            {
                uyarilar.ErpMalzemeKullanimDisi.Add(kod);
                return;
            }

            // Reached only for a found, non-Pasif item. A difference here can happen when the item
            // was found by id but its ERP code was later changed.
            if (malzeme.CODE != kod)
            {
                uyarilar.ErpMalzemeKoduDegisen.Add(kod);
            }

            if (malzeme.UNITSETREF != birimSetiId)
            {
                uyarilar.ErpMalzemeBirimSetiDegisen.Add(kod);
            }

            // Both enums are compared by their numeric values, so their members must stay aligned
            // value for value.
            if ((int)malzeme.TRACKTYPE != (int)izlemeTuru)
            {
                uyarilar.ErpMalzemeIzlemeYontemiDegisen.Add(kod);
            }

            // CANCONFIGURE 1 marks a variant-capable item. Such items need a variant code on the
            // line.
            if (malzeme.CANCONFIGURE == 1 && string.IsNullOrWhiteSpace(varyantKodu))
            {
                uyarilar.ErpMalzemeVaryantKoduGirilmeyen.Add(kod);
            }
        }

        /// <summary>
        /// Unlike the material check, this has no fallback lookup by code and no blank-code skip.
        /// An id not in masrafDict is always reported as deleted.
        /// </summary>
        private void MasrafKontrol(int erpId, string kod, string birim, Dictionary<int, Masraf> masrafDict, Dictionary<int, List<string>> masrafBirimleri,
            MalzemeMasrafUyari uyarilar)
        {
            if (masrafDict.TryGetValue(erpId, out Masraf masraf))
            {
                // Aktif 1 puts the code in the out-of-use list and stops, so code and unit are not
                // compared.
                if (masraf.Aktif == 1)
                {
                    uyarilar.MasrafKullanimDisi.Add(kod);
                    return;
                }

                // A code mismatch also returns early, so the unit check runs only when the code
                // matches.
                if (masraf.Kod != kod)
                {
                    uyarilar.MasrafKoduDegisen.Add(kod);
                    return;
                }

                // A blank unit on the line is not checked. A non-blank unit must be one of the
                // expense's stored units.
                if (!string.IsNullOrWhiteSpace(birim))
                {
                    if (masrafBirimleri.TryGetValue(masraf.Id, out List<string> birimleri))
                    {
                        if (!birimleri.Contains(birim))
                        {
                            uyarilar.MasrafBirimDegisen.Add(kod);
                        }
                    }
                    else
                    {
                        // An expense with no unit rows at all is reported as having a changed unit
                        // whenever the line names a unit.
                        uyarilar.MasrafBirimDegisen.Add(kod);
                    }
                }
            }
            else
            {
                uyarilar.MasrafSilinen.Add(kod);
            }
        }

        /// <summary>
        /// Static because it only reads the DTO. Consumptions whose Tur is neither Malzeme nor
        /// Masraf add no id here.
        /// </summary>
        private static void ModulMalzemeMasrafIdleriniAl(OzellikModul modul, object modulDTO, out List<int> malzemeErpIdleri, out List<int> masrafIdleri)
        {
            malzemeErpIdleri = new List<int>();
            masrafIdleri = new List<int>();

            switch (modul)
            {
                case OzellikModul.Uretim:
                    var uretim = (UretimDTO)modulDTO;
                    foreach (var mamul in uretim.Mamuller)
                    {
                        malzemeErpIdleri.Add(mamul.MamulERPId);
                    }
                    foreach (var sarf in uretim.Sarflar)
                    {
                        if (sarf.Tur == SarfTuru.Malzeme)
                        {
                            malzemeErpIdleri.Add(sarf.SarfERPId);
                        }
                        else if (sarf.Tur == SarfTuru.Masraf)
                        {
                            masrafIdleri.Add(sarf.SarfERPId);
                        }
                    }
                    break;
                case OzellikModul.Recete:
                    var recete = (ReceteDTO)modulDTO;
                    foreach (var mamul in recete.MamullerDTO)
                    {
                        malzemeErpIdleri.Add(mamul.MamulERPId);
                    }
                    foreach (var sarf in recete.SarflarDTO)
                    {
                        if (sarf.Tur == SarfTuru.Malzeme)
                        {
                            malzemeErpIdleri.Add(sarf.SarfERPId);
                        }
                        else if (sarf.Tur == SarfTuru.Masraf)
                        {
                            masrafIdleri.Add(sarf.SarfERPId);
                        }
                    }
                    break;
            }

            // Removes duplicates, so an item used on several lines is queried only once in the
            // bulk load.
            malzemeErpIdleri = malzemeErpIdleri.Distinct().ToList();
            masrafIdleri = masrafIdleri.Distinct().ToList();
        }

        private void MalzemeMasrafVerileriniYukle(List<int> malzemeErpIdleri, List<int> masrafIdleri, short firmaNo, out Dictionary<int, LG_FFF_ITEMS> malzemeDict,
          out Dictionary<int, Masraf> masrafDict, out Dictionary<int, List<string>> masrafIdBazliBirimlerDict)
        {
            // Empty id lists skip the query and give an empty dictionary. Items are keyed by
            // LOGICALREF, which is the value compared with the DTOs' ERP ids.
            malzemeDict = malzemeErpIdleri.Count <= 0 ? new Dictionary<int, LG_FFF_ITEMS>() : _velnonix.ErpContext.GetFirmContext(firmaNo).ITEMS.Bul(
                new MalzemeFiltre
                {
                    Idler = malzemeErpIdleri
                }).ToDictionary(x => x.LOGICALREF);
            // Expenses are read per firm and keyed by Id. MasrafKontrol looks them up with the
            // consumption's SarfERPId.
            masrafDict = masrafIdleri.Count <= 0 ? new Dictionary<int, Masraf>() : _velnonix.MasrafDb.Bul(firmaNo, new MasrafFiltre
            {
                Idleri = masrafIdleri
            }).ToDictionary(x => x.Id);
            // Groups unit rows by MasrafId into one list of unit names per expense. Expenses
            // without unit rows get no entry, which MasrafKontrol treats as a unit change.
            masrafIdBazliBirimlerDict = masrafIdleri.Count <= 0 ? new Dictionary<int, List<string>>() :
                _velnonix.MasrafBirimDb.MasrafIdlerIleBul(masrafIdleri).GroupBy(x => x.MasrafId).ToDictionary(x => x.Key, x => x.Select(y => y.Birim).ToList());
        }
    }
}
