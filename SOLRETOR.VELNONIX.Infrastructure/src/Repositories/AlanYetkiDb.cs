/*
 * Reads AlanYetki rows from the context, optionally narrowed to one AlanYetkiTuru.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class AlanYetkiDb : Repository<AlanYetki>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dbContext"></param>
        /// <param name="loggerFactory"></param>
        public AlanYetkiDb(VELNONIXDbContext dbContext, Microsoft.Extensions.Logging.ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) {

        }

        /// <summary>
        /// Alan yetkileri listeleme fonksiyonu
        /// </summary>
        /// <returns></returns>
        public List<AlanYetki> Listele(AlanYetkiTuru? tur = null)
        {
            // The whole AlanYetki table is loaded first, and the type filter below then runs in
            // memory over that list. A null tur returns every row, and an empty table gives an
            // empty list.
            var liste = DbContext.AlanYetki.ToList();
            if (tur != null)
                liste = liste.Where(x => x.Tur == tur).ToList();
             return liste;
        }
    }
}
