/*
 * Reads Tarif rows by Id or by Kod and answers two checks: whether a code already exists, and
 * whether a recipe can be deleted. A recipe can be deleted only when no route plan, recipe route
 * plan or work order refers to it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TarifDb : Repository<Tarif>
    {
        #region Constructor

        public TarifDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        #endregion

        #region Methods

        public List<Tarif> Listele()
        {
            return DbContext.Tarifler.ToList();
        }

        public Tarif IdIleBul(int id)
        {
            return DbContext.Tarifler.Where(x => x.Id == id).FirstOrDefault();
        }

        public bool TarifSilinebilirMi(int tarifId)
        {
            // Each referencing table is checked with its own existence query, in this order. The
            // first match returns false without running the remaining queries. An id referenced
            // nowhere, including one with no Tarifler row at all, yields true.
            if (DbContext.RotaPlanlari.Where(x => x.TarifId == tarifId).Any()) return false;
            if (DbContext.ReceteRotaPlanlari.Where(x => x.TarifId == tarifId).Any()) return false;
            if (DbContext.IsEmirleri.Where(x => x.TarifId == tarifId).Any()) return false;

            return true;
        }

        public bool TarifKoduVarMi(string kod)
        {
            // The code is compared with plain equality in the query, so whether case or trailing
            // spaces count depends on the database collation.
            return DbContext.Tarifler.Where(x => x.Kod == kod).Any();
        }

        public Tarif KoduIleBul(string kod)
        {
            // Returns the first matching row, or null. No ordering is applied, so if several rows
            // share the code, which one comes back is not fixed.
            return DbContext.Tarifler.Where(x => x.Kod == kod).FirstOrDefault();
        }

        #endregion
    }
}
