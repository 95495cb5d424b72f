/*
 * Pages through and trims the Logs table of the VELNONIX_LOGS database with raw SQL run through
 * the main context.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class DebugLogDb : Repository<DebugLog>
    {
        public DebugLogDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Pages are 1-based and newest first by Id: page 3 with 20 rows skips 40 rows and returns
        /// rows 41 to 60. A second query counts the whole table to give the total.
        /// </summary>
        public (List<DebugLog> Logs, int Count) SayfaNoIleBul(int sayfaNo, int satirAdedi)
        {
            var liste = DbContext
                .DebugLogs
                .FromSqlRaw("SELECT * FROM [VELNONIX_LOGS].[dbo].[Logs]")
                .OrderByDescending(x => x.Id)
                .Skip((sayfaNo - 1) * satirAdedi)
                .Take(satirAdedi)
                .ToList();

            int count = DbContext
                .DebugLogs
                .FromSqlRaw("SELECT * FROM [VELNONIX_LOGS].[dbo].[Logs]").Count();

            return (liste, count);
        }

        /// <summary>
        /// Keeps the given number of rows: with 1000 rows and 200 to keep, 800 are deleted. At or
        /// under the limit nothing is deleted, and 0 deletes every row.
        /// </summary>
        public void LogKayitlariniSil(int kalacakLogSayisi)
        {
            // A negative count is rejected before any SQL is built.
            if (kalacakLogSayisi < 0)
            {
                throw new System.ArgumentOutOfRangeException(nameof(kalacakLogSayisi));
            }
            string deleteSql = $@"
                        DECLARE @Count bigint
                        SELECT @Count = COUNT(*) FROM [VELNONIX_LOGS].[dbo].[Logs]
                        IF @Count > {kalacakLogSayisi}
                        BEGIN
                            DELETE TOP (@Count - {kalacakLogSayisi}) FROM [VELNONIX_LOGS].[dbo].[Logs]
                        END";
            DbContext.Database.ExecuteSqlRaw(deleteSql);
        }
    }
}
