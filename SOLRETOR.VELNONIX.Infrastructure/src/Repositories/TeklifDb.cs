/*
 * Reads quotes. Listele loads the Teklif table without related data, while IdIleBul eagerly loads
 * one quote together with its Mamuller and Sarflar collections.
 */
using System.Collections.Generic;
using System.Linq;

using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TeklifDb : Repository<Teklif>
    {
        public TeklifDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }

        public List<Teklif> Listele() 
        {
            return DbContext.Teklif.ToList();
        }

        /// <summary>
        /// Returns null when no quote has this id.
        /// </summary>
        public Teklif IdIleBul(int id)
        {
            return DbContext.Teklif.Include(x => x.Mamuller).Include(x=>x.Sarflar).Where(x => x.Id == id).FirstOrDefault();    
        }
    }
}
