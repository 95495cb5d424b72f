using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class VardiyaIstasyonDb : Repository<VardiyaIstasyon>
    {
        public VardiyaIstasyonDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Vardiya numarasına göre ilişkili vardiya istasyon ilşkilerini getirir.
        /// </summary>
        /// <param name="vardiyaId"></param>
        /// <returns></returns>
        public List<VardiyaIstasyon> VardiyaIdIleBul(int vardiyaId)
        {
            // Each link comes back with its shift and station loaded, so callers can read both
            // without more queries; an unknown id gives an empty list.
            return DbContext.VardiyaIstasyonlar.Where(x => x.VardiyaId == vardiyaId).Include(x => x.Vardiya).Include(x => x.Istasyon).ToList();
        }

        /// <summary>
        /// İstasyon numarasına göre ilişkili vardiya istasyonlarını getirir.
        /// </summary>
        /// <param name="istasyonId"></param>
        /// <returns></returns>
        public List<VardiyaIstasyon> IstasyonIdIleBul(int istasyonId)
        {
            // Same shape as the shift lookup but keyed on station; a station with no shifts gives
            // an empty list.
            return DbContext.VardiyaIstasyonlar.Where(x => x.IstasyonId == istasyonId).Include(x => x.Vardiya).Include(x => x.Istasyon).ToList();
        }
    }
}
