/*
 * Reads and saves offer configurator compatibility between ERP special codes: for a given type
 * (KanatTipi or SacTipi) it pairs main codes with sub codes taken from a firm's LG_FFF_SPECODES.
 * TeklifKonfiguratorUyumlulukTabloAl turns the stored pairs into one row per sub code with a
 * checked flag. TeklifKonfiguratorUyumlulukKaydet takes such rows back, expands them into pairs
 * through TabloyuListeyeDonustur, and syncs the stored records for that type by adding and
 * deleting only the differences. All reads and writes go through the injected VELNONIXUnitOfWork,
 * and nothing is persisted until its SaveChanges call at the end of the save.
 */
using SOLRETOR.Logo.Models;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class TeklifService
    {
        /// <summary>
        /// Unit of work that gives both the configurator tables and the per-firm ERP context; the
        /// save method commits through it.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<TeklifService> _logger;

        public TeklifService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<TeklifService>();
        }

        /// <summary>
        /// Builds the checkbox table for one type. When ayarlar is null the stored configurator
        /// settings are loaded; they decide which of the five special code fields the main and sub
        /// codes come from. firmaNo picks the ERP firm context and defaults to 1. A type other than
        /// KanatTipi or SacTipi throws ArgumentException.
        /// </summary>
        public List<TeklifKonfiguratorUyumlulukViewModel> TeklifKonfiguratorUyumlulukTabloAl(TeklifKonfiguratorUyumlulukTur tur, TeklifKonfiguratorAyar ayarlar = null, short firmaNo = 1)
        {
            if (ayarlar == null)
            {
                ayarlar = _velnonix.TeklifKonfiguratorAyarDb.TeklifKonfiguraAyariniAl();
            }
            // One filter object is reused for both queries in the SacTipi branch, which is why
            // each branch there sets all five flags rather than only the chosen one.
            var filtre = new SOLRETOR.Logo.Filters.OzelKodFiltre();
            var liste = _velnonix.TeklifKonfiguratorUyumlulukDb.TurIleBul(tur);
            List<LG_FFF_SPECODES> anaKodlar;
            List<LG_FFF_SPECODES> altKodlar;

            // For wing type, main codes are the material group codes and sub codes are those in
            // the special code field named by KanatOzelKodAlan; each flag is true only for the
            // matching field.
            if (tur == TeklifKonfiguratorUyumlulukTur.KanatTipi)
            {
                anaKodlar = _velnonix.ErpContext.GetFirmContext(firmaNo).SPECODES.MalzemeGrupKodlariniListele();
                filtre.OzelKod1 = ayarlar.KanatOzelKodAlan == KonfiguratorOzelKodAlan.OzelKod1;
                filtre.OzelKod2 = ayarlar.KanatOzelKodAlan == KonfiguratorOzelKodAlan.OzelKod2;
                filtre.OzelKod3 = ayarlar.KanatOzelKodAlan == KonfiguratorOzelKodAlan.OzelKod3;
                filtre.OzelKod4 = ayarlar.KanatOzelKodAlan == KonfiguratorOzelKodAlan.OzelKod4;
                filtre.OzelKod5 = ayarlar.KanatOzelKodAlan == KonfiguratorOzelKodAlan.OzelKod5;
                altKodlar = _velnonix.ErpContext.GetFirmContext(firmaNo).SPECODES.Bul(filtre);
            }
            else if (tur == TeklifKonfiguratorUyumlulukTur.SacTipi)
            {
                // For sheet type, main codes are the codes in the wing special code field and sub
                // codes come from the field named by SacOzelKodAlan. If a setting matches none of
                // the five values, no branch runs and the filter keeps the flags it already had.
                if (ayarlar.KanatOzelKodAlan == KonfiguratorOzelKodAlan.OzelKod1)
                {
                    filtre.OzelKod1 = true;
                    filtre.OzelKod2 = false;
                    filtre.OzelKod3 = false;
                    filtre.OzelKod4 = false;
                    filtre.OzelKod5 = false;
                }
                else if (ayarlar.KanatOzelKodAlan == KonfiguratorOzelKodAlan.OzelKod2)
                {
                    filtre.OzelKod1 = false;
                    filtre.OzelKod2 = true;
                    filtre.OzelKod3 = false;
                    filtre.OzelKod4 = false;
                    filtre.OzelKod5 = false;
                }
                else if (ayarlar.KanatOzelKodAlan == KonfiguratorOzelKodAlan.OzelKod3)
                {
                    filtre.OzelKod1 = false;
                    filtre.OzelKod2 = false;
                    filtre.OzelKod3 = true;
                    filtre.OzelKod4 = false;
                    filtre.OzelKod5 = false;
                }
                else if (ayarlar.KanatOzelKodAlan == KonfiguratorOzelKodAlan.OzelKod4)
                {
                    filtre.OzelKod1 = false;
                    filtre.OzelKod2 = false;
                    filtre.OzelKod3 = false;
                    filtre.OzelKod4 = true;
                    filtre.OzelKod5 = false;
                }
                else if (ayarlar.KanatOzelKodAlan == KonfiguratorOzelKodAlan.OzelKod5)
                {
                    filtre.OzelKod1 = false;
                    filtre.OzelKod2 = false;
                    filtre.OzelKod3 = false;
                    filtre.OzelKod4 = false;
                    filtre.OzelKod5 = true;
                }
                anaKodlar = _velnonix.ErpContext.GetFirmContext(firmaNo).SPECODES.Bul(filtre);
                if (ayarlar.SacOzelKodAlan == KonfiguratorOzelKodAlan.OzelKod1)
                {
                    filtre.OzelKod1 = true;
                    filtre.OzelKod2 = false;
                    filtre.OzelKod3 = false;
                    filtre.OzelKod4 = false;
                    filtre.OzelKod5 = false;
                }
                else if (ayarlar.SacOzelKodAlan == KonfiguratorOzelKodAlan.OzelKod2)
                {
                    filtre.OzelKod1 = false;
                    filtre.OzelKod2 = true;
                    filtre.OzelKod3 = false;
                    filtre.OzelKod4 = false;
                    filtre.OzelKod5 = false;
                }
                else if (ayarlar.SacOzelKodAlan == KonfiguratorOzelKodAlan.OzelKod3)
                {
                    filtre.OzelKod1 = false;
                    filtre.OzelKod2 = false;
                    filtre.OzelKod3 = true;
                    filtre.OzelKod4 = false;
                    filtre.OzelKod5 = false;
                }
                else if (ayarlar.SacOzelKodAlan == KonfiguratorOzelKodAlan.OzelKod4)
                {
                    filtre.OzelKod1 = false;
                    filtre.OzelKod2 = false;
                    filtre.OzelKod3 = false;
                    filtre.OzelKod4 = true;
                    filtre.OzelKod5 = false;
                }
                else if (ayarlar.SacOzelKodAlan == KonfiguratorOzelKodAlan.OzelKod5)
                {
                    filtre.OzelKod1 = false;
                    filtre.OzelKod2 = false;
                    filtre.OzelKod3 = false;
                    filtre.OzelKod4 = false;
                    filtre.OzelKod5 = true;
                }
                altKodlar = _velnonix.ErpContext.GetFirmContext(firmaNo).SPECODES.Bul(filtre);
            }
            else
            {
                throw new System.ArgumentException($"{tur} türü tanımlı değil");
            }

            var viewModelList = new List<TeklifKonfiguratorUyumlulukViewModel>();
            // With no main codes or no sub codes there is nothing to pair, so an empty table is
            // returned instead of rows that are all unchecked.
            if (anaKodlar.Count == 0 || altKodlar.Count == 0)
            {
                return viewModelList;
            }

            // One row per sub code; it is checked when any stored record links it to any current
            // main code. Example: stored (A, x), main codes A and B, sub codes x and y give x
            // checked and y unchecked. Stored records whose main code is no longer listed do not
            // count.
            foreach (var kod in altKodlar)
            {
                var viewModel = new TeklifKonfiguratorUyumlulukViewModel
                {
                    Kod = kod.SPECODE,
                    OzelKod = anaKodlar.Any(anaKod => liste.Any(x => x.ANATURKODU == anaKod.SPECODE && x.KOD == kod.SPECODE))
                };
                viewModelList.Add(viewModel);
            }

            return viewModelList;
        }

        /// <summary>
        /// Expands table rows into stored records. A null or empty list throws
        /// ArgumentOutOfRangeException. Each checked row whose Kod is among the sub codes yields
        /// one record per main code; unchecked rows and codes not in the list yield nothing.
        /// Example: main codes A and B with row x checked give (A, x) and (B, x).
        /// </summary>
        public List<TeklifKonfiguratorUyumluluk> TabloyuListeyeDonustur(TeklifKonfiguratorUyumlulukTur tur, List<TeklifKonfiguratorUyumlulukViewModel> viewModelList, short firmaNo)
        {
            if (viewModelList == null || !viewModelList.Any())
            {
                throw new System.ArgumentOutOfRangeException("viewModelList");
            }

            _velnonix.TeklifKonfiguratorAyarDb.TeklifKonfiguraAyariniAl();
            List<LG_FFF_SPECODES> anaKodlar;
            List<LG_FFF_SPECODES> altKodlar;

            // Here both lists come from the listing methods, not the settings-based filter: group
            // codes and material special codes for wing type, material special codes on both sides
            // for sheet type.
            if (tur == TeklifKonfiguratorUyumlulukTur.KanatTipi)
            {
                anaKodlar = _velnonix.ErpContext.GetFirmContext(firmaNo).SPECODES.MalzemeGrupKodlariniListele();
                altKodlar = _velnonix.ErpContext.GetFirmContext(firmaNo).SPECODES.MalzemeOzelKodlariniListele();
            }
            else if (tur == TeklifKonfiguratorUyumlulukTur.SacTipi)
            {
                anaKodlar = _velnonix.ErpContext.GetFirmContext(firmaNo).SPECODES.MalzemeOzelKodlariniListele();
                altKodlar = _velnonix.ErpContext.GetFirmContext(firmaNo).SPECODES.MalzemeOzelKodlariniListele();
            }
            else
            {
                throw new System.ArgumentException($"{tur} türü tanımlı değil");
            }

            var liste = new List<TeklifKonfiguratorUyumluluk>();

            foreach (var viewModel in viewModelList)
            {
                var kod = viewModel.Kod;
                var altKod = altKodlar.FirstOrDefault(x => x.SPECODE == kod);

                if (altKod != null)
                {
                    foreach (LG_FFF_SPECODES anaKod in anaKodlar)
                    {
                        if (viewModel.OzelKod)
                        {
                            var kayit = new TeklifKonfiguratorUyumluluk
                            {
                                TUR = tur,
                                ANATURKODU = anaKod.SPECODE,
                                KOD = kod
                            };
                            liste.Add(kayit);
                        }
                    }
                }
            }

            return liste;
        }

        /// <summary>
        /// Saves the edited table for one type by diffing it against what is stored. A null table
        /// throws here; an empty one throws inside TabloyuListeyeDonustur, so a table cannot be
        /// used to clear every record of a type.
        /// </summary>
        public void TeklifKonfiguratorUyumlulukKaydet(TeklifKonfiguratorUyumlulukTur tur, List<TeklifKonfiguratorUyumlulukViewModel> table, short firmaNO)
        {
            if (table == null)
            {
                throw new System.ArgumentOutOfRangeException("table");
            }

            var mevcutKayitlar = _velnonix.TeklifKonfiguratorUyumlulukDb.TurIleBul(tur);
            var yeniKayitlar = TabloyuListeyeDonustur(tur, table, firmaNO);

            // Records are matched with EsitMi, so a pair already stored is neither added again nor
            // deleted. Example: stored (A, x) and (A, y) against new (A, x) and (B, x) add (B, x)
            // and delete (A, y).
            var eklenecekler = yeniKayitlar.Where(x => !mevcutKayitlar.Any(y => y.EsitMi(x))).ToList();
            var silinecekler = mevcutKayitlar.Where(x => !yeniKayitlar.Any(y => y.EsitMi(x))).ToList();

            eklenecekler.ForEach(kayit => _velnonix.TeklifKonfiguratorUyumlulukDb.Ekle(kayit));
            silinecekler.ForEach(kayit => _velnonix.TeklifKonfiguratorUyumlulukDb.Sil(kayit));

            // The adds and deletes above are only staged; this single SaveChanges writes them
            // together.
            _velnonix.SaveChanges();
        }
    }
}
