/*
 * Answers two recipe questions for a company number: whether a product has any recipe, or at least
 * two distinct ones, and which workplace and warehouse numbers a recipe filter may keep under a
 * user's ERP permissions. Both methods read through the shared unit of work; the first can search
 * a caller-supplied list instead of the database.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class ReceteService
    {
        #region Properties

        private readonly VELNONIXUnitOfWork _velnonix;

        private readonly ILogger<ReceteService> _logger;

        #endregion

        #region Constructors

        public ReceteService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<ReceteService>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Collects distinct recipe ids that list the material as type Mamul. With alternatifVarmi
        /// true it needs a second distinct id: ids {5,5,8} become {5,8}, Skip(1) leaves 8, so it
        /// returns true.
        /// </summary>
        public bool MalzemeninRecetesiVarmi(int mamulErpId, short firmaNo, bool alternatifVarmi = false, List<ReceteMamul> receteMamulListesi = null)
        {
            // When a list is supplied, firmaNo plays no part in the match.
            var receteIdler = (receteMamulListesi != null ?
                                receteMamulListesi.Where(x => x.MamulERPId == mamulErpId && x.Tur == MamulTuru.Mamul)
                                    .ToList() :
                                _velnonix.ReceteMamulDb.Bul(firmaNo, new ReceteMamulFiltre()
                                {
                                    MalzemeId = mamulErpId,
                                    Tur = MamulTuru.Mamul
                                }))
                            .Select(x => x.ReceteId)
                            .Distinct();

            return alternatifVarmi ? receteIdler.Skip(1).Any() : receteIdler.Any();
        }

        public void ReceteKullaniciErpYetkileriniAl(ref ReceteFiltre receteFiltre, int kullaniciId, short firmaNo)
        {
            var isyeriNolari = _velnonix.ERPYetkiDb.Bul(kullaniciId, ERPYetkiTuru.Isyeri, firmaNo, 1).Select(x => x.IsyeriNo).Distinct().ToList();
            var ambarNolari = _velnonix.ERPYetkiDb.Bul(kullaniciId, ERPYetkiTuru.Ambar, firmaNo, 1).Select(x => x.AmbarNo).Distinct().ToList();

            if (isyeriNolari.Any())
            {
                // An empty permission list leaves the filter unchanged. A non-empty filter is
                // intersected, so {1,2} with permissions {2,3} becomes {2}. An empty filter takes
                // every permitted number.
                receteFiltre.IsyeriNolari = (receteFiltre.IsyeriNolari.Any() ? receteFiltre.IsyeriNolari.Intersect(isyeriNolari).ToList() : isyeriNolari);
            }

            if (ambarNolari.Any())
            {
                receteFiltre.AmbarNolari = (receteFiltre.AmbarNolari.Any() ? receteFiltre.AmbarNolari.Intersect(ambarNolari).ToList() : ambarNolari);
            }
        }

        #endregion
    }
}
