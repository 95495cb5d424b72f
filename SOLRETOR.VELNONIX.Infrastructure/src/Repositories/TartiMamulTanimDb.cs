/*
 * Resolves TartiMamulTanim rows for a firm, with a fallback to a firm-wide row when a product has
 * no exact entry. It also lists rows by firm, finds a row by Id, and answers two existence checks
 * used around property sets and recipe/product pairs.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TartiMamulTanimDb : Repository<TartiMamulTanim>
    {
        #region Constructor

        public TartiMamulTanimDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        #endregion

        #region Methods

        public TartiMamulTanim MalzemeIdIleBul(short firmaNo, int receteId, int malzemeId)
        {
            // The first attempt requires an exact match on firm, recipe and product ERP id.
            var result = DbContext.TartiMamulTanimlar.Where(x => x.FirmaNO == firmaNo && x.ReceteId == receteId && x.MamulErpId == malzemeId).FirstOrDefault();

            if (result == null)
                result = DbContext.TartiMamulTanimlar.Where(x => x.FirmaNO == firmaNo && x.MamulErpId == 0).FirstOrDefault();

            return result;
        }

        public List<TartiMamulTanim> Listele(short firmaNo)
        {
            // Orders by Id so callers get a repeatable order.
            return DbContext.TartiMamulTanimlar.Where(x => x.FirmaNO == firmaNo).OrderBy(x => x.Id).ToList();
        }

        public TartiMamulTanim IdIleBul(int id)
        {
            return DbContext.TartiMamulTanimlar.Where(x => x.Id == id).FirstOrDefault();
        }

        public bool OzellikSetiKullanimdaYadaSilinebilirMi(int id)
        {
            // Returns true when no definition references this set through OzellikSetId.
            return DbContext.TartiMamulTanimlar.Where(x => x.OzellikSetId == id).Any() == false;
        }

        public bool ReceteIdVeMamulIdIleKayitVarMi(int receteId, int mamulId,short firmaNo)
        {
            // The result is negated: true means no row exists yet for this recipe, product and
            // firm, and false means one already does.
            return !DbContext.TartiMamulTanimlar.Where(x => x.ReceteId == receteId && x.MamulErpId == mamulId && x.FirmaNO == firmaNo).Any();
        }

        #endregion
    }
}
