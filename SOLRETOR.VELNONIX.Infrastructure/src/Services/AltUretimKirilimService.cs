/*
 * Builds the tree of semi-finished products that an opened production order needs produced, checks
 * each one against stock and open reservations, and creates production orders for the rows the
 * user selects. AnaUretimAltUretimKirilimlariniOlustur first reduces the order's consumption lines
 * to merged lines that have a recipe. AltUretimKirilimlariniOlustur then loads the recipe data
 * into instance fields and walks the recipes recursively, adding rows to a shared list with each
 * parent ahead of its children. Rows link to one another through string keys built from level,
 * material and recipe ids, and each child's quantities are scaled from its parent row.
 * MiktarlariAyarla recomputes child quantities after edits, and UretimEmirleriniOlusturAsync turns
 * the selected rows into saved production orders. UretimEmirleriniOlusturAsync reads the recipe
 * output rows stored by AltUretimKirilimlariniOlustur, so that method must run first on the same
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Services;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.Managers;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// Keeps the state of one breakdown build in fields, so one instance handles one build at a
    /// time; each call to AltUretimKirilimlariniOlustur replaces all of that state.
    /// </summary>
    public class AltUretimKirilimService
    {
        /// <summary>
        /// Unit of work that gives access to the databases, the ERP firm contexts, the other
        /// services and the system settings.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<AltUretimKirilimService> _logger;

        /// <summary>
        /// The opened production order; its firm, period, customer and dates are copied into every
        /// row.
        /// </summary>
        private Uretim _acilanUretim;
        /// <summary>
        /// Recipes keyed by Id; a recipe id that is not in this dictionary (including the fallback
        /// 0) stops expansion of that node.
        /// </summary>
        private Dictionary<int, Recete> _receteDict;
        /// <summary>
        /// Raw recipe output rows, passed as-is to MalzemeninRecetesiVarmi and later used to find a
        /// recipe's default output quantity when orders are created.
        /// </summary>
        private List<ReceteMamul> _mamuller;
        /// <summary>
        /// Output rows grouped by recipe id, used to find the row in which a recipe produces a
        /// given material.
        /// </summary>
        private Dictionary<int, List<ReceteMamul>> _receteMamulDict;
        /// <summary>
        /// Consumption lines grouped by recipe id; these are the children of an expanded node.
        /// </summary>
        private Dictionary<int, List<ReceteSarf>> _receteSarfDict;
        /// <summary>
        /// Result rows, kept in depth-first order; rows are removed from it again when
        /// KirilimKontrolEt replaces a sibling.
        /// </summary>
        private List<AltUretimKirilimlariDTO> _kirilimlar;
        /// <summary>
        /// Maps a node key to the recipe id the user chose for that node.
        /// </summary>
        private Dictionary<string, int> _alternatifReceteSecimleri;
        /// <summary>
        /// Open production-order reservations for the firm, loaded once per build and summed per
        /// material code.
        /// </summary>
        private List<URETIMEMRI_REZERV> _uretimEmriRezervListesi;

        public AltUretimKirilimService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<AltUretimKirilimService>();
        }

        public List<AltUretimKirilimlariDTO> AltUretimKirilimlariniOlustur(List<UretimSarf> altUretimKirilimSarflari, List<AltUretimKirilimReceteSecim> alternatifReceteSecimleri, List<Recete> receteler, List<ReceteMamul> mamuller, List<ReceteSarf> sarflar, Uretim acilanUretim)
        {
            _receteDict = receteler.ToDictionary(x => x.Id);
            _mamuller = mamuller;
            _receteMamulDict = mamuller.GroupBy(x => x.ReceteId).ToDictionary(g => g.Key, g => g.ToList());
            _receteSarfDict = sarflar.GroupBy(x => x.ReceteId).ToDictionary(g => g.Key, g => g.ToList());

            _acilanUretim = acilanUretim;
            _alternatifReceteSecimleri = alternatifReceteSecimleri.ToDictionary(x => x.Key, x => x.SecilenReceteId);
            _kirilimlar = new List<AltUretimKirilimlariDTO>();
            // Only reservations with KAPANMADURUM false count, so closed reservations never reduce
            // the need.
            _uretimEmriRezervListesi = _velnonix.UretimEmriRezerveDb.Listele(_acilanUretim.FirmaNoAl()).Where(x => x.KAPANMADURUM == false).ToList();

            // The root key is empty, so top-level node keys start with "-0-" and top-level rows
            // have an empty ParentKey.
            KirilimOlustur(altUretimKirilimSarflari, 0, string.Empty);

            return _kirilimlar;
        }

        /// <summary>
        /// Recursively expands consumption lines into rows. A line is skipped unless its material
        /// has a recipe, that recipe is in the dictionary with UrunAgaciOlustur set, and the recipe
        /// lists the material as a Mamul output. When a row is added, the recipe's own consumption
        /// lines that have recipes are merged and expanded one level deeper under the new key.
        /// </summary>
        private void KirilimOlustur(List<UretimSarf> altUretimKirilimSarflari, int level, string key)
        {
            foreach (UretimSarf sarf in altUretimKirilimSarflari)
            {
                if (_velnonix.ServiceContext.ReceteService.MalzemeninRecetesiVarmi(sarf.SarfERPId, _acilanUretim.FirmaNoAl(), false, _mamuller))
                {
                    bool cokluReceteVarmi = _velnonix.ServiceContext.ReceteService.MalzemeninRecetesiVarmi(sarf.SarfERPId, _acilanUretim.FirmaNoAl(), true, _mamuller);
                    // Each material gets its own node key under its parent's key, so an
                    // alternative recipe selection applies to this material alone.
                    string nodeKey = $"{key}-{level}-{sarf.SarfERPId}";

                    // Defaults to the first recipe that outputs this material; 0 if there is none,
                    // and 0 then fails the dictionary lookup below.
                    int receteId = _mamuller.FirstOrDefault(x => x.MamulERPId == sarf.SarfERPId && x.Tur == MamulTuru.Mamul)?.ReceteId ?? 0;

                    // An alternative choice replaces the default only when the material has more
                    // than one recipe and the user picked one for this exact node key.
                    if (cokluReceteVarmi && _alternatifReceteSecimleri.TryGetValue(nodeKey, out int alternatifSecilenReceteId))
                    {
                        receteId = alternatifSecilenReceteId;
                    }

                    if (_receteDict.TryGetValue(receteId, out Recete recete) && recete.UrunAgaciOlustur)
                    {
                        // Skips the node when the chosen recipe does not list this material as a
                        // Mamul output, for example an alternative recipe that produces other
                        // items.
                        if (!_receteMamulDict.TryGetValue(receteId, out List<ReceteMamul> receteMamuller))
                            continue;

                        ReceteMamul receteMamul = receteMamuller.FirstOrDefault(x => x.MamulERPId == sarf.SarfERPId && x.Tur == MamulTuru.Mamul);
                        if (receteMamul == null)
                            continue;

                        // Example: with an empty root, level 0, material 17 and recipe 5, the key
                        // is "-0-17-17-5"; a child material 42 then gets node key
                        // "-0-17-17-5-1-42".
                        string modifiedKey = $"{nodeKey}-{receteMamul.MamulERPId}-{receteId}";

                        // Children are expanded only when SatirOlustur actually added the row, so
                        // rejected, replaced or hidden rows get no subtree.
                        if (SatirOlustur(sarf, receteMamul, level, modifiedKey, key))
                        {
                            if (!_receteSarfDict.TryGetValue(receteId, out List<ReceteSarf> receteSarflari))
                                continue;

                            List<UretimSarf> receteSarfUretimSarflari = new List<UretimSarf>();
                            Dictionary<int, UretimSarf> receteSarflariDict = new Dictionary<int, UretimSarf>();

                            // Unit service for the firm, used to convert a repeated material into
                            // the unit of its first occurrence when merging.
                            var birimServis = _velnonix.ErpContext.GetFirmContext(_acilanUretim.FirmaNoAl()).Services.Birim;

                            foreach (ReceteSarf receteSarf in receteSarflari)
                            {
                                // Recipe lines whose material has no recipe are not production
                                // candidates and are dropped before merging.
                                if (!_velnonix.ServiceContext.ReceteService.MalzemeninRecetesiVarmi(receteSarf.SarfERPId, Convert.ToInt16(_acilanUretim.FirmaNo), false, _mamuller))
                                    continue;

                                // A material listed twice in the recipe becomes one child, with
                                // the quantities added together. Only SarfERPId, Miktar and
                                // BirimId are copied onto the children.
                                if (receteSarflariDict.TryGetValue(receteSarf.SarfERPId, out UretimSarf sarf1))
                                {
                                    UretimSarf sarf2 = new UretimSarf
                                    {
                                        SarfERPId = receteSarf.SarfERPId,
                                        Miktar = receteSarf.Miktar,
                                        BirimId = receteSarf.BirimId
                                    };

                                    AyniSarfMiktarBirlestir(birimServis, sarf1, sarf2);
                                }
                                else
                                {
                                    receteSarflariDict.Add(receteSarf.SarfERPId, new UretimSarf
                                    {
                                        SarfERPId = receteSarf.SarfERPId,
                                        Miktar = receteSarf.Miktar,
                                        BirimId = receteSarf.BirimId
                                    });
                                }
                            }

                            receteSarfUretimSarflari = receteSarflariDict.Select(x => x.Value).ToList();

                            // No recursion when none of the recipe's lines have a recipe, which
                            // ends that branch.
                            if (receteSarfUretimSarflari.Count > 0)
                            {
                                KirilimOlustur(receteSarfUretimSarflari, level + 1, modifiedKey);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates one row and appends it to the shared list. Returns false when the recipe is
        /// missing, when KirilimKontrolEt rejects the material, or when the row has no need and the
        /// settings hide such rows. The caller uses the result to decide whether to expand the
        /// children.
        /// </summary>
        private bool SatirOlustur(UretimSarf urunAgaciSarf, ReceteMamul mamul, int level, string key, string parentKey)
        {
            if (!_receteDict.TryGetValue(mamul.ReceteId, out Recete recete))
                return false;

            AltUretimKirilimlariDTO row = new AltUretimKirilimlariDTO();

            // Runs before any quantity is set, so a rejected duplicate leaves no trace; an
            // accepted one may already have removed the older sibling's subtree.
            if (!KirilimKontrolEt(urunAgaciSarf, level, parentKey))
            {
                return false;
            }

            // Quantity multiplier from the parent row: its required quantity divided by its
            // recipe's output quantity. It stays 1 at level 0, and also when no row with the
            // parent key exists.
            double ihtiyacCarpan = 1;

            if (level > 0)
            {
                AltUretimKirilimlariDTO parentRow = _kirilimlar.FirstOrDefault(x => x.Key == parentKey);

                if (parentRow != null)
                {
                    // Example: the parent needs 10 and its recipe outputs 2, so the multiplier is
                    // 5; a child line of 3 per recipe becomes 15.
                    ihtiyacCarpan = parentRow.IhtiyacSarfMiktari / parentRow.ReceteMamulMiktari;
                }
            }

            row.Level = level;
            row.ReceteId = recete.Id;
            row.ReceteKodu = recete.ReceteKodu;
            row.ReceteAciklama = recete.ReceteAciklamasi;
            row.ReceteMamulId = mamul.MamulERPId;
            row.ReceteMamulKodu = mamul.MamulKodu;
            row.ReceteMamulAciklama = mamul.MamulAciklamasi;
            row.ReceteMamulBirim = mamul.Birim;
            row.CariKod = _acilanUretim.CariKod;
            row.CariUnvan = _acilanUretim.CariUnvan;
            row.ReceteMamulMiktari = mamul.Miktar;
            // All four quantity fields start from the same scaled value; later code recomputes
            // IhtiyacSarfMiktari and UretilecekMiktar, while ReceteSarfMiktari and OrjinalMiktar
            // stay as the baseline.
            row.ReceteSarfMiktari = urunAgaciSarf.Miktar * ihtiyacCarpan;
            row.IhtiyacSarfMiktari = urunAgaciSarf.Miktar * ihtiyacCarpan;
            row.OrjinalMiktar = urunAgaciSarf.Miktar * ihtiyacCarpan;
            row.UretilecekMiktar = urunAgaciSarf.Miktar * ihtiyacCarpan;
            // Cost scales by the same multiplier as the quantities.
            row.OrjinalMaliyet = recete.MaliyetGenelToplam * ihtiyacCarpan;
            row.Maliyet = recete.MaliyetGenelToplam * ihtiyacCarpan;
            row.FiiliMiktar = 0;
            row.RezerveMiktari = 0;
            row.IhtiyacMiktari = 0;
            row.OlusanUretimId = 0;
            row.AnaUretimId = _acilanUretim.Id;
            row.AnaUretimNo = _acilanUretim.UretimNo;
            row.KayitTarihi = _acilanUretim.KayitTarihi;
            row.BaslangicTarihi = _acilanUretim.BaslangicTarihi;
            row.BitisTarihi = _acilanUretim.BitisTarihi;
            row.TerminTarihi = _acilanUretim.TerminTarihi;
            row.Key = key;
            row.ParentKey = parentKey;
            row.Carpan1 = urunAgaciSarf.Carpan1;
            row.Carpan2 = urunAgaciSarf.Carpan2;

            // Fills stock, reservation, need and planned quantity; the hiding check below depends
            // on IhtiyacMiktari set here.
            AmbarMiktarlariniAl(row);

            if (row.IhtiyacMiktari <= 0 && _velnonix.SistemAyarlari.UretilecekYariMamullerListesindeIhtiyacOlmayanlariGosterme)
            {
                return false;
            }

            _kirilimlar.Add(row);

            return true;
        }

        /// <summary>
        /// Decides whether a material may become a row among its siblings: the level-0 rows, or the
        /// rows that share the parent key. The first sibling whose recipe outputs the same material
        /// decides. If the new line's raw quantity is at least that recipe's output quantity, the
        /// sibling and its subtree are removed and the new row is allowed; otherwise the new row is
        /// refused. With no such sibling the row is allowed.
        /// </summary>
        private bool KirilimKontrolEt(UretimSarf urunAgaciSarf, int level, string parentKey)
        {
            IEnumerable<AltUretimKirilimlariDTO> rows = level == 0
                ? _kirilimlar.Where(x => x.Level == 0)
                : _kirilimlar.Where(x => x.ParentKey == parentKey);

            foreach (AltUretimKirilimlariDTO kirilimRow in rows)
            {
                if (_receteMamulDict.TryGetValue(kirilimRow.ReceteId, out List<ReceteMamul> receteMamuller))
                {
                    ReceteMamul urunAgaciMamul = receteMamuller.FirstOrDefault(x => x.MamulERPId == urunAgaciSarf.SarfERPId && x.Tur == MamulTuru.Mamul);

                    if (urunAgaciMamul != null)
                    {
                        // Example: the sibling's recipe outputs 5 units. A new line of 8 replaces
                        // the sibling, while a line of 3 is refused. The new line is compared
                        // before the parent multiplier is applied.
                        if (urunAgaciSarf.Miktar >= urunAgaciMamul.Miktar)
                        {
                            AltKirilimlariylaKaldir(kirilimRow);
                            return true;
                        }

                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Removes a row together with all of its descendants from the shared list.
        /// </summary>
        private void AltKirilimlariylaKaldir(AltUretimKirilimlariDTO kirilim)
        {
            List<AltUretimKirilimlariDTO> rows = AltKirilimlariAl(kirilim);
            rows.Add(kirilim);

            foreach (AltUretimKirilimlariDTO row in rows)
            {
                _kirilimlar.Remove(row);
            }
        }

        /// <summary>
        /// Collects every descendant of a row through ParentKey links, depth first. Each level is
        /// copied with ToList, so the list is not enumerated while it is being read.
        /// </summary>
        private List<AltUretimKirilimlariDTO> AltKirilimlariAl(AltUretimKirilimlariDTO kirilim)
        {
            List<AltUretimKirilimlariDTO> rows = new List<AltUretimKirilimlariDTO>();

            foreach (AltUretimKirilimlariDTO row1 in _kirilimlar.Where(x => x.ParentKey == kirilim.Key).ToList())
            {
                rows.Add(row1);
                rows.AddRange(AltKirilimlariAl(row1));
            }

            return rows;
        }

        /// <summary>
        /// Sets on-hand stock, reserved quantity, net need and planned quantity for one row.
        /// </summary>
        private void AmbarMiktarlariniAl(AltUretimKirilimlariDTO kirilim)
        {
            LV_FFF_PP_GNTOTST stok = _velnonix.ErpContext.GetFirmContext(_acilanUretim.FirmaNoAl())
                                .GetPeriodContext(_acilanUretim.DonemNo)
                                .GNTOTST.MalzemeIdVeAmbarNoIleBul(kirilim.ReceteMamulId, -1);

            // Reservations match by material code, not by id; null quantities count as 0.
            double rezerveMiktari = _uretimEmriRezervListesi.Where(x => x.MALZEMEKOD == kirilim.ReceteMamulKodu).Sum(x => x.MIKTAR.GetValueOrDefault());

            // A material with no stock record counts as 0 on hand.
            kirilim.FiiliMiktar = stok == null ? 0 : stok.ONHAND;
            kirilim.RezerveMiktari = rezerveMiktari;
            // Example: original 10, on hand 4 and reserved 3 give a need of 3; on hand 12 gives 0,
            // never a negative value.
            kirilim.IhtiyacMiktari = Math.Max(0, kirilim.OrjinalMiktar - (kirilim.FiiliMiktar + kirilim.RezerveMiktari));

            // The setting decides whether the full consumption quantity or only the net need is
            // produced. Any other value leaves UretilecekMiktar at the scaled quantity set in
            // SatirOlustur.
            switch (_velnonix.SistemAyarlari.UretilecekYariMamullerListesiUretimMiktari)
            {
                case UretilecekYariMamullerListesiUretimMiktari.SarfMiktari:
                    kirilim.UretilecekMiktar = kirilim.IhtiyacSarfMiktari;
                    break;
                    
                case UretilecekYariMamullerListesiUretimMiktari.IhtiyacMiktari:
                    kirilim.UretilecekMiktar = kirilim.IhtiyacMiktari;
                    break;
            }
        }

        /// <summary>
        /// Recomputes child quantities from their parents after the planned quantities were edited,
        /// in a single pass over the given sequence. A child reads its parent's current
        /// UretilecekMiktar, so a change reaches the whole subtree only when parents come before
        /// children, as in the order built by SatirOlustur. Level-0 rows are left unchanged.
        /// </summary>
        public void MiktarlariAyarla(IEnumerable<AltUretimKirilimlariDTO> kirilimlar)
        {
            // These two values carry over between iterations, so a row whose parent key matches
            // nothing reuses the values of the last parent found.
            double parentUretilecekMiktar = 0;
            double parentReceteSarfMiktari = 0;

            foreach (AltUretimKirilimlariDTO kirilim in kirilimlar)
            {
                foreach (AltUretimKirilimlariDTO parent in kirilimlar)
                {
                    if (kirilim.ParentKey == parent.Key)
                    {
                        parentUretilecekMiktar = parent.UretilecekMiktar;
                        parentReceteSarfMiktari = parent.ReceteSarfMiktari;

                        break;
                    }
                }

                if (kirilim.Level == 0)
                    continue;

                // Example: the parent plans 20 against a baseline of 10, giving 2, so a child
                // baseline of 15 becomes a need of 30.
                double carpan = parentUretilecekMiktar / parentReceteSarfMiktari;

                // A zero or missing parent baseline yields NaN or infinity, and the child then
                // keeps its baseline quantity.
                if (double.IsNaN(carpan) || double.IsInfinity(carpan))
                    carpan = 1;

                kirilim.IhtiyacSarfMiktari = carpan * kirilim.ReceteSarfMiktari;
                // Unlike AmbarMiktarlariniAl, the need here subtracts stock from the rescaled
                // consumption quantity rather than from OrjinalMiktar.
                kirilim.IhtiyacMiktari = Math.Max(0, kirilim.IhtiyacSarfMiktari - (kirilim.FiiliMiktar + kirilim.RezerveMiktari));

                switch (_velnonix.SistemAyarlari.UretilecekYariMamullerListesiUretimMiktari)
                {
                    case UretilecekYariMamullerListesiUretimMiktari.SarfMiktari:
                        kirilim.UretilecekMiktar = kirilim.IhtiyacSarfMiktari;
                        break;

                    case UretilecekYariMamullerListesiUretimMiktari.IhtiyacMiktari:
                        kirilim.UretilecekMiktar = kirilim.IhtiyacMiktari;
                        break;
                }
            }
        }

        /// <summary>
        /// Creates and saves one production order per selected row with a positive planned
        /// quantity, on a thread-pool thread. Each new order is linked to the order created for its
        /// parent row. Progress is reported per row, and all changes are saved once at the end.
        /// </summary>
        public async Task<List<int>> UretimEmirleriniOlusturAsync(List<AltUretimKirilimlariDTO> kirilimlar, int kullaniciId, short firmaNo, short donemNo, IProgress<IlerlemeBilgisi> ilerleme)
        {
            return await Task.Run(() =>
            {
                List<int> olusanUretimIdleri = new List<int>();
                // A lazy query: it is evaluated again by Count() and by the loop, so the rows must
                // not change in the meantime.
                IEnumerable<AltUretimKirilimlariDTO> sonrasindakiKirilimlar = kirilimlar.Where(x => x.Sec && x.UretilecekMiktar > 0);
                int bilgi = 0;
                // Integer step per row. Example: 3 rows give 33 each, so progress ends at 99; with
                // no rows the divisor is forced to 1.
                int ustSurec = 100 / (sonrasindakiKirilimlar.Count() == 0 ? 1 : sonrasindakiKirilimlar.Count());
                ReceteUretimService receteUretimServis = _velnonix.ServiceContext.ReceteUretimService;

                foreach (AltUretimKirilimlariDTO kirilim in sonrasindakiKirilimlar)
                {
                    // Yeni ureteme emri modeli olusturulur
                    Uretim olusanUretim = receteUretimServis.RecetedenUretimOlustur(kirilim.ReceteId, kullaniciId, firmaNo, donemNo);

                    // Modeldeki planlanan uretim miktari receteten gelen default degeriyle karsilastirilir, degeri degistiyse orantili sekilde receteden gelen miktarlari guncellenir
                    double uretimMiktari = _mamuller.FirstOrDefault(x => x.ReceteId == kirilim.ReceteId && x.MamulERPId == kirilim.ReceteMamulId && x.Tur == MamulTuru.Mamul)?.Miktar ?? 0;
                    // Uses 0 as the default output when the recipe has no matching output row in
                    // _mamuller. That field is filled only by AltUretimKirilimlariniOlustur.
                    receteUretimServis.RecetedenUretimMiktarlariAyarla(uretimMiktari, kirilim.UretilecekMiktar, olusanUretim);

                    // Uretim emirlerinin sureleri malzeme miktari olarak ayarlaniyor.
                    receteUretimServis.RecetedenUretimIsEmriSureleriAyarla(olusanUretim, kirilim.UretilecekMiktar / kirilim.ReceteMamulMiktari);

                    // Modelden Dto olusturulur
                    UretimDTO uretimDto = _velnonix.ServiceContext.UretimKayitService.UretimModelDtoModeleCevir(olusanUretim);

                    // Recalculates the costs on the DTO before the quick save writes it.
                    var uretimKayitManager = new UretimKayitManager(_velnonix, uretimDto, kullaniciId, firmaNo, donemNo);
                    uretimKayitManager.MaliyetleriGuncelle();

                    // Hizli olarak model kaydedilir
                    _velnonix.ServiceContext.UretimKayitService.DegistirKaydetHizli(ref olusanUretim, uretimDto);

                    // Ureteme emri idleri gerekli parent producte set edilmek icin
                    olusanUretimIdleri.Add(olusanUretim.Id);
                    // Stored on the row so that child rows processed later in the loop can link to
                    // this order.
                    kirilim.OlusanUretimId = olusanUretim.Id;

                    // Ana uretim bilgileri olusturlmus uretim emirleri ile ayni olmasi icin set edilir
                    olusanUretim.AnaUretimNo = kirilim.AnaUretimNo;
                    // The navigation property and the id are both cleared here, so only the value
                    // set below decides the parent link.
                    olusanUretim.UstUretim = null;
                    olusanUretim.UstUretimId = null;

                    // Ust urun bilgisi en ust emrin baska bir parametre degil, kendi idsini almasi icin ayarlanir
                    if (kirilim.Level == 0)
                    {
                        // Top-level orders hang directly under the opened main order.
                        olusanUretim.UstUretimId = kirilim.AnaUretimId;
                    }
                    else
                    {
                        AltUretimKirilimlariDTO kirilimDto = kirilimlar.FirstOrDefault(x => x.Key == kirilim.ParentKey);
                        // Uses the parent row's new order when that order was already created in
                        // this loop. Otherwise, when the parent was not selected or comes later,
                        // the order points to itself.
                        olusanUretim.UstUretimId = (kirilimDto != null && kirilimDto.OlusanUretimId != 0) ? kirilimDto.OlusanUretimId : olusanUretim.Id;
                    }

                    // Writes the parent link onto the saved order; the actual commit happens in
                    // SaveChanges after the loop.
                    _velnonix.UretimDb.Guncelle(olusanUretim);

                    bilgi += ustSurec;
                    IlerlemeBilgisi ilerlemeInfo = new IlerlemeBilgisi
                    {
                        SurecBilgisi = "Üretimler Oluşturuluyor...",
                        Yuzde = bilgi
                    };

                    // Reporting is optional; a null progress handler is allowed.
                    ilerleme?.Report(ilerlemeInfo);
                }

                // Bütün uretim emirleri sisteme kaydedilir
                _velnonix.SaveChanges();

                return olusanUretimIdleri;
            });
        }

        /// <summary>
        /// Verilmis bir ureteme emrinin sarflarindan recetesi bulunanlari, ayni malzemeleri birlestirerek dondurur
        /// </summary>
        /// <param name="uretim">Kaydedilmis ureteme emri</param>
        public List<UretimSarf> AnaUretimAltUretimKirilimlariniOlustur(Uretim uretim)
        {
            // Uses only active recipes and their Mamul outputs to decide which consumption lines
            // have a recipe.
            List<Recete> receteler = _velnonix.ReceteDb.Bul(uretim.FirmaNoAl(), new ReceteFiltre { Aktif = true });
            List<int> receteIdleri = receteler.Select(x => x.Id).ToList();
            List<ReceteMamul> mamuller = _velnonix.ReceteMamulDb.Bul(uretim.FirmaNoAl(), new ReceteMamulFiltre { ReceteIdleri = receteIdleri, Tur = MamulTuru.Mamul });
            Dictionary<int, UretimSarf> yeniSarfSozlugu = new Dictionary<int, UretimSarf>();

            var birimServis = _velnonix.ErpContext.GetFirmContext(uretim.FirmaNoAl()).Services.Birim;

            // Example: two lines of material 17 with 4 and 6 in the same unit become one line of
            // 10.
            foreach (UretimSarf sarf in uretim.Sarflar)
            {
                if (_velnonix.ServiceContext.ReceteService.MalzemeninRecetesiVarmi(sarf.SarfERPId, uretim.FirmaNoAl(), false, mamuller))
                {
                    if (yeniSarfSozlugu.TryGetValue(sarf.SarfERPId, out UretimSarf ekliSarf))
                    {
                        // The merge changes the stored entry in place. That entry is a copy, so
                        // the order's own consumption lines keep their quantities.
                        AyniSarfMiktarBirlestir(birimServis, ekliSarf, sarf);
                    }
                    else
                    {
                        // Carpan1 and Carpan2 come from the first occurrence; merged lines add
                        // only quantity.
                        yeniSarfSozlugu.Add(sarf.SarfERPId, new UretimSarf
                        {
                            SarfERPId = sarf.SarfERPId,
                            Miktar = sarf.Miktar,
                            BirimId = sarf.BirimId,
                            Carpan1 = sarf.Carpan1,
                            Carpan2 = sarf.Carpan2
                        });
                    }
                }
            }

            // Returns an empty list when no consumption line has an active recipe.
            return yeniSarfSozlugu.Select(x => x.Value).ToList();
        }

        /// <summary>
        /// Adds the second line's quantity into the first, modifying the first in place. If the
        /// units differ, the quantity is converted into the first line's unit first, so the merged
        /// line keeps that unit.
        /// </summary>
        private void AyniSarfMiktarBirlestir(SOLRETOR.Logo.Services.BirimService birimServis, UretimSarf ekliSarf, UretimSarf birlestirilecekSarf)
        {
            // Equal unit ids add directly, for example 10 plus 5 gives 15; otherwise the unit
            // service converts the amount for the material.
            double yeniSarfMiktari = birlestirilecekSarf.BirimId == ekliSarf.BirimId ? birlestirilecekSarf.Miktar : birimServis.BirimMiktariHesapla(birlestirilecekSarf.SarfERPId, birlestirilecekSarf.Miktar, birlestirilecekSarf.BirimId, ekliSarf.BirimId);
            ekliSarf.Miktar += yeniSarfMiktari;
        }
    }
}
