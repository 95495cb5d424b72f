/*
 * Reads a row from the version table.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class VersiyonDb : Repository<Versiyon>
    {

        public VersiyonDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }


        /// <summary>
        /// Returns the first row the database gives with no ordering, or null when the table is
        /// empty.
        /// </summary>
        public Versiyon Ilk()
        {
            return DbContext.Versiyonlar.FirstOrDefault();
        }




    }
}
