/*
 * Reads shift rows from the context's Vardiyalar set: all of them, through a caller-supplied
 * filter, by Id, or by station through the VardiyaIstasyonlar link rows. Every list method runs
 * its query at once with ToList.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class VardiyaDb : Repository<Vardiya>
    {
        public VardiyaDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<Vardiya> Listele()
        {
            return DbContext.Vardiyalar.ToList();
        }

        public List<Vardiya> Bul(VardiyaFiltre filtre)
        {
            // Uygula receives the query before it runs, so its conditions run in the database, and
            // ToList then runs it.
            return filtre.Uygula(DbContext.Vardiyalar).ToList();
        }

        public Vardiya IdIleBul(int id)
        {
            // Returns null when no shift has this Id.
            return DbContext.Vardiyalar.FirstOrDefault(x => x.Id == id);
        }

        public List<Vardiya> IstasyonIdIleBul(int istasyonId)
        {
            return DbContext.VardiyaIstasyonlar.Include(x => x.Vardiya).Where(x => x.IstasyonId == istasyonId).Select(x => x.Vardiya).ToList();
        }
    }
}
