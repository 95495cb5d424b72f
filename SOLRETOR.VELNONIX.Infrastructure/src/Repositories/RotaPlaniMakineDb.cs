using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
	/// <summary>
	/// Repository for the machines assigned to a route plan.
	/// </summary>
	public class RotaPlaniMakineDb : Repository<RotaPlaniMakine>
    {
        public RotaPlaniMakineDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Belirtilen Rota Plan Id'sine ait makineleri getirir
        /// </summary>
        /// <param name="rotaPlaniId">Rota Plan Id</param>
        /// <returns>Rota Plan Makine listesi</returns>
        public List<RotaPlaniMakine> RotaPlaniIdIleBul(int rotaPlaniId)
        {
            // Ekipmanlarıyla birlikte getir.
            return DbContext.RotaPlaniMakineler
                .Include(x => x.Ekipmanlar)
                .Where(x => x.RotaPlaniId == rotaPlaniId)
                .ToList();
        }
    }
}
