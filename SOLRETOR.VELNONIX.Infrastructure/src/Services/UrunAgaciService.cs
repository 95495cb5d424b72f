/*
 * Builds a product tree as a flat list of UrunAgaciDTO rows linked by Id and ParentId, and rolls
 * unit costs up that list from the deepest Level to Level 1. AltReceteleriYukle must run first: it
 * fills _altReceteler with the rows of one root recipe and _mamulTipiReceteMamulleri with
 * Mamul-type (ReceteId, MamulERPId) pairs, and every builder and lookup reads these shared fields.
 * UrunAgaciOlustur expands only the first recipe found for each product,
 * AlternatifliUrunAgaciOlustur builds the branch under one existing row, and AltDallariSil removes
 * every row below a given row. AltRecetelerDonguKontrol reuses the loaded rows to list products
 * whose consumed items are also products of other flagged rows.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class UrunAgaciService
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<UrunAgaciService> _logger;
        /// <summary>
        /// Next Id handed out by ReceteKademesiOlustur; it starts at 1, is shared across recursive
        /// UrunAgaciOlustur calls and is overwritten whenever a non-zero yeniId is passed.
        /// </summary>
        private int _id = 1;
        /// <summary>
        /// Every row loaded for the current root recipe, reloaded by each public method that calls
        /// AltReceteleriYukle.
        /// </summary>
        private List<UrunAgaciDTO> _altReceteler = new List<UrunAgaciDTO>();
        private List<UrunAgaciDTO> _agacListesi = new List<UrunAgaciDTO>();

        /// <summary>
        /// Lets MamulTipiAltReceteMi test a (ReceteId, MamulId) pair in constant time instead of
        /// querying ReceteMamulDb per row.
        /// </summary>
        private HashSet<(int receteId, int mamulErpId)> _mamulTipiReceteMamulleri = new HashSet<(int receteId, int mamulErpId)>();

        public UrunAgaciService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<UrunAgaciService>();
        }

        /// <summary>
        /// Root rows are those with UstReceteId 0, so the first UrunAgaciOlustur call starts from
        /// them with no parent.
        /// </summary>
        public List<UrunAgaciDTO> ReceteninVarsayilanAgacListesiniAl(short firmaNo, int receteId)
        {
            AltReceteleriYukle(firmaNo, receteId);
            _agacListesi = new List<UrunAgaciDTO>();
            UrunAgaciOlustur(_agacListesi, 0, 0, 0);
            BirimMaliyetVeSeciliReceteHesapla(_agacListesi);
            return _agacListesi;
        }

        /// <summary>
        /// Appends rows to agacListesi depth-first, so each parent precedes its children. A
        /// non-zero sarfId keeps only rows producing that item, and a non-zero yeniId restarts the
        /// shared _id counter at that value.
        /// </summary>
        private void UrunAgaciOlustur(List<UrunAgaciDTO> agacListesi, int ustReceteId, int parentId = 0, int yeniId = 0, int sarfId = 0)
        {
            var altReceteler = _altReceteler.Where(x => x.UstReceteId == ustReceteId).ToList();

            if (sarfId != 0)
            {
                altReceteler = altReceteler.Where(x => x.MamulId == sarfId).ToList();
            }

            if (yeniId != 0)
            {
                _id = yeniId;
            }

            foreach (var recete in altReceteler)
            {
                // Below the top, a row is skipped when the list already holds the same product at
                // the same Level from a different recipe, so only one recipe per product is
                // expanded.
                if (parentId == 0 || !agacListesi.Any(x => x.Level == recete.Level && x.MamulId == recete.MamulId && x.ReceteId != recete.ReceteId))
                {
                    var anaRecete = ReceteKademesiOlustur(recete, parentId, ref _id);
                    agacListesi.Add(anaRecete);

                    // Children are Mamul-type rows one Level deeper whose parent recipe is this
                    // row's recipe and whose product is this row's consumed item.
                    var mamulTipiKademesindeki = MamulTipiAltReceteleriAl(anaRecete.Level + 1, anaRecete.ReceteId, anaRecete.SarfId);

                    if (mamulTipiKademesindeki.Count > 0)
                    {
                        // Only rows sharing the ReceteId of the first match are added; e.g.
                        // matches from recipes 7, 7, 9 add the two rows of recipe 7.
                        foreach (var altrecete in mamulTipiKademesindeki.Where(x => x.ReceteId == mamulTipiKademesindeki.First().ReceteId).ToList())
                        {
                            var agacSatiri = ReceteKademesiOlustur(altrecete, anaRecete.Id, ref _id);

                            agacListesi.Add(agacSatiri);

                            if (agacSatiri.RecetesiVar)
                            {
                                // Recursion passes the child's SarfId so the next level keeps only
                                // rows that produce what this child consumes.
                                UrunAgaciOlustur(agacListesi, agacSatiri.ReceteId, agacSatiri.Id, 0, agacSatiri.SarfId);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds, under agacSatiri, the rows of every recipe whose parent is agacSatiri.ReceteId
        /// and whose product is agacSatiri.SarfId, numbering new rows from yeniId.
        /// </summary>
        public List<UrunAgaciDTO> AlternatifliUrunAgaciOlustur(short firmaNo, UrunAgaciDTO agacSatiri, int yeniId)
        {
            AltReceteleriYukle(firmaNo, agacSatiri.AnaReceteId);

            var receteAgaci = new List<UrunAgaciDTO>();

            var altReceteler = _altReceteler.Where(x => x.UstReceteId == agacSatiri.ReceteId && x.MamulId == agacSatiri.SarfId).ToList();

            foreach (var recete in altReceteler)
            {
                var anaRecete = ReceteKademesiOlustur(recete, agacSatiri.Id, ref yeniId);
                receteAgaci.Add(anaRecete);

                var mamulTipiKademesindeki = MamulTipiAltReceteleriAl(anaRecete.Level + 1, anaRecete.ReceteId, anaRecete.SarfId);

                if (mamulTipiKademesindeki.Count > 0)
                {
                    foreach (var altrecete in mamulTipiKademesindeki.Where(x => x.ReceteId == mamulTipiKademesindeki.First().ReceteId).ToList())
                    {
                        var altRecetKademesi = ReceteKademesiOlustur(altrecete, anaRecete.Id, ref yeniId);

                        receteAgaci.Add(altRecetKademesi);

                        if (altRecetKademesi.RecetesiVar)
                        {
                            // The recursive call numbers its rows through _id after resetting it
                            // to yeniId, leaving the local yeniId behind.
                            UrunAgaciOlustur(receteAgaci, altRecetKademesi.ReceteId, altRecetKademesi.Id, yeniId, altRecetKademesi.SarfId);

                            // Resyncs the local counter past the highest Id used so far; e.g. if
                            // the recursion used Ids up to 42, the next row gets 43.
                            yeniId = receteAgaci.Max(x => x.Id) + 1;
                        }
                    }
                }
            }

            return receteAgaci;
        }

        private void AltReceteleriYukle(short firmaNo, int anaReceteId)
        {
            _altReceteler = _velnonix.UrunAgaciDTODb.UrunAgaciListesiAl(firmaNo, anaReceteId);

            // Only recipe products with Tur Mamul are kept; MamulTipiAltReceteMi tests membership
            // in this set.
            _mamulTipiReceteMamulleri = new HashSet<(int receteId, int mamulErpId)>(
                from x in _velnonix.ReceteMamulDb.Bul(firmaNo, new ReceteMamulFiltre { Tur = MamulTuru.Mamul })
                select (x.ReceteId, x.MamulERPId)
            );
        }

        private bool MamulTipiAltReceteMi(int receteId, int mamulErpId)
        {
            return _mamulTipiReceteMamulleri.Contains((receteId, mamulErpId));
        }

        /// <summary>
        /// Returns rows at the given Level under ustReceteId that produce mamulErpId and whose
        /// (ReceteId, MamulId) pair is in the Mamul-type set.
        /// </summary>
        private List<UrunAgaciDTO> MamulTipiAltReceteleriAl(int level, int ustReceteId, int mamulErpId)
        {
            return _altReceteler.Where(x => x.Level == level
               && x.UstReceteId == ustReceteId
               && x.MamulId == mamulErpId
               && MamulTipiAltReceteMi(x.ReceteId, x.MamulId)).ToList();
        }

        /// <summary>
        /// Copies altRecete into a new row with the next Id and the given parent; id is
        /// post-incremented, so the row gets the current value and the caller's counter moves on by
        /// one.
        /// </summary>
        private UrunAgaciDTO ReceteKademesiOlustur(UrunAgaciDTO altRecete, int parentId, ref int id)
        {
            // True when the next level offers at least two distinct recipes for this row's
            // consumed item; Take(2) stops counting once two are found.
            var alternatifVar = MamulTipiAltReceteleriAl(altRecete.Level + 1, altRecete.ReceteId, altRecete.SarfId).Select(x => x.ReceteId).Distinct().Take(2).Count() > 1;

            return new UrunAgaciDTO
            {
                Id = id++,
                ParentId = parentId,
                AnaReceteId = altRecete.AnaReceteId,
                UstReceteId = altRecete.UstReceteId,
                ReceteId = altRecete.ReceteId,
                ReceteKodu = altRecete.ReceteKodu,
                MamulId = altRecete.MamulId,
                MamulKodu = altRecete.MamulKodu,
                MamulAciklama = altRecete.MamulAciklama,
                MamulMiktar = altRecete.MamulMiktar,
                MamulBirimMaliyet = altRecete.MamulBirimMaliyet,
                SarfId = altRecete.SarfId,
                SarfKodu = altRecete.SarfKodu,
                SarfAciklama = altRecete.SarfAciklama,
                SarfMiktar = altRecete.SarfMiktar,
                SarfBirimMaliyet = altRecete.SarfBirimMaliyet,
                Level = altRecete.Level,
                AlternatifVar = alternatifVar,
                RecetesiVar = altRecete.RecetesiVar
            };
        }

        /// <summary>
        /// Removes all descendants of parentId depth-first but leaves the row with that Id itself;
        /// the ToList snapshot avoids changing the list while enumerating it.
        /// </summary>
        public void AltDallariSil(List<UrunAgaciDTO> urunAgaci, int parentId)
        {
            foreach (var item in urunAgaci.Where(x => x.ParentId == parentId).ToList())
            {
                AltDallariSil(urunAgaci, item.Id);
                urunAgaci.Remove(item);
            }
        }

        /// <summary>
        /// Walks Levels from deepest to 1 so children are costed before parents; Level 0 rows are
        /// not costed, and an empty list makes Max throw.
        /// </summary>
        public void BirimMaliyetVeSeciliReceteHesapla(List<UrunAgaciDTO> agacListesi)
        {
            var maxLevel = agacListesi.Max(x => x.Level);

            for (int level = maxLevel; level >= 1; level--)
            {
                var kademedekiReceteler = agacListesi.Where(x => x.Level == level).ToList();

                foreach (var node in kademedekiReceteler)
                {
                    // A row with no children takes its own SarfBirimMaliyet as its computed cost.
                    if (!agacListesi.Any(x => x.ParentId == node.Id))
                    {
                        node.HesaplananBirimMaliyet = node.SarfBirimMaliyet;
                        continue;
                    }
                    var childList = agacListesi.Where(x => x.ParentId == node.Id).ToList();

                    double totalMaliyet = childList.Sum(x => x.HesaplananBirimMaliyet * x.SarfMiktar);

                    // Cost per produced unit, divided by the first child's MamulMiktar; e.g.
                    // children 2.5×4 and 1.2×5 sum to 16, over MamulMiktar 8 gives 2. A zero
                    // MamulMiktar gives Infinity or NaN, since this is double division.
                    node.HesaplananBirimMaliyet = Math.Round(totalMaliyet / childList.First().MamulMiktar, _velnonix.SistemAyarlari.KurusHaneSayisi);
                    // The first child's recipe is recorded as the row's selected recipe, matching
                    // the single recipe the builders expand.
                    node.SeciliReceteId = childList.First().ReceteId;
                    node.SeciliReceteKodu = childList.First().ReceteKodu;
                    node.SeciliReceteMamulBirimMaliyeti = childList.First().MamulBirimMaliyet;
                }
            }
        }

        /// <summary>
        /// Unlike BirimMaliyetVeSeciliReceteHesapla, costs are summed over same-level rows of one
        /// recipe and divided by the row's own MamulMiktar.
        /// </summary>
        public void AlternatifReceteBirimMaliyetHesapla(List<UrunAgaciDTO> agacListesi)
        {
            var maxLevel = agacListesi.Max(x => x.Level);

            for (int level = maxLevel; level >= 1; level--)
            {
                var kademedekiReceteler = agacListesi.Where(x => x.Level == level).ToList();

                foreach (var node in kademedekiReceteler)
                {
                    if (!agacListesi.Any(x => x.ParentId == node.Id))
                    {
                        // A childless row gets the per-unit cost of every same-level row of its
                        // recipe and parent recipe that has no recipe of its own.
                        double yaprakMaliyet = kademedekiReceteler.Where(x => x.ReceteId == node.ReceteId && x.UstReceteId == node.UstReceteId && x.RecetesiVar == false).Sum(x => x.SarfMiktar * x.SarfBirimMaliyet);
                        node.HesaplananBirimMaliyet = Math.Round(yaprakMaliyet / node.MamulMiktar, _velnonix.SistemAyarlari.KurusHaneSayisi);
                        continue;
                    }

                    // Rows of the same recipe and parent recipe on this level form the ingredient
                    // list of that recipe.
                    var childList = kademedekiReceteler.Where(x => x.ReceteId == node.ReceteId && x.UstReceteId == node.UstReceteId).ToList();

                    double totalMaliyet = 0, maliyet = 0;

                    foreach (var sarf in childList)
                    {
                        if (sarf.RecetesiVar)
                        {
                            // An ingredient with its own recipe uses its first child's computed
                            // cost, so such a row must have at least one child or First throws.
                            maliyet = agacListesi.Where(x => x.ParentId == sarf.Id).ToList().First().HesaplananBirimMaliyet * sarf.SarfMiktar;
                        }
                        else
                        {
                            maliyet = sarf.SarfBirimMaliyet * sarf.SarfMiktar;
                        }

                        totalMaliyet = totalMaliyet + maliyet;
                    }

                    node.HesaplananBirimMaliyet = Math.Round(totalMaliyet / node.MamulMiktar, _velnonix.SistemAyarlari.KurusHaneSayisi);
                }
            }
        }

        /// <summary>
        /// Returns, without duplicates, the ReceteIds of recipe consumption rows whose MalzemeId is
        /// a product ERP id of receteId.
        /// </summary>
        public List<int> UstReceteIdleriniAl(short firmaNo, int receteId)
        {
            var receteMamulListesi = _velnonix.ReceteMamulDb.ReceteIdIleBul(receteId);

            List<int> receteIdleri = new List<int>();

            foreach (var item in receteMamulListesi)
            {
                var receteSarflari = _velnonix.ReceteSarfDb.Bul(firmaNo, new ReceteSarfFiltre { MalzemeId = item.MamulERPId });

                if (receteSarflari != null)
                {
                    receteIdleri.AddRange((receteSarflari.Select(x => x.ReceteId)).ToList());
                }
            }

            return receteIdleri = receteIdleri.Distinct().ToList();
        }

        /// <summary>
        /// Returns one message per distinct recipe, product and consumed-item code triple found;
        /// the list is empty when no candidate rows exist.
        /// </summary>
        public List<string> AltRecetelerDonguKontrol(short firmaNo, int receteId)
        {
            HashSet<string> mesajlar = new HashSet<string>();

            AltReceteleriYukle(firmaNo, receteId);

            // Candidates are rows with their own recipe whose product is consumed by some row at a
            // deeper Level.
            var dublucedenPotansiyelIhtimaller = _altReceteler.Where(m => _altReceteler.Any(s => s.SarfId == m.MamulId && s.Level > m.Level && m.RecetesiVar)).ToList();

            if (dublucedenPotansiyelIhtimaller.Count > 0)
            {
                List<UrunAgaciDTO> kayitTutucu = new List<UrunAgaciDTO>();

                HashSet<(int mamulId, int sarfId)> _mamulTipiNesnelerinIdleri = new HashSet<(int mamulId, int sarfId)>();

                foreach (var item in dublucedenPotansiyelIhtimaller)
                {
                    // Keeps only the first candidate for each (ReceteId, MamulId) pair.
                    var key = (item.ReceteId, item.MamulId);
                    if(!_mamulTipiNesnelerinIdleri.Contains(key))
                    {
                        kayitTutucu.Add(item);
                        _mamulTipiNesnelerinIdleri.Add(key);
                    }
                }

                var agaclariOlusan = new HashSet<int>(kayitTutucu.Select(x => x.MamulId).Distinct());

                int donguTespitEdildi = 0;

                foreach (var agacBasi in kayitTutucu)
                {
                    // A row is reported when its consumed item is itself the product of a
                    // candidate.
                    if (agaclariOlusan.Contains(agacBasi.SarfId))
                    {
                        mesajlar.Add($"[{agacBasi.ReceteKodu}] -> [{agacBasi.MamulKodu}] - [{agacBasi.SarfKodu}]");

                        // The first reported product is remembered; scanning stops once a later
                        // reported row consumes that product again.
                        if (donguTespitEdildi == 0)
                        {
                            donguTespitEdildi = agacBasi.MamulId;
                        }
                        else if (agacBasi.SarfId == donguTespitEdildi)
                        {
                            break;
                        }
                    }
                }
            }

            return mesajlar.ToList();
        }
    }
}
