/*
 * Loads every SistemAyar row, with no filter and no ordering, through the DbContext inherited from
 * the base repository.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class SistemAyarDb : Repository<SistemAyar>
    {
        public SistemAyarDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }

        public List<SistemAyar> Listele()
        {
            return DbContext.SistemAyarlari.ToList();
        }
    }
}
