/*
 * Reads the values recorded under process quality-control form entries.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class ProsesKaliteKontrolFormGirisiDegerDb : Repository<ProsesKaliteKontrolFormGirisiDeger>
    {
        public ProsesKaliteKontrolFormGirisiDegerDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<ProsesKaliteKontrolFormGirisiDeger> GirisIdIleBul(int girisId)
        {
            // Returns every value row of one entry through ProsesKaliteKontrolFormGirisiId, or an
            // empty list if there are none. The related field rows are not loaded here.
            return DbContext.ProsesKaliteKontrolFormGirisiDegerleri.Where(x => x.ProsesKaliteKontrolFormGirisiId == girisId).ToList();
        }
    }
}
