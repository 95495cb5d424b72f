/*
 * Reads ROY rows, either every row through Listele or the rows of one route through RotaIdIleBul.
 */
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class RoyDb : Repository<ROY>
    {
        public RoyDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }

        public List<ROY> Listele()
        {
            return DbContext.ROY.ToList();
        }

        public List<ROY> RotaIdIleBul(int rotaId)
        {
            // Rows are sorted by OperasyonSirasi, so values 30, 10, 20 come back as 10, 20, 30;
            // rows sharing a value have no fixed order.
            return DbContext.ROY.Where(x => x.RotaId == rotaId).OrderBy(x => x.OperasyonSirasi).ToList();
        }
    }
}
