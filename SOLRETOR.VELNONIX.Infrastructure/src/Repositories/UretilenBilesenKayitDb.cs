/*
 * Reads UretilenBilesenKayit rows by Id and checks whether a given unique code is already stored
 * on any record.
 */
using System.Linq;

using Microsoft.Extensions.Logging;

using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class UretilenBilesenKayitDb : Repository<UretilenBilesenKayit>
    {
        public UretilenBilesenKayitDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }

        /// <summary>
        /// Returns null when no row has this Id.
        /// </summary>
        public UretilenBilesenKayit IdIleBul(int id)
        {
            return DbContext.UretilenBilesenKayitlari.FirstOrDefault(x => x.Id == id);
        }

        public bool BenzersizKodVarMi(string benzersizKod) 
        {
            // A null, empty or whitespace code returns false without querying, so a blank code is
            // never reported as present.
            if (string.IsNullOrWhiteSpace(benzersizKod)) 
            {
                return false;
            }
            // True as soon as one stored record has a BenzersizKod equal to the given code.
            if (DbContext.UretilenBilesenKayitlari.Any(x => x.BenzersizKod == benzersizKod))
            {
                return true;
            }
            else 
            {
                return false;
            }
        }
    }
}
