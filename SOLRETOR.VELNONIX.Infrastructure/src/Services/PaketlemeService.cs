/*
 * Builds and maintains package definitions for recipe and production records. It turns product and
 * consumable descriptions into package lists, loads the header, package, content and measure graph
 * of a module record, adds headers for materials that have none, issues unused barcodes, copies
 * recipe definitions onto a production order, and saves or deletes that graph. Every read and
 * write goes through the single unit-of-work field, so all methods share its change tracking.
 * Loading queries four lists separately and joins them in memory by Id. Saving first removes
 * stored rows missing from the incoming graph, then inserts rows whose Id is 0, updates the rest
 * and ends with one SaveChanges.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Text;
using SOLRETOR.VELNONIX.Infrastructure.Modules.Paketleme;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// Stateless apart from its injected unit of work, so any number of calls can be made on one
    /// instance in any order; each public method does its own argument checks.
    /// </summary>
    public class PaketlemeService
    {
        /// <summary>
        /// Gives access to every repository used here (packages, recipe and production lines, the
        /// definition tables, system settings and the ERP context) and owns SaveChanges, so pending
        /// deletes and inserts from different methods land in the same save.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<PaketlemeService> _logger;

        public PaketlemeService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<PaketlemeService>();
        }

        /// <summary>
        /// Returns the stored active packages whose description matches one of the products, plus
        /// one new in-memory package for each remaining distinct description. Example: products
        /// described A, A and B with a stored active A give [stored A, new B]. The new packages get
        /// an empty barcode and are not added to any repository here.
        /// </summary>
        public List<Paket> ReceteMamulleriniPaketOlarakAl(List<ReceteMamul> mamuller)
        {
            var aciklamalar = mamuller.Select(x => x.MamulAciklamasi).ToList();

            var mevcutlar = _velnonix.PaketDb.Bul(new PaketFiltre { Aktif = true, MalzemeAciklamalari = aciklamalar });

            // Only products with no matching stored description go on, and grouping by description
            // keeps a single new package when several products share one.
            var yeni = mamuller
                .Where(x => !mevcutlar.Any(y => y.Aciklama == x.MamulAciklamasi)).ToList()
                .GroupBy(x => x.MamulAciklamasi)
                .Select(x => new Paket { Aciklama = x.Key, Barkod = string.Empty, Aktif = true })
                .ToList();

            return mevcutlar.Concat(yeni).ToList();
        }

        /// <summary>
        /// Same merge as for recipe products, but driven by consumable ids: the recipe consumption
        /// rows are loaded first and their descriptions are matched. The package filter here sets
        /// no Aktif value, unlike the product variants.
        /// </summary>
        public List<Paket> ReceteHammaddeleriniPaketOlarakAl(int[] hammaddeReferanslari)
        {
            // An empty id array is passed straight to the repository; only the production variant
            // below returns early for it.
            var liste = _velnonix.ReceteSarfDb.IdlerIleBul(hammaddeReferanslari);

            var aciklamalar = liste.Select(x => x.SarfAciklamasi).ToList();

            var mevcutlar = _velnonix.PaketDb.Bul(new PaketFiltre { MalzemeAciklamalari = aciklamalar });

            var yeni = liste
                .Where(x => !mevcutlar.Any(y => y.Aciklama == x.SarfAciklamasi)).ToList()
                .GroupBy(x => x.SarfAciklamasi)
                .Select(x => new Paket { Aciklama = x.Key, Barkod = string.Empty, Aktif = true })
                .ToList();

            return mevcutlar.Concat(yeni).ToList();
        }

        /// <summary>
        /// Same merge as ReceteMamulleriniPaketOlarakAl, applied to production products and again
        /// limited to active stored packages.
        /// </summary>
        public List<Paket> UretimMamulleriniPaketOlarakAl(List<UretimMamul> mamuller)
        {
            var aciklamalar = mamuller.Select(x => x.MamulAciklamasi).ToList();

            var mevcutlar = _velnonix.PaketDb.Bul(new PaketFiltre { Aktif = true, MalzemeAciklamalari = aciklamalar });

            var yeni = mamuller
                .Where(x => !mevcutlar.Any(y => y.Aciklama == x.MamulAciklamasi)).ToList()
                .GroupBy(x => x.MamulAciklamasi)
                .Select(x => new Paket { Aciklama = x.Key, Barkod = string.Empty, Aktif = true })
                .ToList();

            return mevcutlar.Concat(yeni).ToList();
        }

        /// <summary>
        /// Production counterpart of ReceteHammaddeleriniPaketOlarakAl. The consumption rows are
        /// looked up within the given company and, as with the recipe variant, stored packages are
        /// matched without an Aktif filter.
        /// </summary>
        public List<Paket> UretimHammaddeleriniPaketOlarakAl(short firmaNo, int[] hammaddeReferanslari)
        {
            // With no ids there is nothing to look up, so an empty list comes back without
            // touching the consumption or package tables.
            if (hammaddeReferanslari.Length == 0)
            {
                return new List<Paket>();
            }

            var liste = _velnonix.UretimSarfDb.Bul(firmaNo, new UretimSarfFiltre { Idler = hammaddeReferanslari.ToList() });

            var aciklamalar = liste.Select(x => x.SarfAciklamasi).ToList();

            var mevcutlar = _velnonix.PaketDb.Bul(new PaketFiltre { MalzemeAciklamalari = aciklamalar });

            var yeni = liste
                .Where(x => !mevcutlar.Any(y => y.Aciklama == x.SarfAciklamasi)).ToList()
                .GroupBy(x => x.SarfAciklamasi)
                .Select(x => new Paket { Aciklama = x.Key, Barkod = string.Empty, Aktif = true })
                .ToList();

            return mevcutlar.Concat(yeni).ToList();
        }

        /// <summary>
        /// Loads the full definition graph of one module record for one reference type and returns
        /// its headers with their packages, and each package's contents and measures, attached.
        /// Headers for materials of that type that have no definition yet are then appended as
        /// unsaved objects.
        /// </summary>
        public List<TanimliPaketV2Baslik> TanimliPaketBasliklariAl(TanimliPaketModul modul, int anaRef, TanimliPaketV2ReferansTuru tur, short firmaNo)
        {
            if (anaRef <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(anaRef));
            }

            // All four queries use the same module, record and type, so the in-memory joins below
            // only ever link rows from one record.
            var basliklar = _velnonix.TanimliPaketV2BaslikDb.Bul(modul, anaRef, tur);
            var paketler = _velnonix.TanimliPaketV2Db.Bul(modul, anaRef, tur);
            var icerikler = _velnonix.TanimliPaketV2IcerikDb.Bul(modul, anaRef, tur);
            var olculer = _velnonix.TanimliPaketV2OlcuDb.Bul(modul, anaRef, tur);

            foreach (var baslik in basliklar)
            {
                // Joins on TanimliPaketBaslikId; a header with no stored packages gets an empty
                // list, not null.
                baslik.TanimliPaketler = paketler.Where(x => x.TanimliPaketBaslikId == baslik.Id).ToList();

                foreach (var tp in baslik.TanimliPaketler)
                {
                    tp.Icerikler = icerikler.Where(x => x.TanimliPaketId == tp.Id).ToList();
                    tp.Olculer = olculer.Where(x => x.TanimliPaketId == tp.Id).ToList();
                }
            }

            // Must run after the joins: appended headers are new objects whose TanimliPaketler is
            // not set here, and callers such as RecetedenUretimeAktar skip headers whose package
            // list is null or empty.
            EksikBasliklariEkle(modul, anaRef, tur, basliklar, firmaNo);

            return basliklar;
        }

        /// <summary>
        /// Answers whether any header of the record uses part-based packaging. The header query
        /// carries no reference type, so headers of every type count. A non-positive reference
        /// returns false instead of throwing.
        /// </summary>
        public bool MamulBilesenPaketTanimiVarMi(TanimliPaketModul modul, int anaRef)
        {
            if (anaRef <= 0)
            {
                return false;
            }

            var basliklar = _velnonix.TanimliPaketV2BaslikDb.Bul(modul, anaRef);
            return basliklar.Any(x => x.PaketlemeTuru == TanimliPaketV2PaketlemeTuru.ParcaBazliPaketle);
        }

        /// <summary>
        /// Adds a header to the list for each material of the record that no header covers yet. The
        /// factory picks the material source for the module, and MalzemeleriAl(tur) lists that
        /// source's materials of the requested type.
        /// </summary>
        private void EksikBasliklariEkle(TanimliPaketModul modul, int anaRef, TanimliPaketV2ReferansTuru tur, List<TanimliPaketV2Baslik> basliklar, short firmaNo)
        {
            if (anaRef <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(anaRef));
            }
            if (basliklar == null)
            {
                throw new ArgumentNullException(nameof(basliklar));
            }

            var malzemeFabrika = new PaketlemeIslemleriFactory();
            var malzemeler = malzemeFabrika.Create(modul, anaRef, _velnonix, firmaNo).MalzemeleriAl(tur);
            // A header covers a material when its ModulKayitId equals the material's Ref and it
            // either has the requested type or uses part-based packaging. Part-based headers
            // therefore block new headers under any type.
            var mevcutRefler = new HashSet<int>(
                basliklar
                    .Where(y => y.Tur == tur || y.PaketlemeTuru == TanimliPaketV2PaketlemeTuru.ParcaBazliPaketle)
                    .Select(y => y.ModulKayitId));

            // The filtered sequence is copied with ToList before the loop because the loop adds to
            // basliklar, which the HashSet was built from.
            foreach (var malzeme in malzemeler.Where(x => !mevcutRefler.Contains(x.Ref)).ToList())
            {
                // A system setting of -1 means the material's own quantity is used; any other
                // value is used as is.
                var planlananMiktar = _velnonix.SistemAyarlari.PaketlemeDuzenlenecekPaketMiktari == -1 ? malzeme.Miktar : _velnonix.SistemAyarlari.PaketlemeDuzenlenecekPaketMiktari;
                // DuzenlenecekPaketMiktari takes the material's package quantity when it is above
                // 0 and falls back to the planned amount otherwise. Example: PaketMiktari null,
                // setting -1, Miktar 12.5 gives 12, because the int cast drops the fraction.
                basliklar.Add(new TanimliPaketV2Baslik
                {
                    Modul = modul,
                    ModulId = anaRef,
                    Tur = tur,
                    ModulKayitId = malzeme.Ref,
                    MalzemeId = malzeme.Id,
                    MalzemeKodu = malzeme.Kod,
                    MalzemeAciklama = malzeme.Aciklama,
                    Miktar = malzeme.Miktar,
                    BirimId = malzeme.BirimId,
                    Birim = malzeme.Birim,
                    DuzenlenecekPaketMiktari = malzeme.PaketMiktari > 0 ? malzeme.PaketMiktari.GetValueOrDefault() : (int)planlananMiktar,
                    VarsayilanIcerikTuru = _velnonix.SistemAyarlari.PaketlemeIcerikTur
                });
            }
        }

        /// <summary>
        /// Returns the first package the filter gives for the description "Standart Paket", or null
        /// when there is none.
        /// </summary>
        public Paket StandartPaketAl()
        {
            return _velnonix.PaketDb.Bul(new PaketFiltre { Aciklama = "Standart Paket" }).FirstOrDefault();
        }

        /// <summary>
        /// Returns a barcode that follows the given one and matches no ERP unit barcode and no
        /// stored package. A blank input starts from the highest stored package barcode, or from
        /// ten zeros when there are no packages or the highest is blank. Sablon.Artir produces each
        /// next candidate.
        /// </summary>
        public string YeniBarkodOlustur(string barkod, short firmaNo)
        {
            if (string.IsNullOrWhiteSpace(barkod))
            {
                barkod = "0000000000";

                var paketler = _velnonix.PaketDb.Bul(new PaketFiltre());

                if (paketler.Count > 0)
                {
                    // Max uses the default string comparison, so the barcode chosen is the
                    // greatest by text order, not by numeric value.
                    var maxBarkod = paketler.Max(x => x.Barkod);

                    if (!string.IsNullOrWhiteSpace(maxBarkod))
                    {
                        barkod = maxBarkod;
                    }
                }
            }

            // The starting barcode itself is never returned: the first candidate is always one
            // step past it.
            var yeniBarkod = Sablon.Artir(barkod);

            var barkodMevcutMu = true;

            // The loop alternates between the two checks. An ERP hit advances the candidate and
            // checks the ERP again. Once the ERP check passes, the inner loop advances past every
            // stored package barcode, and any step there sets the flag again, so the new candidate
            // is checked against the ERP once more. The loop exits only after a candidate passes
            // both checks in the same round.
            while (barkodMevcutMu)
            {
                var mamuller = _velnonix.ErpContext.GetFirmContext(firmaNo).Services.BirimBarkod.BarkodIleMalzemeAra(yeniBarkod);

                if (mamuller.Count > 0)
                {
                    yeniBarkod = Sablon.Artir(yeniBarkod);
                    continue;
                }

                barkodMevcutMu = false;

                while (_velnonix.PaketDb.BarkoduIleBul(yeniBarkod) != null)
                {
                    yeniBarkod = Sablon.Artir(yeniBarkod);

                    barkodMevcutMu = true;
                }
            }

            return yeniBarkod;
        }

        /// <summary>
        /// Copies the recipe's product and consumable package definitions onto a production order
        /// and saves them under the production module. Non-positive ids throw
        /// ArgumentNullException.
        /// </summary>
        public void RecetedenUretimeAktar(int receteId, int uretimId, short firmaNo)
        {
            if (receteId <= 0)
            {
                throw new ArgumentNullException(nameof(receteId));
            }
            if (uretimId <= 0)
            {
                throw new ArgumentNullException(nameof(uretimId));
            }

            // Both lists come back with missing-material headers appended. Those headers have no
            // packages, so the loops below skip them.
            var receteTanimliPaketBasliklar = TanimliPaketBasliklariAl(TanimliPaketModul.Recete, receteId, TanimliPaketV2ReferansTuru.Mamul, firmaNo);
            var receteBilesenTanimliPaketBasliklar = TanimliPaketBasliklariAl(TanimliPaketModul.Recete, receteId, TanimliPaketV2ReferansTuru.Sarf, firmaNo);

            var yeniTanimliPaketBasliklar = new List<TanimliPaketV2Baslik>();

            // Returns early only when both lists are empty. If they hold only headers without
            // packages, the save below still runs with an empty list.
            if (receteTanimliPaketBasliklar.Count == 0 && receteBilesenTanimliPaketBasliklar.Count == 0)
            {
                return;
            }

            var receteMamuller = _velnonix.ReceteMamulDb.ReceteIdIleBul(receteId);
            var receteSarflar = _velnonix.ReceteSarfDb.ReceteIdIleBul(receteId);
            var uretimMamuller = _velnonix.UretimMamulDb.UretimIdIleBul(uretimId);
            var uretimSarflar = _velnonix.UretimSarfDb.UretimIdIleBul(uretimId);

            foreach (var tanimliPaketBaslik in receteTanimliPaketBasliklar)
            {
                if (tanimliPaketBaslik.TanimliPaketler == null || tanimliPaketBaslik.TanimliPaketler.Count == 0)
                {
                    continue;
                }

                // The header's ModulKayitId is a recipe product Id. The production product is then
                // found through the shared MamulERPId, and the first match wins when there are
                // several.
                var receteMamul = receteMamuller.FirstOrDefault(x => x.Id == tanimliPaketBaslik.ModulKayitId);

                if (receteMamul == null)
                {
                    continue;
                }

                var uretimMamul = uretimMamuller.FirstOrDefault(x => x.MamulERPId == receteMamul.MamulERPId);

                if (uretimMamul == null)
                {
                    continue;
                }

                // Setting the Ids of the header, packages, contents and measures to 0 makes
                // TanimliPaketKaydet insert the copied graph as new rows. The header takes the
                // unit and quantity of the production line and no longer those of the recipe line.
                tanimliPaketBaslik.Id = 0;
                tanimliPaketBaslik.ModulKayitId = uretimMamul.Id;
                tanimliPaketBaslik.BirimId = uretimMamul.BirimId;
                tanimliPaketBaslik.Birim = uretimMamul.Birim;
                tanimliPaketBaslik.Miktar = uretimMamul.Miktar;

                if (tanimliPaketBaslik.TanimliPaketler != null)
                {
                    foreach (var tanimliPaket in tanimliPaketBaslik.TanimliPaketler)
                    {
                        tanimliPaket.Id = 0;

                        if (tanimliPaket.Icerikler != null)
                        {
                            tanimliPaket.Icerikler.ForEach(x => x.Id = 0);
                        }

                        if (tanimliPaket.Olculer != null)
                        {
                            tanimliPaket.Olculer.ForEach(x => x.Id = 0);
                        }
                    }
                }

                yeniTanimliPaketBasliklar.Add(tanimliPaketBaslik);
            }

            foreach (var tanimliPaketBaslik in receteBilesenTanimliPaketBasliklar)
            {
                if (tanimliPaketBaslik.TanimliPaketler == null || tanimliPaketBaslik.TanimliPaketler.Count == 0)
                {
                    continue;
                }

                // Only consumption rows of type Malzeme are matched, on the recipe side through
                // the header's record id and on the production side through SarfERPId.
                var receteDetay = receteSarflar.FirstOrDefault(x => x.Id == tanimliPaketBaslik.ModulKayitId && x.Tur == SarfTuru.Malzeme);

                if (receteDetay == null)
                {
                    continue;
                }

                var uretimDetay = uretimSarflar.FirstOrDefault(x => x.SarfERPId == receteDetay.SarfERPId && x.Tur == SarfTuru.Malzeme);

                if (uretimDetay == null)
                {
                    continue;
                }

                tanimliPaketBaslik.Id = 0;
                tanimliPaketBaslik.ModulKayitId = uretimDetay.Id;
                tanimliPaketBaslik.BirimId = uretimDetay.BirimId;
                tanimliPaketBaslik.Birim = uretimDetay.Birim;
                tanimliPaketBaslik.Miktar = uretimDetay.Miktar;

                if (tanimliPaketBaslik.TanimliPaketler != null)
                {
                    foreach (var tanimliPaket in tanimliPaketBaslik.TanimliPaketler)
                    {
                        tanimliPaket.Id = 0;

                        if (tanimliPaket.Icerikler != null)
                        {
                            tanimliPaket.Icerikler.ForEach(x => x.Id = 0);
                        }

                        if (tanimliPaket.Olculer != null)
                        {
                            tanimliPaket.Olculer.ForEach(x => x.Id = 0);
                        }
                    }
                }

                yeniTanimliPaketBasliklar.Add(tanimliPaketBaslik);
            }

            // Every copied item has Id 0, so no stored row of this production record matches the
            // new list. TanimliPaketKaydet therefore removes all of the record's existing
            // definitions before inserting the copies.
            TanimliPaketKaydet(TanimliPaketModul.Uretim, uretimId, yeniTanimliPaketBasliklar);
        }

        /// <summary>
        /// Replaces the stored definition graph of one module record with the given headers. Each
        /// header, and each of its packages, contents and measures, must have non-null child lists,
        /// because all of them are walked without null checks.
        /// </summary>
        public void TanimliPaketKaydet(TanimliPaketModul modul, int anaRef, List<TanimliPaketV2Baslik> basliklar)
        {
            if (anaRef <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(anaRef));
            }
            if (basliklar == null)
            {
                throw new ArgumentNullException(nameof(basliklar));
            }
            // Each header has to point at a record line; a ModulKayitId of 0 is rejected before
            // anything is deleted or written.
            if (basliklar.Any(x => x.ModulKayitId == 0))
            {
                throw new ArgumentException("Başlıklar listesinde REF alanı 0 olan model bulunmaktadır");
            }

            // Runs before the inserts and commits its own SaveChanges, so the deletions are saved
            // even if a later insert or update fails.
            TanimliPaketVeritabanindaOlupSilinenleriTemizle(modul, anaRef, basliklar);

            foreach (var baslik in basliklar)
            {
                // The module and reference of the call overwrite whatever the header held, and the
                // same values are then stamped on every package, measure and content below so the
                // graph stays on one record.
                baslik.Modul = modul;
                baslik.ModulId = anaRef;

                if (baslik.Id == 0)
                {
                    _velnonix.TanimliPaketV2BaslikDb.Ekle(baslik);
                }
                else
                {
                    _velnonix.TanimliPaketV2BaslikDb.Guncelle(baslik);
                }

                foreach (var tp in baslik.TanimliPaketler)
                {
                    tp.Modul = baslik.Modul;
                    tp.ModulId = anaRef;
                    tp.Tur = baslik.Tur;
                    tp.ModulMamulKayitId = baslik.ModulKayitId;
                    // Child rows get navigation references to their parent objects as well as
                    // copied fields. Because inserted parents have no Id yet at this point, these
                    // references are what link the rows.
                    tp.TanimliPaketBaslik = baslik;

                    if (tp.Id == 0)
                    {
                        _velnonix.TanimliPaketV2Db.Ekle(tp);
                    }
                    else
                    {
                        _velnonix.TanimliPaketV2Db.Guncelle(tp);
                    }

                    foreach (var olcu in tp.Olculer)
                    {
                        olcu.Modul = modul;
                        olcu.ModulId = anaRef;
                        olcu.Tur = baslik.Tur;
                        olcu.ModulMamulKayitId = baslik.ModulKayitId;
                        olcu.TanimliPaketBaslik = baslik;
                        olcu.TanimliPaket = tp;

                        if (olcu.Id == 0)
                        {
                            _velnonix.TanimliPaketV2OlcuDb.Ekle(olcu);
                        }
                        else
                        {
                            _velnonix.TanimliPaketV2OlcuDb.Guncelle(olcu);
                        }
                    }

                    foreach (var icerik in tp.Icerikler)
                    {
                        icerik.Modul = modul;
                        icerik.ModulId = anaRef;
                        // This content entity spells its type and record-id properties
                        // differently, but they take the same header values as the measures.
                        icerik.TUR = baslik.Tur;
                        icerik.ModulMamulKayıtId = baslik.ModulKayitId;
                        icerik.TanimliPaketBaslik = baslik;
                        icerik.TanimliPaket = tp;
                        if (icerik.Id == 0)
                        {
                            _velnonix.TanimliPaketV2IcerikDb.Ekle(icerik);
                        }
                        else
                        {
                            _velnonix.TanimliPaketV2IcerikDb.Guncelle(icerik);
                        }
                    }
                }
            }

            // A single save here commits all inserts and updates of the graph together.
            _velnonix.SaveChanges();
        }

        /// <summary>
        /// Deletes every stored header, package, content and measure of the module record whose Id
        /// does not appear in the incoming graph. The stored rows are queried without a reference
        /// type, so saving a list that holds only one type's headers also deletes the record's
        /// headers of the other type.
        /// </summary>
        private void TanimliPaketVeritabanindaOlupSilinenleriTemizle(TanimliPaketModul modul, int anaRef, List<TanimliPaketV2Baslik> basliklar)
        {
            if (anaRef <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(anaRef));
            }
            if (basliklar == null)
            {
                throw new ArgumentNullException(nameof(basliklar));
            }
            if (basliklar.Any(x => x.ModulKayitId == 0))
            {
                throw new ArgumentException("Başlıklar listesinde REF alanı 0 olan model bulunmaktadır");
            }

            // Flattening the incoming graph gives one Id list per table. New items carry Id 0,
            // which never matches a stored row, so they protect nothing.
            var paketler = basliklar.SelectMany(x => x.TanimliPaketler).ToList();

            var icerikler = basliklar.SelectMany(x => x.TanimliPaketler.SelectMany(y => y.Icerikler)).ToList();

            var olculer = basliklar.SelectMany(x => x.TanimliPaketler.SelectMany(y => y.Olculer)).ToList();

            var mevcutBasliklar = _velnonix.TanimliPaketV2BaslikDb.Bul(modul, anaRef);
            var mevcutPaketlerVeri = _velnonix.TanimliPaketV2Db.Bul(modul, anaRef);
            var mevcutIcerikler = _velnonix.TanimliPaketV2IcerikDb.Bul(modul, anaRef);
            var mevcutOlculer = _velnonix.TanimliPaketV2OlcuDb.Bul(modul, anaRef);
            var silinecekBasliklar = mevcutBasliklar
                .Where(x => !basliklar.Any(y => y.Id == x.Id)).ToList();
            var silinecekPaketler = mevcutPaketlerVeri
                .Where(x => !paketler.Any(y => y.Id == x.Id)).ToList();
            var silinecekIcerikler = mevcutIcerikler
                .Where(x => !icerikler.Any(y => y.Id == x.Id)).ToList();
            var silinecekOlculer = mevcutOlculer
                .Where(x => !olculer.Any(y => y.Id == x.Id)).ToList();

            // SaveChanges is only called when at least one row is being deleted.
            if (silinecekBasliklar.Any()
                || silinecekPaketler.Any()
                || silinecekIcerikler.Any()
                || silinecekOlculer.Any())
            {
                silinecekBasliklar.ForEach(x =>
                {
                    _velnonix.TanimliPaketV2BaslikDb.Sil(x);
                });

                silinecekPaketler.ForEach(x =>
                 {
                     // Recipe and production components that point at the package have their
                     // PaketId cleared before the package row is deleted.
                     MamulBilesenPaketBaglantisiniTemizle(x.Id);
                     _velnonix.TanimliPaketV2Db.Sil(x);
                 });

                silinecekIcerikler.ForEach(x =>
                {
                    _velnonix.TanimliPaketV2IcerikDb.Sil(x);
                });

                silinecekOlculer.ForEach(x =>
                {
                    _velnonix.TanimliPaketV2OlcuDb.Sil(x);
                });

                _velnonix.SaveChanges();
            }
        }

        /// <summary>
        /// Returns the reference type under which the record's definitions are stored. With no
        /// headers it returns the packaging section from the system settings, with any part-based
        /// header it returns Mamul, and otherwise it returns the type of the first header.
        /// </summary>
        public TanimliPaketV2ReferansTuru TanimliPaketKayitliReferansTuruAl(TanimliPaketModul modul, int anaRef)
        {
            if (anaRef <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(anaRef));
            }

            var basliklar = _velnonix.TanimliPaketV2BaslikDb.Bul(modul, anaRef);

            if (basliklar.Count == 0)
            {
                return _velnonix.SistemAyarlari.PaketlemePaketlemeBolumu;
            }

            if (basliklar.Any(x => x.PaketlemeTuru == TanimliPaketV2PaketlemeTuru.ParcaBazliPaketle))
            {
                return TanimliPaketV2ReferansTuru.Mamul;
            }

            return basliklar.First().Tur;
        }

        /// <summary>
        /// Deletes the record's definitions, or only the headers of one record line when
        /// modulMamulKayitId is given. Deletion runs bottom-up (contents and measures, then
        /// packages with their component links cleared, then headers). No SaveChanges is called
        /// here.
        /// </summary>
        public void ModulPaketlemeyiSil(TanimliPaketModul modul, int anaRef, int? modulMamulKayitId = null)
        {
            if (anaRef <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(anaRef));
            }

            var basliklar = _velnonix.TanimliPaketV2BaslikDb.Bul(modul, anaRef);

            if (modulMamulKayitId.HasValue)
            {
                // With a line id the headers are narrowed first, and packages, contents and
                // measures are then limited to those under the remaining headers, so other lines
                // of the record stay untouched.
                basliklar = basliklar.Where(x => x.ModulKayitId == modulMamulKayitId.Value).ToList();
            }

            if (basliklar.Count == 0)
            {
                return;
            }

            var baslikIdleri = new HashSet<int>(basliklar.Select(x => x.Id));
            var paketler = _velnonix.TanimliPaketV2Db.Bul(modul, anaRef)
                .Where(x => baslikIdleri.Contains(x.TanimliPaketBaslikId)).ToList();
            var paketIdleri = new HashSet<int>(paketler.Select(x => x.Id));

            _velnonix.TanimliPaketV2IcerikDb.Bul(modul, anaRef)
                .Where(x => paketIdleri.Contains(x.TanimliPaketId)).ToList()
                .ForEach(x => _velnonix.TanimliPaketV2IcerikDb.Sil(x));

            _velnonix.TanimliPaketV2OlcuDb.Bul(modul, anaRef)
                .Where(x => paketIdleri.Contains(x.TanimliPaketId)).ToList()
                .ForEach(x => _velnonix.TanimliPaketV2OlcuDb.Sil(x));

            foreach (var paket in paketler)
            {
                MamulBilesenPaketBaglantisiniTemizle(paket.Id);
                _velnonix.TanimliPaketV2Db.Sil(paket);
            }

            basliklar.ForEach(x => _velnonix.TanimliPaketV2BaslikDb.Sil(x));
        }

        /// <summary>
        /// Deletes the given packages of one record together with their contents, measures and
        /// component links, then deletes any header left without packages. A null sequence, or one
        /// with no positive ids, does nothing. Duplicates are removed first.
        /// </summary>
        public void TanimliPaketleriSil(TanimliPaketModul modul, int anaRef, IEnumerable<int> tanimliPaketIdleri)
        {
            if (anaRef <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(anaRef));
            }

            var idler = tanimliPaketIdleri?.Where(x => x > 0).Distinct().ToList() ?? new List<int>();

            if (idler.Count == 0)
            {
                return;
            }

            var icerikler = _velnonix.TanimliPaketV2IcerikDb.Bul(modul, anaRef);
            var olculer = _velnonix.TanimliPaketV2OlcuDb.Bul(modul, anaRef);
            var etkilenenBasliklar = new HashSet<int>();

            foreach (var tanimliPaketId in idler)
            {
                var paket = _velnonix.TanimliPaketV2Db.IdIleBul(tanimliPaketId);

                // An id that is not found, or that belongs to another module or record, is skipped
                // silently, so a stray id cannot reach another record's packages.
                if (paket == null || paket.Modul != modul || paket.ModulId != anaRef)
                {
                    continue;
                }

                icerikler.Where(x => x.TanimliPaketId == tanimliPaketId).ToList()
                    .ForEach(x => _velnonix.TanimliPaketV2IcerikDb.Sil(x));

                olculer.Where(x => x.TanimliPaketId == tanimliPaketId).ToList()
                    .ForEach(x => _velnonix.TanimliPaketV2OlcuDb.Sil(x));

                MamulBilesenPaketBaglantisiniTemizle(tanimliPaketId);

                // Header ids are collected in a set, so a header losing several packages is
                // checked only once below.
                etkilenenBasliklar.Add(paket.TanimliPaketBaslikId);
                _velnonix.TanimliPaketV2Db.Sil(paket);
            }

            // This first save commits the package deletions before the check below looks for
            // packages still under each affected header.
            _velnonix.SaveChanges();

            foreach (var baslikId in etkilenenBasliklar)
            {
                // The record's packages are queried again for each affected header, and the header
                // is deleted only when none points at it any more.
                var varKalanPaket = _velnonix.TanimliPaketV2Db.Bul(modul, anaRef)
                    .Any(x => x.TanimliPaketBaslikId == baslikId);

                if (!varKalanPaket)
                {
                    var baslik = _velnonix.TanimliPaketV2BaslikDb.Bul(modul, anaRef)
                        .FirstOrDefault(x => x.Id == baslikId);

                    if (baslik != null)
                    {
                        _velnonix.TanimliPaketV2BaslikDb.Sil(baslik);
                    }
                }
            }

            _velnonix.SaveChanges();
        }

        /// <summary>
        /// Clears PaketId on every recipe and production product component linked to the package
        /// id. Both callers run this before deleting the package, so no component is left pointing
        /// at it. Nothing is saved here; each caller saves later.
        /// </summary>
        private void MamulBilesenPaketBaglantisiniTemizle(int tanimliPaketId)
        {
            var receteBilesenler = _velnonix.ReceteMamulBilesenDb.TanimliPaketIdIleListele(tanimliPaketId);

            foreach (var receteBilesen in receteBilesenler)
            {
                receteBilesen.PaketId = null;
                _velnonix.ReceteMamulBilesenDb.Guncelle(receteBilesen);
            }

            var uretimBilesenler = _velnonix.UretimMamulBilesenDb.TanimliPaketIdIleListele(tanimliPaketId);

            foreach (var uretimBilesen in uretimBilesenler)
            {
                uretimBilesen.PaketId = null;
                _velnonix.UretimMamulBilesenDb.Guncelle(uretimBilesen);
            }
        }
    }
}
