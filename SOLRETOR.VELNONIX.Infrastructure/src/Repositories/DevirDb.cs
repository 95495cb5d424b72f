/*
 * Reads transfer records and answers whether a transfer of a given type from one firm to a target
 * firm already exists.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class DevirDb : Repository<Devir>
    {
        public DevirDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<Devir> Listele()
        {
            return DbContext.Devir.ToList();
        }

        /// <summary>
        /// Listele loads the whole table, and the match on type, firm and target firm then runs in
        /// memory.
        /// </summary>
        public bool DevirYapilmis(DevirTur devirTuru, short firma, short hedefFirma)
        {
            return Listele().Any(x => x.Tur == devirTuru && x.FirmaNo == firma && x.HedefFirmaNo == hedefFirma);
        }
    }
}
