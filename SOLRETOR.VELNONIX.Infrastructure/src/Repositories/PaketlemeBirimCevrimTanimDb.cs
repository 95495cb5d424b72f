/*
 * Reads packaging unit conversion definitions, either all of them or the one for a given unit set.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class PaketlemeBirimCevrimTanimDb : Repository<PaketlemeBirimCevrimTanim>
    {
        public PaketlemeBirimCevrimTanimDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<PaketlemeBirimCevrimTanim> Listele()
        {
            return DbContext.PaketlemeBirimCevrimTanim.ToList();
        }

        public PaketlemeBirimCevrimTanim BirimSetiIdileBul(int birimSetiId)
        {
            // Returns null when the set has no definition; because no ordering is applied, which
            // row comes back is not fixed if several rows share the set id.
            return DbContext.PaketlemeBirimCevrimTanim.Where(x => x.BirimSetiId == birimSetiId).FirstOrDefault();
        }
    }
}
