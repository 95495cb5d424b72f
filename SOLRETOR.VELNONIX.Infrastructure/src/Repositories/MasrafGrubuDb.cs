/*
 * Reads expense groups: either the whole table, unfiltered and unordered, or a single group by id,
 * which is null when it does not exist.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class MasrafGrubuDb : Repository<MasrafGrubu>
    {
        public MasrafGrubuDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<MasrafGrubu> Bul()
        {
            // Every row is read into memory in one query, with no paging.
            return DbContext.MasrafGruplari.ToList();
        }

        public MasrafGrubu IdIleBul(int id)
        {
            return DbContext.MasrafGruplari.Where(x => x.Id == id).FirstOrDefault();
        }
    }
}
