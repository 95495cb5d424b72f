/*
 * Repository for MalCikisFisSatiriKontrol rows that checks whether a control number is already
 * stored.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class MalCikisFisSatiriKontrolDb : Repository<MalCikisFisSatiriKontrol>
    {
        public MalCikisFisSatiriKontrolDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Compares the whole KontrolNo for equality and does not match on a prefix.
        /// </summary>
        public bool TekrarKontrolNoVarMi(string kontrolNo)
        {
            return DbContext.MalCikisFisSatiriKontrol.Any(x => x.KontrolNo == kontrolNo);
        }
    }
}
