/*
 * Builds a cost report for one production order with three groups of figures side by side: p
 * fields from the PlanlananUretim record and its planned rows, b fields from the Uretim record
 * with its UretimMamul and UretimSarf rows, and g fields from UretimFisSatir slip lines and
 * MaliyetDagitimUretimMamulMasraf cost distributions. The public entry points find the order and
 * read its four row lists once. If the order has consumption rows, they pass those lists to five
 * loaders, and each loader fills one section of a shared view model: a single totals row, one row
 * per product, per-material rows split into Sarflar and Tuketimler, and per-expense rows. No
 * loader reads another loader's output, and each one fetches slip lines or distributions again
 * through the unit of work. Totals and product rows are rounded with the product precision
 * setting, and material and expense rows with the consumption precision setting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// Keeps no results between calls, so every report is built from new repository calls made
    /// through the single unit-of-work field.
    /// </summary>
    public class IzlemeAraclariUretimMaliyetService
    {
        /// <summary>
        /// Supplies every repository used here, and the system settings that set rounding
        /// precision.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;

        public IzlemeAraclariUretimMaliyetService(VELNONIXUnitOfWork velnonix)
        {
            _velnonix = velnonix;
        }

        // ---------------------------------------------------------------------
        // PUBLIC API
        // ---------------------------------------------------------------------

        public IzlemeAraclariUretimMaliyetToplamViewModel UretimMaliyetRaporuAl(
            short firmaNo,
            short donemNo,
            string uretimNo)
        {
            // Looks the order up by production number within the given firm and period; if several
            // match, only the first one Bul returns is used.
            var uretimFiltre = new UretimFiltre { UretimNo = uretimNo };
            var uretimModel = _velnonix.UretimDb.Bul(firmaNo, donemNo, uretimFiltre).FirstOrDefault();

            // An unknown number gives an empty model rather than null, so callers such as
            // RaporVeriKaynagiOlustur always have something to bind.
            if (uretimModel == null)
                return new IzlemeAraclariUretimMaliyetToplamViewModel();

            return UretimMaliyetRaporuAl(uretimModel);
        }

        /// <summary>
        /// Only the Id, number and description of the given Uretim are read here; every other
        /// figure comes from repositories keyed by that Id.
        /// </summary>
        public IzlemeAraclariUretimMaliyetToplamViewModel UretimMaliyetRaporuAl(Uretim uretimModel)
        {
            if (uretimModel == null)
                return new IzlemeAraclariUretimMaliyetToplamViewModel();

            // Any fields the loaders below do not set keep whatever initial values the view model
            // has.
            var uretimMaliyetViewModel = new IzlemeAraclariUretimMaliyetToplamViewModel();

            var uretimId = uretimModel.Id;
            uretimMaliyetViewModel.UretimId = uretimId;
            uretimMaliyetViewModel.UretimNo = uretimModel.UretimNo;
            uretimMaliyetViewModel.UretimAciklama = uretimModel.UretimAciklamasi;

            // These four lists are fetched once and shared by the loaders, so the p and b figures
            // in every section come from the same set of planned and recorded rows.
            var uretimMamuller = _velnonix.UretimMamulDb.UretimIdIleBul(uretimId);
            var uretimSarflar = _velnonix.UretimSarfDb.UretimIdIleBul(uretimId);
            var planlananMamuller = _velnonix.PlanlananUretimMamulDb.UretimIdIleBul(uretimId);
            var planlananSarflar = _velnonix.PlanlananUretimSarfDb.UretimIdIleBul(uretimId);

            // Sıra: 1) Üretim Toplam, 2) Mamuller, 3) Sarflar, 4) Tüketimler, 5) Masraflar
            if (!uretimSarflar.Any())
                return uretimMaliyetViewModel;

            // Execution only gets here when there is at least one UretimSarf row. Each loader
            // takes the production id from uretimSarflar.First(), which throws on an empty list.
            // Without consumption rows, the report carries only Id, number and description.
            UretimToplamRaporYukle(uretimId, uretimMamuller, uretimSarflar, planlananMamuller, planlananSarflar, uretimMaliyetViewModel);
            // Each loader writes only its own property of the model (UretimToplam, Mamuller,
            // Sarflar, Tuketimler, MasrafLar). Reordering these calls changes only the order of
            // repository reads, not the figures.
            MamulRaporYukle(uretimMamuller, uretimSarflar, planlananMamuller, planlananSarflar, uretimMaliyetViewModel);
            // "sarf" selects material rows that are not TüketimMali and fills Sarflar; the next
            // call passes a different string, which selects TüketimMali rows and fills Tuketimler.
            SarfRaporlariYukle("sarf", uretimSarflar, planlananSarflar, uretimMaliyetViewModel);
            SarfRaporlariYukle("tuketim", uretimSarflar, planlananSarflar, uretimMaliyetViewModel);
            MasrafRaporlariYukle(uretimSarflar, planlananSarflar, uretimMaliyetViewModel);

            return uretimMaliyetViewModel;
        }

        /// <summary>
        /// Rapor datasource BindingList döner.
        /// </summary>
        public BindingList<IzlemeAraclariUretimMaliyetToplamViewModel> RaporVeriKaynagiOlustur(
            short firmaNo,
            short donemNo,
            string uretimNo)
        {
            // Always returns a one-element list; when the number is not found, that element is an
            // empty model.
            var toplam = UretimMaliyetRaporuAl(firmaNo, donemNo, uretimNo);
            return new BindingList<IzlemeAraclariUretimMaliyetToplamViewModel> { toplam };
        }

        // ---------------------------------------------------------------------
        // YARDIMCI ÖZELLİKLER
        // ---------------------------------------------------------------------

        private int MamulOndalik => _velnonix.SistemAyarlari.MiktarHaneSayisiMamul;
        /// <summary>
        /// Both precision properties read _velnonix.SistemAyarlari on every access and store
        /// nothing. MamulOndalik rounds totals and product rows; SarfOndalik rounds material and
        /// expense rows and the distributed expense figures.
        /// </summary>
        private int SarfOndalik => _velnonix.SistemAyarlari.MiktarHaneSayisiSarf;

        /// <summary>
        /// Turns a missing header cost into zero: D(null) is 0 and D(12.5) is 12.5. It is used for
        /// the nullable totals on Uretim and PlanlananUretim.
        /// </summary>
        private static double D(double? value) => value ?? 0d;

        // ---------------------------------------------------------------------
        // ÜRETİM TOPLAM
        // ---------------------------------------------------------------------

        private void UretimToplamRaporYukle(
            int uretimId,
            List<UretimMamul> uretimMamuller,
            List<UretimSarf> uretimSarflar,
            List<PlanlananUretimMamul> planlananMamuller,
            List<PlanlananUretimSarf> planlananSarflar,
            IzlemeAraclariUretimMaliyetToplamViewModel rapor)
        {
            // Exactly one row is built; it is placed in a list because the section is assigned as
            // a list.
            var uretimToplamlar = new List<IzlemeAraclariUretimMaliyetViewModel>();
            var uretimToplam = new IzlemeAraclariUretimMaliyetViewModel();

            // When PlanlananUretimDb returns null, the whole p block is skipped and the p fields
            // keep their initial values.
            var planlananUretim = _velnonix.PlanlananUretimDb.UretimIdIleBul(uretimId);
            var uretim = _velnonix.UretimDb.IdIleBul(uretimId);
            // Slip lines and distributions are keyed by the UretimId of the first consumption row;
            // the caller's guard ensures that row exists.
            var uretimFisSatirlar = _velnonix.UretimFisSatirDb.UretimIdIleBul(uretimSarflar.First().UretimId);
            var maliyetDagitimlar = _velnonix.MaliyetDagitimUretimMamulMasrafDb.UretimIdIleBul(uretimSarflar.First().UretimId);

            // P (Planlanan) tarafı
            if (planlananUretim != null)
            {
                // The grand total and the expense total come straight from the PlanlananUretim
                // header and are not rounded. Currency totals are instead recomputed by summing
                // every planned row, with null counted as zero.
                uretimToplam.pToplamMaliyet = D(planlananUretim.MaliyetGenelToplam);
                uretimToplam.pToplamDovizMaliyet = Math.Round(planlananSarflar.Sum(y => y.MaliyetDoviz ?? 0), MamulOndalik);
                // Material rows are split by MalzemeTuru: anything not TüketimMali counts as sarf,
                // and TüketimMali counts as tüketim. Masraf rows fall in neither group and appear
                // only in the expense fields.
                uretimToplam.pToplamSarfMaliyet = Math.Round(
                    planlananSarflar.Where(x => x.Tur == SarfTuru.Malzeme && x.MalzemeTuru != MalzemeTuru.TüketimMali)
                        .Sum(y => y.Maliyet ?? 0), MamulOndalik);
                uretimToplam.pToplamSarfDovizMaliyet = Math.Round(
                    planlananSarflar.Where(x => x.Tur == SarfTuru.Malzeme && x.MalzemeTuru != MalzemeTuru.TüketimMali)
                        .Sum(y => y.MaliyetDoviz ?? 0), MamulOndalik);
                uretimToplam.pToplamTuketimMaliyet = Math.Round(
                    planlananSarflar.Where(x => x.Tur == SarfTuru.Malzeme && x.MalzemeTuru == MalzemeTuru.TüketimMali)
                        .Sum(y => y.Maliyet ?? 0), MamulOndalik);
                uretimToplam.pToplamTuketimDovizMaliyet = Math.Round(
                    planlananSarflar.Where(x => x.Tur == SarfTuru.Malzeme && x.MalzemeTuru == MalzemeTuru.TüketimMali)
                        .Sum(y => y.MaliyetDoviz ?? 0), MamulOndalik);
                uretimToplam.pToplamMasrafMaliyet = D(planlananUretim.MaliyetMasrafToplam);
                uretimToplam.pToplamMasrafDovizMaliyet = Math.Round(
                    planlananSarflar.Where(x => x.Tur == SarfTuru.Masraf).Sum(y => y.MaliyetDoviz ?? 0), MamulOndalik);

                // The divisor covers every Malzeme row, sarf and tüketim alike, while the
                // numerator is the header MaliyetMalzemeToplam. For example, 1200 over quantities
                // of 40 and 20 gives 20. If the total quantity is zero, the unit fields are left
                // as they are rather than divided by zero.
                var toplamMiktarS = planlananSarflar.Where(x => x.Tur == SarfTuru.Malzeme).Sum(y => y.Miktar ?? 0);
                if (toplamMiktarS > 0)
                {
                    uretimToplam.pSarfBirimMaliyet = Math.Round(D(planlananUretim.MaliyetMalzemeToplam) / toplamMiktarS, MamulOndalik);
                    uretimToplam.pSarfBirimDovizMaliyet = Math.Round(
                        planlananSarflar.Where(x => x.Tur == SarfTuru.Malzeme).Sum(y => y.MaliyetDoviz ?? 0) / toplamMiktarS, MamulOndalik);
                }

                // The expense unit cost divides the header expense total by the summed quantities
                // of the Masraf rows; for example, 300 over 15 gives 20.
                var toplamMiktarM = planlananSarflar.Where(x => x.Tur == SarfTuru.Masraf).Sum(y => y.Miktar ?? 0);
                if (toplamMiktarM > 0)
                {
                    uretimToplam.pMasrafBirimMaliyet = Math.Round(D(planlananUretim.MaliyetMasrafToplam) / toplamMiktarM, MamulOndalik);
                    uretimToplam.pMasrafBirimDovizMaliyet = Math.Round(
                        planlananSarflar.Where(x => x.Tur == SarfTuru.Masraf).Sum(y => y.MaliyetDoviz ?? 0) / toplamMiktarM, MamulOndalik);
                }

                // Product quantity is summed twice: the rounded value is displayed and the raw
                // value is the divisor, so rounding never enters the averages.
                uretimToplam.pUretimToplamMiktari = Math.Round(planlananMamuller.Sum(y => y.Miktar ?? 0), MamulOndalik);
                var tmiktar = planlananMamuller.Sum(y => y.Miktar ?? 0);
                if (tmiktar > 0)
                {
                    // The average unit cost spreads the grand total over the planned product
                    // quantity; for example, 5000 over 250 units gives 20. The currency average
                    // uses the currency sum of all planned rows, materials and expenses together.
                    uretimToplam.pOrtalamaToplamBirimMaliyet = Math.Round(D(planlananUretim.MaliyetGenelToplam) / tmiktar, MamulOndalik);
                    uretimToplam.pOrtalamaToplamDovizBirimMaliyet = Math.Round(planlananSarflar.Sum(y => y.MaliyetDoviz ?? 0) / tmiktar, MamulOndalik);
                }

                // A NaN expense unit cost, such as one produced by a NaN header value, is reported
                // as 0.
                if (double.IsNaN(uretimToplam.pMasrafBirimMaliyet)) uretimToplam.pMasrafBirimMaliyet = 0;
                if (double.IsNaN(uretimToplam.pMasrafBirimDovizMaliyet)) uretimToplam.pMasrafBirimDovizMaliyet = 0;
            }

            // B tarafı
            uretimToplam.bToplamMaliyet = D(uretim.MaliyetGenelToplam);
            // The b block repeats the p formulas against the Uretim header and the UretimSarf
            // rows, and it runs whether or not a plan exists.
            uretimToplam.bToplamDovizMaliyet = Math.Round(uretimSarflar.Sum(y => y.MaliyetDoviz ?? 0), MamulOndalik);
            uretimToplam.bToplamSarfMaliyet = Math.Round(
                uretimSarflar.Where(x => x.Tur == SarfTuru.Malzeme && x.MalzemeTuru != MalzemeTuru.TüketimMali)
                    .Sum(y => y.Maliyet ?? 0), MamulOndalik);
            uretimToplam.bToplamSarfDovizMaliyet = Math.Round(
                uretimSarflar.Where(x => x.Tur == SarfTuru.Malzeme && x.MalzemeTuru != MalzemeTuru.TüketimMali)
                    .Sum(y => y.MaliyetDoviz ?? 0), MamulOndalik);
            uretimToplam.bToplamTuketimMaliyet = Math.Round(
                uretimSarflar.Where(x => x.Tur == SarfTuru.Malzeme && x.MalzemeTuru == MalzemeTuru.TüketimMali)
                    .Sum(y => y.Maliyet ?? 0), MamulOndalik);
            uretimToplam.bToplamTuketimDovizMaliyet = Math.Round(
                uretimSarflar.Where(x => x.Tur == SarfTuru.Malzeme && x.MalzemeTuru == MalzemeTuru.TüketimMali)
                    .Sum(y => y.MaliyetDoviz ?? 0), MamulOndalik);
            uretimToplam.bToplamMasrafMaliyet = D(uretim.MaliyetMasrafToplam);
            uretimToplam.bToplamMasrafDovizMaliyet = Math.Round(
                uretimSarflar.Where(x => x.Tur == SarfTuru.Masraf).Sum(y => y.MaliyetDoviz ?? 0), MamulOndalik);

            // The divisor rule matches the p side: all Malzeme quantities, whatever their
            // MalzemeTuru.
            var uMiktarS = uretimSarflar.Where(x => x.Tur == SarfTuru.Malzeme).Sum(y => y.Miktar);
            if (uMiktarS > 0)
            {
                uretimToplam.bSarfBirimMaliyet = Math.Round(D(uretim.MaliyetMalzemeToplam) / uMiktarS, MamulOndalik);
                uretimToplam.bSarfBirimDovizMaliyet = Math.Round(
                    uretimSarflar.Where(x => x.Tur == SarfTuru.Malzeme).Sum(y => y.MaliyetDoviz ?? 0) / uMiktarS, MamulOndalik);
            }

            var uMiktarM = uretimSarflar.Where(x => x.Tur == SarfTuru.Masraf).Sum(y => y.Miktar);
            if (uMiktarM > 0)
            {
                uretimToplam.bMasrafBirimMaliyet = Math.Round(D(uretim.MaliyetMasrafToplam) / uMiktarM, MamulOndalik);
                uretimToplam.bMasrafBirimDovizMaliyet = Math.Round(
                    uretimSarflar.Where(x => x.Tur == SarfTuru.Masraf).Sum(y => y.MaliyetDoviz ?? 0) / uMiktarM, MamulOndalik);
            }

            // As on the p side, the rounded product quantity is displayed and the unrounded sum
            // divides the averages.
            uretimToplam.bUretimToplamMiktari = Math.Round(uretimMamuller.Sum(y => y.Miktar), MamulOndalik);
            var uTmiktar = uretimMamuller.Sum(y => y.Miktar);
            if (uTmiktar > 0)
            {
                uretimToplam.bOrtalamaToplamBirimMaliyet = Math.Round(D(uretim.MaliyetGenelToplam) / uTmiktar, MamulOndalik);
                uretimToplam.bOrtalamaToplamDovizBirimMaliyet = Math.Round(uretimSarflar.Sum(y => y.MaliyetDoviz ?? 0) / uTmiktar, MamulOndalik);
            }

            if (double.IsNaN(uretimToplam.bMasrafBirimMaliyet)) uretimToplam.bMasrafBirimMaliyet = 0;
            if (double.IsNaN(uretimToplam.bMasrafBirimDovizMaliyet)) uretimToplam.bMasrafBirimDovizMaliyet = 0;

            // G tarafı — fişlerden türetiliyor
            double tumSarfToplamMaliyet = 0;      // tüketim fişleri + dağıtılan masraflar
            // These accumulators start at zero, so with no slip lines and no distributions the g
            // totals come out as zero and the g averages are skipped.
            double tumSarfToplamDovizMaliyet = 0;
            double uretimFisUretimToplamMiktar = 0;

            // Slip lines are split by UretimFisTur: UretimdenGiris lines give the produced
            // quantity and Sarf lines give consumption cost. Lines of any other type are ignored.
            if (uretimFisSatirlar.Count > 0)
            {
                var uFisSatirlar = uretimFisSatirlar.Where(x => x.UretimFisTur == UretimFisTur.UretimdenGiris).ToList();
                var tFisSatirlar = uretimFisSatirlar.Where(x => x.UretimFisTur == UretimFisTur.Sarf).ToList();

                if (uFisSatirlar.Count > 0)
                {
                    var miktar = uFisSatirlar.Sum(x => x.Miktar);
                    // The raw entry quantity is kept for the averages below, and the rounded value
                    // is displayed.
                    uretimFisUretimToplamMiktar = miktar;

                    uretimToplam.gUretimToplamMiktari = Math.Round(miktar, MamulOndalik);
                }

                if (tFisSatirlar.Count > 0)
                {
                    // The overall g cost starts from every Sarf slip line, matched or not. The
                    // sarf and tüketim subtotals below count only lines whose MalzemeErpId appears
                    // among the SarfERPIds of that kind, so a line that matches neither list still
                    // counts in the total.
                    var tuketimToplamMaliyet = tFisSatirlar.Sum(x => x.ToplamMaliyet);
                    var tuketimToplamDovizMaliyet = tFisSatirlar.Sum(x => x.ToplamMaliyetDoviz);

                    // The id lists come only from the recorded UretimSarf rows, so materials that
                    // appear only in the plan have no effect on the g split.
                    var sarfMalzemeIdleri = uretimSarflar.Where(x => x.Tur == SarfTuru.Malzeme && x.MalzemeTuru != MalzemeTuru.TüketimMali)
                                                         .Select(x => x.SarfERPId)
                                                         .ToList();
                    var tuketimMalzemeIdleri = uretimSarflar.Where(x => x.Tur == SarfTuru.Malzeme && x.MalzemeTuru == MalzemeTuru.TüketimMali)
                                                            .Select(x => x.SarfERPId)
                                                            .ToList();

                    tumSarfToplamMaliyet = Math.Round(tuketimToplamMaliyet, MamulOndalik);
                    tumSarfToplamDovizMaliyet = Math.Round(tuketimToplamDovizMaliyet, MamulOndalik);

                    // The sarf unit cost divides the cost of the matched lines by their own
                    // quantity; for example, 300 over 12 gives 25.
                    if (sarfMalzemeIdleri.Count > 0 && tFisSatirlar.Any(x => sarfMalzemeIdleri.Contains(x.MalzemeErpId)))
                    {
                        var sarflar = tFisSatirlar.Where(x => sarfMalzemeIdleri.Contains(x.MalzemeErpId)).ToList();
                        var toplamMaliyet = sarflar.Sum(x => x.ToplamMaliyet);
                        var toplamDovizMaliyet = sarflar.Sum(x => x.ToplamMaliyetDoviz);
                        var toplamMiktar = sarflar.Sum(x => x.Miktar);
                        uretimToplam.gToplamSarfMaliyet = Math.Round(toplamMaliyet, MamulOndalik);
                        uretimToplam.gToplamSarfDovizMaliyet = Math.Round(toplamDovizMaliyet, MamulOndalik);
                        if (toplamMiktar > 0)
                        {
                            uretimToplam.gSarfBirimMaliyet = Math.Round(toplamMaliyet / toplamMiktar, MamulOndalik);
                            uretimToplam.gSarfBirimDovizMaliyet = Math.Round(toplamDovizMaliyet / toplamMiktar, MamulOndalik);
                        }
                    }

                    // Tüketim gets totals only; this row derives no tüketim unit cost.
                    if (tuketimMalzemeIdleri.Count > 0 && tFisSatirlar.Any(x => tuketimMalzemeIdleri.Contains(x.MalzemeErpId)))
                    {
                        var tuketimler = tFisSatirlar.Where(x => tuketimMalzemeIdleri.Contains(x.MalzemeErpId)).ToList();
                        uretimToplam.gToplamTuketimMaliyet = Math.Round(tuketimler.Sum(x => x.ToplamMaliyet), MamulOndalik);
                        uretimToplam.gToplamTuketimDovizMaliyet = Math.Round(tuketimler.Sum(x => x.ToplamMaliyetDoviz), MamulOndalik);
                    }
                }
            }

            // Masraflar
            if (maliyetDagitimlar.Count > 0)
            {
                // Distributed expense cost is spread over the products that received it. Distinct
                // counts each UretimMamul Id once, so a product that receives two expenses adds
                // its quantity only once. For example, 300 and 200 to a 10-unit product plus 100
                // to a 5-unit product gives 600 over 15, which is 40.
                var toplamMaliyet = maliyetDagitimlar.Sum(x => x.Maliyet);
                var masrafinDagitildigiMamulIdler = maliyetDagitimlar.Select(x => x.UretimMamulId).Distinct().ToList();
                // Product quantities are read again from UretimMamulDb instead of from the list
                // passed in.
                var toplamMiktar = _velnonix.UretimMamulDb.UretimIdIleBul(uretimSarflar.First().UretimId)
                                        .Where(x => masrafinDagitildigiMamulIdler.Contains(x.Id))
                                        .Sum(y => y.Miktar);

                // Distributed expense figures are rounded with the consumption precision, unlike
                // the rest of this row.
                uretimToplam.gToplamMasrafMaliyet = Math.Round(toplamMaliyet, SarfOndalik);
                if (toplamMiktar > 0)
                    uretimToplam.gMasrafBirimMaliyet = Math.Round(toplamMaliyet / toplamMiktar, SarfOndalik);

                // Distributions supply no currency amount here, so the currency expense fields are
                // set to zero explicitly.
                uretimToplam.gToplamMasrafDovizMaliyet = 0;
                uretimToplam.gMasrafBirimDovizMaliyet = 0;

                // The unrounded distribution total is added to the already rounded slip total; the
                // currency total gets nothing from distributions.
                tumSarfToplamMaliyet += toplamMaliyet;
                if (double.IsNaN(uretimToplam.gMasrafBirimMaliyet)) uretimToplam.gMasrafBirimMaliyet = 0;
            }

            // The g grand totals are slip consumption plus distributed expenses, stored with no
            // further rounding.
            uretimToplam.gToplamMaliyet = tumSarfToplamMaliyet;
            uretimToplam.gToplamDovizMaliyet = tumSarfToplamDovizMaliyet;

            // Averages divide by the produced quantity from UretimdenGiris lines; for example, 900
            // from slips plus 600 from distributions over 50 units gives 30. Without entry lines
            // the averages stay unset.
            if (uretimFisUretimToplamMiktar > 0)
            {
                uretimToplam.gOrtalamaToplamBirimMaliyet = Math.Round(tumSarfToplamMaliyet / uretimFisUretimToplamMiktar, MamulOndalik);
                uretimToplam.gOrtalamaToplamDovizBirimMaliyet = Math.Round(tumSarfToplamDovizMaliyet / uretimFisUretimToplamMiktar, MamulOndalik);
            }

            // The single row is added to the list, and the list replaces the report's UretimToplam
            // section.
            uretimToplamlar.Add(uretimToplam);
            rapor.UretimToplam = uretimToplamlar;
        }

        // ---------------------------------------------------------------------
        // MAMULLER
        // ---------------------------------------------------------------------

        private void MamulRaporYukle(
            List<UretimMamul> uretimMamuller,
            List<UretimSarf> uretimSarflar,
            List<PlanlananUretimMamul> planlananMamuller,
            List<PlanlananUretimSarf> planlananSarflar,
            IzlemeAraclariUretimMaliyetToplamViewModel rapor)
        {
            // Sadece mamulERPId bazlı grupla — aynı Mamul'ün birden çok satırını TEK satıra topla
            var mamulIdleri = planlananMamuller.Select(x => x.MamulERPId)
                .Concat(uretimMamuller.Select(x => x.MamulERPId))
                .Distinct()
                .ToList();

            var mamullerListesi = new List<IzlemeAraclariUretimMaliyetViewModel>();
            // Slip lines and distributions are fetched again here rather than shared with the
            // totals loader.
            var uretimFisSatirlar = _velnonix.UretimFisSatirDb.UretimIdIleBul(uretimSarflar.First().UretimId);
            var maliyetDagitimlar = _velnonix.MaliyetDagitimUretimMamulMasrafDb.UretimIdIleBul(uretimSarflar.First().UretimId);

            // Distinct keeps the order in which ids are first seen, so products with a plan come
            // first in plan order, followed by products found only in the recorded rows.
            foreach (var mamulId in mamulIdleri)
            {
                var uretimMamulSatir = new IzlemeAraclariUretimMaliyetViewModel();
                // Descriptive fields come from the first planned row for the product if one
                // exists, otherwise from the first recorded row. The cast to object lets both
                // types share the conditional, and the switch reads the members of whichever type
                // it holds.
                var malzeme = planlananMamuller.Any(x => x.MamulERPId == mamulId)
                    ? (object)planlananMamuller.First(x => x.MamulERPId == mamulId)
                    : uretimMamuller.First(x => x.MamulERPId == mamulId);

                switch (malzeme)
                {
                    case PlanlananUretimMamul plm:
                        uretimMamulSatir.malzemeId = mamulId;
                        uretimMamulSatir.malzemeKod = plm.MamulKodu;
                        uretimMamulSatir.malzemeAciklama = plm.MamulAciklamasi;
                        uretimMamulSatir.birim = plm.Birim;
                        break;

                    case UretimMamul um:
                        uretimMamulSatir.malzemeId = mamulId;
                        uretimMamulSatir.malzemeKod = um.MamulKodu;
                        uretimMamulSatir.malzemeAciklama = um.MamulAciklamasi;
                        uretimMamulSatir.birim = um.Birim;
                        break;
                }

                // P
                if (planlananMamuller.Any(x => x.MamulERPId == mamulId))
                {
                    // The p figures cover all planned rows of this product. DagitimOrani is the
                    // plain average of their ratios with null counted as zero; for example, 0.4
                    // and null average to 0.2.
                    var filtre = planlananMamuller.Where(x => x.MamulERPId == mamulId).ToList();
                    var toplamMiktar = filtre.Sum(x => x.Miktar ?? 0);

                    uretimMamulSatir.pMiktar = toplamMiktar;
                    uretimMamulSatir.pDagitimOrani = filtre.Average(y => y.MaliyetDagitimOrani ?? 0);
                    // The sarf and expense totals use every planned row of the whole production
                    // rather than a share for this product. Each product row therefore shows the
                    // same sums, and only the unit values, which divide by this product's
                    // quantity, differ.
                    uretimMamulSatir.pToplamSarfMaliyet = Math.Round(
                        planlananSarflar.Where(x => x.Tur == SarfTuru.Malzeme).Sum(y => y.Maliyet ?? 0), MamulOndalik);

                    // The expense total and all unit values are set only when the product has a
                    // positive quantity; the product's own totals below are set either way.
                    if (toplamMiktar > 0)
                    {
                        uretimMamulSatir.pSarfBirimMaliyet = Math.Round(
                            planlananSarflar.Where(x => x.Tur == SarfTuru.Malzeme).Sum(y => y.Maliyet ?? 0) / toplamMiktar, MamulOndalik);
                        uretimMamulSatir.pToplamMasrafMaliyet = Math.Round(
                            planlananSarflar.Where(x => x.Tur == SarfTuru.Masraf).Sum(y => y.Maliyet ?? 0), MamulOndalik);
                        uretimMamulSatir.pMasrafBirimMaliyet = Math.Round(
                            planlananSarflar.Where(x => x.Tur == SarfTuru.Masraf).Sum(y => y.Maliyet ?? 0) / toplamMiktar, MamulOndalik);
                        // The unit cost comes from the product rows' own costs; for example, rows
                        // costing 200 and 400 for 10 and 30 units give 600 over 40, which is 15.
                        uretimMamulSatir.pBirimMaliyet = Math.Round(filtre.Sum(y => y.Maliyet ?? 0) / toplamMiktar, MamulOndalik);
                        uretimMamulSatir.pBirimDovizMaliyet = Math.Round(filtre.Sum(y => y.MaliyetDoviz ?? 0) / toplamMiktar, MamulOndalik);
                    }
                    uretimMamulSatir.pToplamDovizMaliyet = Math.Round(filtre.Sum(y => y.MaliyetDoviz ?? 0), MamulOndalik);
                    uretimMamulSatir.pToplamMaliyet = Math.Round(filtre.Sum(y => y.Maliyet ?? 0), MamulOndalik);
                }

                // B
                if (uretimMamuller.Any(x => x.MamulERPId == mamulId))
                {
                    // The b block mirrors the p block against UretimMamul and UretimSarf rows,
                    // with the same production-wide sarf and expense sums.
                    var filtre = uretimMamuller.Where(x => x.MamulERPId == mamulId).ToList();
                    var toplamMiktar = filtre.Sum(x => x.Miktar);

                    uretimMamulSatir.bMiktar = toplamMiktar;
                    uretimMamulSatir.bDagitimOrani = filtre.Average(y => y.MaliyetDagitimOrani);
                    uretimMamulSatir.bToplamSarfMaliyet = Math.Round(
                        uretimSarflar.Where(x => x.Tur == SarfTuru.Malzeme).Sum(y => y.Maliyet ?? 0), MamulOndalik);

                    if (toplamMiktar > 0)
                    {
                        uretimMamulSatir.bSarfBirimMaliyet = Math.Round(
                            uretimSarflar.Where(x => x.Tur == SarfTuru.Malzeme).Sum(y => y.Maliyet ?? 0) / toplamMiktar, MamulOndalik);
                        uretimMamulSatir.bToplamMasrafMaliyet = Math.Round(
                            uretimSarflar.Where(x => x.Tur == SarfTuru.Masraf).Sum(y => y.Maliyet ?? 0), MamulOndalik);
                        uretimMamulSatir.bMasrafBirimMaliyet = Math.Round(
                            uretimSarflar.Where(x => x.Tur == SarfTuru.Masraf).Sum(y => y.Maliyet ?? 0) / toplamMiktar, MamulOndalik);
                        uretimMamulSatir.bBirimMaliyet = Math.Round(filtre.Sum(y => y.Maliyet) / toplamMiktar, MamulOndalik);
                        uretimMamulSatir.bBirimDovizMaliyet = Math.Round(filtre.Sum(y => y.MaliyetDoviz) / toplamMiktar, MamulOndalik);
                    }
                    uretimMamulSatir.bToplamDovizMaliyet = Math.Round(filtre.Sum(y => y.MaliyetDoviz), MamulOndalik);
                    uretimMamulSatir.bToplamMaliyet = Math.Round(filtre.Sum(y => y.Maliyet), MamulOndalik);
                }

                // G
                var gTumSarfMaliyet = 0d;
                var gTumSarfDovizMaliyet = 0d;
                var gUretimToplamMiktar = 0d;

                // Only a product with its own UretimdenGiris slip lines gets a g quantity and unit
                // cost. Distributed expenses below can still set g totals for a product without
                // them.
                if (uretimFisSatirlar.Count > 0)
                {
                    var uFisSatirlar = uretimFisSatirlar.Where(x => x.UretimFisTur == UretimFisTur.UretimdenGiris && x.MalzemeErpId == mamulId).ToList();
                    // Sarf slip lines are not filtered by product, so gToplamSarfMaliyet shows the
                    // whole order's slip consumption on every product row that has entry lines.
                    var tFisSatirlar = uretimFisSatirlar.Where(x => x.UretimFisTur == UretimFisTur.Sarf).ToList();

                    if (uFisSatirlar.Count > 0)
                    {
                        var toplamMaliyet = uFisSatirlar.Sum(x => x.ToplamMaliyet);
                        var toplamDovizMaliyet = uFisSatirlar.Sum(x => x.ToplamMaliyetDoviz);
                        var toplamMiktar = uFisSatirlar.Sum(x => x.Miktar);

                        uretimMamulSatir.gMiktar = Math.Round(toplamMiktar, MamulOndalik);
                        if (tFisSatirlar.Count > 0)
                        {
                            uretimMamulSatir.gToplamSarfMaliyet = Math.Round(tFisSatirlar.Sum(x => x.ToplamMaliyet), MamulOndalik);
                        }

                        // gDagitimOrani is fixed at zero for every product that has entry lines.
                        uretimMamulSatir.gDagitimOrani = 0;
                        // The g cost base is the ToplamMaliyet of this product's entry lines, not
                        // of the consumption lines.
                        gTumSarfMaliyet = toplamMaliyet;
                        gTumSarfDovizMaliyet = toplamDovizMaliyet;
                        gUretimToplamMiktar = toplamMiktar;
                    }
                }

                if (maliyetDagitimlar.Count > 0)
                {
                    // Distributions are matched through the MamulERPId of their UretimMamul
                    // reference, so every recorded row sharing that ERP id feeds its expenses into
                    // this one row.
                    var masraflar = maliyetDagitimlar.Where(x => x.UretimMamul.MamulERPId == mamulId).ToList();
                    if (masraflar.Count > 0)
                    {
                        var toplamMaliyet = masraflar.Sum(x => x.Maliyet);
                        // The divisor is all recorded quantity of this product, whether or not
                        // each row received a distribution; for example, 120 over rows of 4 and 6
                        // units gives 12.
                        var toplamMiktar = _velnonix.UretimMamulDb.UretimIdIleBul(uretimSarflar.First().UretimId)
                                                .Where(x => x.MamulERPId == mamulId).Sum(y => y.Miktar);

                        uretimMamulSatir.gToplamMasrafMaliyet = Math.Round(toplamMaliyet, SarfOndalik);
                        if (toplamMiktar > 0)
                            uretimMamulSatir.gMasrafBirimMaliyet = Math.Round(toplamMaliyet / toplamMiktar, SarfOndalik);

                        // The unrounded expense total is added to the entry cost before the final
                        // rounding below.
                        gTumSarfMaliyet += toplamMaliyet;
                        if (double.IsNaN(uretimMamulSatir.gMasrafBirimMaliyet)) uretimMamulSatir.gMasrafBirimMaliyet = 0;
                    }
                }

                uretimMamulSatir.gToplamMaliyet = Math.Round(gTumSarfMaliyet, MamulOndalik);
                uretimMamulSatir.gToplamDovizMaliyet = Math.Round(gTumSarfDovizMaliyet, MamulOndalik);
                // The unit cost divides by entry-line quantity, so a product with distributions
                // but no entry lines shows a g total and no unit cost.
                if (gUretimToplamMiktar > 0)
                {
                    uretimMamulSatir.gBirimMaliyet = Math.Round(gTumSarfMaliyet / gUretimToplamMiktar, MamulOndalik);
                    uretimMamulSatir.gBirimDovizMaliyet = Math.Round(gTumSarfDovizMaliyet / gUretimToplamMiktar, MamulOndalik);
                }

                mamullerListesi.Add(uretimMamulSatir);
            }

            // Product rows appear in the order of mamulIdleri.
            rapor.Mamuller = mamullerListesi;
        }

        // ---------------------------------------------------------------------
        // SARFLAR / TÜKETİMLER
        // ---------------------------------------------------------------------

        private void SarfRaporlariYukle(
            string detayTur,
            List<UretimSarf> uretimSarflar,
            List<PlanlananUretimSarf> planlananSarflar,
            IzlemeAraclariUretimMaliyetToplamViewModel rapor)
        {
            // Any detayTur other than "sarf" is treated as the tüketim case, both here and in the
            // final assignment.
            List<int> mamulSarfIdleri;
            if (detayTur == "sarf")
            {
                // Ids from planned rows come first, then ids found only in recorded rows; Distinct
                // gives each material exactly one row.
                mamulSarfIdleri = planlananSarflar.Where(x => x.Tur == SarfTuru.Malzeme && x.MalzemeTuru != MalzemeTuru.TüketimMali)
                                                  .Select(x => x.SarfERPId)
                                                  .Concat(uretimSarflar.Where(x => x.Tur == SarfTuru.Malzeme && x.MalzemeTuru != MalzemeTuru.TüketimMali)
                                                                       .Select(x => x.SarfERPId))
                                                  .Distinct()
                                                  .ToList();
            }
            else
            {
                mamulSarfIdleri = planlananSarflar.Where(x => x.Tur == SarfTuru.Malzeme && x.MalzemeTuru == MalzemeTuru.TüketimMali)
                                                  .Select(x => x.SarfERPId)
                                                  .Concat(uretimSarflar.Where(x => x.Tur == SarfTuru.Malzeme && x.MalzemeTuru == MalzemeTuru.TüketimMali)
                                                                       .Select(x => x.SarfERPId))
                                                  .Distinct()
                                                  .ToList();
            }

            var sarfOranlari = new List<IzlemeAraclariUretimMaliyetViewModel>();
            // This loader runs once per section, so the slip lines are fetched separately for
            // Sarflar and for Tuketimler.
            var uretimFisSatirlar = _velnonix.UretimFisSatirDb.UretimIdIleBul(uretimSarflar.First().UretimId);

            foreach (var id in mamulSarfIdleri)
            {
                // These lookups filter only by Tur and SarfERPId, not by MalzemeTuru, so the
                // descriptive row is the first Malzeme row with that id, searching planned data
                // before recorded data.
                var sarfSatir = planlananSarflar.Where(x => x.Tur == SarfTuru.Malzeme)
                    .Any(x => x.SarfERPId == id)
                    ? (object)planlananSarflar.First(x => x.Tur == SarfTuru.Malzeme && x.SarfERPId == id)
                    : uretimSarflar.First(x => x.Tur == SarfTuru.Malzeme && x.SarfERPId == id);

                var uretimSarfSatir = new IzlemeAraclariUretimMaliyetViewModel();

                switch (sarfSatir)
                {
                    case PlanlananUretimSarf plsa:
                        uretimSarfSatir.malzemeId = id;
                        uretimSarfSatir.malzemeKod = plsa.SarfKodu;
                        uretimSarfSatir.malzemeAciklama = plsa.SarfAciklamasi;
                        uretimSarfSatir.birim = plsa.Birim;
                        break;

                    case UretimSarf ups:
                        uretimSarfSatir.malzemeId = id;
                        uretimSarfSatir.malzemeKod = ups.SarfKodu;
                        uretimSarfSatir.malzemeAciklama = ups.SarfAciklamasi;
                        uretimSarfSatir.birim = ups.Birim;
                        break;
                }

                // Quantities, costs and unit values sum every Malzeme row with this id, rounded
                // with SarfOndalik; for example, 10 units for 150 and 5 units for 60 give 210 over
                // 15, which is 14.
                if (planlananSarflar.Where(x => x.Tur == SarfTuru.Malzeme).Any(x => x.SarfERPId == id))
                {
                    var filtre = planlananSarflar.Where(x => x.Tur == SarfTuru.Malzeme && x.SarfERPId == id).ToList();
                    var miktar = filtre.Sum(x => x.Miktar ?? 0);
                    uretimSarfSatir.pMiktar = miktar;

                    if (miktar > 0)
                    {
                        uretimSarfSatir.pBirimMaliyet = Math.Round(filtre.Sum(x => x.Maliyet ?? 0) / miktar, SarfOndalik);
                        uretimSarfSatir.pBirimDovizMaliyet = Math.Round(filtre.Sum(x => x.MaliyetDoviz ?? 0) / miktar, SarfOndalik);
                    }
                    uretimSarfSatir.pToplamDovizMaliyet = Math.Round(filtre.Sum(x => x.MaliyetDoviz ?? 0), SarfOndalik);
                    uretimSarfSatir.pToplamMaliyet = Math.Round(filtre.Sum(x => x.Maliyet ?? 0), SarfOndalik);
                }

                // The b side mirrors the p side against the recorded UretimSarf rows.
                if (uretimSarflar.Where(x => x.Tur == SarfTuru.Malzeme).Any(x => x.SarfERPId == id))
                {
                    var filtre = uretimSarflar.Where(x => x.Tur == SarfTuru.Malzeme && x.SarfERPId == id).ToList();
                    var miktar = filtre.Sum(x => x.Miktar);
                    uretimSarfSatir.bMiktar = miktar;

                    if (miktar > 0)
                    {
                        uretimSarfSatir.bBirimMaliyet = Math.Round(filtre.Sum(x => x.Maliyet ?? 0) / miktar, SarfOndalik);
                        uretimSarfSatir.bBirimDovizMaliyet = Math.Round(filtre.Sum(x => x.MaliyetDoviz ?? 0) / miktar, SarfOndalik);
                    }
                    uretimSarfSatir.bToplamDovizMaliyet = Math.Round(filtre.Sum(x => x.MaliyetDoviz ?? 0), SarfOndalik);
                    uretimSarfSatir.bToplamMaliyet = Math.Round(filtre.Sum(x => x.Maliyet ?? 0), SarfOndalik);
                }

                if (uretimFisSatirlar.Count > 0)
                {
                    // The g values use only Sarf slip lines for this material and never count
                    // entry lines. If no line matches, the g fields keep their initial values.
                    var filtre = uretimFisSatirlar.Where(x => x.UretimFisTur == UretimFisTur.Sarf && x.MalzemeErpId == id).ToList();
                    if (filtre.Count > 0)
                    {
                        var toplamMaliyet = filtre.Sum(x => x.ToplamMaliyet);
                        var toplamDovizMaliyet = filtre.Sum(x => x.ToplamMaliyetDoviz);
                        var toplamMiktar = filtre.Sum(x => x.Miktar);
                        uretimSarfSatir.gMiktar = Math.Round(toplamMiktar, SarfOndalik);
                        uretimSarfSatir.gToplamMaliyet = Math.Round(toplamMaliyet, SarfOndalik);
                        uretimSarfSatir.gToplamDovizMaliyet = Math.Round(toplamDovizMaliyet, SarfOndalik);
                        if (toplamMiktar > 0)
                        {
                            uretimSarfSatir.gBirimMaliyet = Math.Round(toplamMaliyet / toplamMiktar, SarfOndalik);
                            uretimSarfSatir.gBirimDovizMaliyet = Math.Round(toplamDovizMaliyet / toplamMiktar, SarfOndalik);
                        }
                    }
                }

                // Rows follow the order of mamulSarfIdleri.
                sarfOranlari.Add(uretimSarfSatir);
            }

            if (detayTur == "sarf")
                rapor.Sarflar = sarfOranlari;
            else
                rapor.Tuketimler = sarfOranlari;
        }

        // ---------------------------------------------------------------------
        // MASRAFLAR
        // ---------------------------------------------------------------------

        private void MasrafRaporlariYukle(
            List<UretimSarf> uretimSarflar,
            List<PlanlananUretimSarf> planlananSarflar,
            IzlemeAraclariUretimMaliyetToplamViewModel rapor)
        {
            // Expense ids come from Masraf rows, planned rows first, each id once.
            var masrafSarfIdleri = planlananSarflar.Where(x => x.Tur == SarfTuru.Masraf)
                                                  .Select(x => x.SarfERPId)
                                                  .Concat(uretimSarflar.Where(x => x.Tur == SarfTuru.Masraf)
                                                                       .Select(x => x.SarfERPId))
                                                  .Distinct()
                                                  .ToList();

            var maliyetDagitimlar = _velnonix.MaliyetDagitimUretimMamulMasrafDb.UretimIdIleBul(uretimSarflar.First().UretimId);

            // Without distributions this is the same list object; with distributions, ids found
            // only in distributions are appended after it.
            var masrafIdleri = masrafSarfIdleri;
            if (maliyetDagitimlar.Count > 0)
            {
                var masrafinDagitildigiMasraflar = maliyetDagitimlar.Select(x => x.MasrafId).Distinct().ToList();
                // The union compares SarfERPId and MasrafId as plain ints, so equal numbers from
                // the two sources merge into one row.
                masrafIdleri = masrafSarfIdleri.Concat(masrafinDagitildigiMasraflar).Distinct().ToList();
            }

            var masrafDetaylari = new List<IzlemeAraclariUretimMaliyetViewModel>();

            foreach (var id in masrafIdleri)
            {
                var uretimMasrafSatir = new IzlemeAraclariUretimMaliyetViewModel();

                // Ids that came from Masraf rows take their descriptive fields from the planned
                // row, or else the recorded row. Ids found only in distributions take them from
                // the Masraf reference of the first distribution with that id.
                if (masrafSarfIdleri.Contains(id))
                {
                    var masrafSatir = planlananSarflar.Where(x => x.Tur == SarfTuru.Masraf).Any(x => x.SarfERPId == id)
                        ? (object)planlananSarflar.First(x => x.Tur == SarfTuru.Masraf && x.SarfERPId == id)
                        : uretimSarflar.First(x => x.Tur == SarfTuru.Masraf && x.SarfERPId == id);

                    switch (masrafSatir)
                    {
                        case PlanlananUretimSarf plsa:
                            uretimMasrafSatir.malzemeId = id;
                            uretimMasrafSatir.malzemeKod = plsa.SarfKodu;
                            uretimMasrafSatir.malzemeAciklama = plsa.SarfAciklamasi;
                            uretimMasrafSatir.birim = plsa.Birim;
                            break;
                        case UretimSarf ups:
                            uretimMasrafSatir.malzemeId = id;
                            uretimMasrafSatir.malzemeKod = ups.SarfKodu;
                            uretimMasrafSatir.malzemeAciklama = ups.SarfAciklamasi;
                            uretimMasrafSatir.birim = ups.Birim;
                            break;
                    }
                }
                else
                {
                    var masrafSatir = maliyetDagitimlar.First(x => x.MasrafId == id).Masraf;
                    uretimMasrafSatir.malzemeId = id;
                    uretimMasrafSatir.malzemeKod = masrafSatir.Kod;
                    uretimMasrafSatir.malzemeAciklama = masrafSatir.Aciklama;
                    uretimMasrafSatir.birim = masrafSatir.Birim;
                }

                // The p and b blocks use the same sum and unit formulas as the material rows,
                // rounded with SarfOndalik.
                if (planlananSarflar.Where(x => x.Tur == SarfTuru.Masraf).Any(x => x.SarfERPId == id))
                {
                    var filtre = planlananSarflar.Where(x => x.Tur == SarfTuru.Masraf && x.SarfERPId == id).ToList();
                    var miktar = filtre.Sum(x => x.Miktar ?? 0);
                    uretimMasrafSatir.pMiktar = miktar;
                    if (miktar > 0)
                    {
                        uretimMasrafSatir.pBirimMaliyet = Math.Round(filtre.Sum(x => x.Maliyet ?? 0) / miktar, SarfOndalik);
                        uretimMasrafSatir.pBirimDovizMaliyet = Math.Round(filtre.Sum(x => x.MaliyetDoviz ?? 0) / miktar, SarfOndalik);
                    }
                    uretimMasrafSatir.pToplamDovizMaliyet = Math.Round(filtre.Sum(x => x.MaliyetDoviz ?? 0), SarfOndalik);
                    uretimMasrafSatir.pToplamMaliyet = Math.Round(filtre.Sum(x => x.Maliyet ?? 0), SarfOndalik);
                }

                if (uretimSarflar.Where(x => x.Tur == SarfTuru.Masraf).Any(x => x.SarfERPId == id))
                {
                    var filtre = uretimSarflar.Where(x => x.Tur == SarfTuru.Masraf && x.SarfERPId == id).ToList();
                    var miktar = filtre.Sum(x => x.Miktar);
                    uretimMasrafSatir.bMiktar = miktar;
                    if (miktar > 0)
                    {
                        uretimMasrafSatir.bBirimMaliyet = Math.Round(filtre.Sum(x => x.Maliyet ?? 0) / miktar, SarfOndalik);
                        uretimMasrafSatir.bBirimDovizMaliyet = Math.Round(filtre.Sum(x => x.MaliyetDoviz ?? 0) / miktar, SarfOndalik);
                    }
                    uretimMasrafSatir.bToplamDovizMaliyet = Math.Round(filtre.Sum(x => x.MaliyetDoviz ?? 0), SarfOndalik);
                    uretimMasrafSatir.bToplamMaliyet = Math.Round(filtre.Sum(x => x.Maliyet ?? 0), SarfOndalik);
                }

                // The g side comes only from distributions: the total is this expense's
                // distributed cost, and the quantity is the products it was spread over, each
                // counted once. For example, 120 to an 8-unit product and 80 to a 2-unit product
                // gives 200 over 10, which is 20.
                if (maliyetDagitimlar.Count > 0 && maliyetDagitimlar.Any(x => x.MasrafId == id))
                {
                    var toplamMaliyet = maliyetDagitimlar.Where(x => x.MasrafId == id).Sum(x => x.Maliyet);
                    var masrafinDagitildigiMamulIdler = maliyetDagitimlar.Where(x => x.MasrafId == id)
                                                                         .Select(x => x.UretimMamulId).Distinct().ToList();
                    // UretimMamulDb is queried again for each expense that has distributions.
                    var toplamMiktar = _velnonix.UretimMamulDb.UretimIdIleBul(uretimSarflar.First().UretimId)
                                            .Where(x => masrafinDagitildigiMamulIdler.Contains(x.Id))
                                            .Sum(y => y.Miktar);

                    uretimMasrafSatir.gMiktar = Math.Round(toplamMiktar, SarfOndalik);
                    uretimMasrafSatir.gToplamMaliyet = Math.Round(toplamMaliyet, SarfOndalik);
                    // The currency g fields are set to zero because the distributions supply no
                    // currency amount.
                    uretimMasrafSatir.gToplamDovizMaliyet = 0;

                    if (toplamMiktar > 0)
                        uretimMasrafSatir.gBirimMaliyet = Math.Round(toplamMaliyet / toplamMiktar, SarfOndalik);
                    uretimMasrafSatir.gBirimDovizMaliyet = 0;
                }

                masrafDetaylari.Add(uretimMasrafSatir);
            }

            // MasrafLar lists the ids from Masraf rows first, then expenses known only from
            // distributions.
            rapor.MasrafLar = masrafDetaylari;
        }
    }
}
