/*
 * Looks up the operator assignments stored for one shift and station pair in the
 * VardiyaIstasyonOperatorler set of the shared context.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class VardiyaIstasyonOperatorDb : Repository<VardiyaIstasyonOperator>
    {
        public VardiyaIstasyonOperatorDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Vardiya numarası ve istasyon numarasına göre ilişkili vardiya istasyon operatörleri getirir.
        /// </summary>
        /// <param name="vardiyaId"></param>
        /// <param name="istasyonId"></param>
        /// <returns></returns>
        public List<VardiyaIstasyonOperator> VardiyaVeIstasyonIdIleBul(int vardiyaId, int istasyonId)
        {
            // Both ids must match, and no match yields an empty list rather than null. The rows
            // come back without their Operator set, and VardiyaService fills it afterwards.
            return DbContext.VardiyaIstasyonOperatorler.Where(x => x.VardiyaId == vardiyaId && x.IstasyonId == istasyonId).ToList();
        }
    }
}
