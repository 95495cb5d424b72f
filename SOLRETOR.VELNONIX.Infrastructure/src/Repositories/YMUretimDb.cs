/*
 * Finds semi-finished production records by their parent production reference or by their own
 * reference, and can mark the latter for deletion.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class YMUretimDb : Repository<YM_URETIM>
    {
        public YMUretimDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }


        public List<YM_URETIM> UstUretimReferasileBul(int ustUref)
        {
            return DbContext.YM_URETIM.Where(x => x.ustUretimReferansi == ustUref).ToList();

        }

        /// <summary>
        /// Contains on the list becomes an IN clause, so one query covers every parent reference.
        /// </summary>
        public List<YM_URETIM> UstUretimReferaslarileBul(List<int> ustUrefler)
        {
            return DbContext.YM_URETIM.Where(x => ustUrefler.Contains(x.ustUretimReferansi)).ToList();
        }

        public List<YM_URETIM> YMUretimRefileBul(int ymUref)
        {


            return DbContext.YM_URETIM.Where(x => x.yariMamulUretimReferansi == ymUref).ToList();


        }

        /// <summary>
        /// Each matching record is loaded and marked Deleted on the context. The rows are only
        /// removed when the context's changes are saved, which this method does not do.
        /// </summary>
        public void UretimRefileSil(int ymUref)
        {
            foreach (var item in YMUretimRefileBul(ymUref))
            {
                DbContext.Entry(item).State = EntityState.Deleted;
            }



        }


    }
}
