/*
 * Read-only queries over HariciVeriTanimlari in VELNONIXDbContext: the full list, and single-row
 * lookup by Id or by exact Aciklama text.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class HariciVeriTanimDb : Repository<HariciVeriTanim>
    {
        public HariciVeriTanimDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<HariciVeriTanim> Listele()
        {
            return DbContext.HariciVeriTanimlari.ToList();
        }

        public HariciVeriTanim IdIleBul(int id)
        {
            return DbContext.HariciVeriTanimlari.Where(x => x.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// Returns the first row whose Aciklama equals the argument, or null. If several rows share
        /// the text, which one comes back depends on database order.
        /// </summary>
        public HariciVeriTanim AciklamaIleBul(string aciklama)
        {
            return DbContext.HariciVeriTanimlari.Where(x => x.Aciklama == aciklama).FirstOrDefault();
        }
    }
}
