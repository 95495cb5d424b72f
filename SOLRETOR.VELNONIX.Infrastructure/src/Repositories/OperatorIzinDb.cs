/*
 * Queries operator leave records by current time, operator and date range, and stages leave
 * inserts and deletes on the shared DbContext. Every range test treats start and end dates as
 * inclusive. CakisanIzinleriBul builds on OperatoreAitIzinleriAl, so its overlap check runs in
 * memory over that operator's leaves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OperatorIzinDb : Repository<OperatorIzin>
    {
        public OperatorIzinDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
        public List<OperatorIzin> Listele()
        {
            return DbContext.OperatorIzinleri.ToList();
        }

        public List<OperatorIzin> AktifIzinleriAl()
        {
            // A leave counts as active when the current moment lies between its start and end,
            // with both bounds included.
            return DbContext.OperatorIzinleri.Where(x => x.IzinBaslamaTarih <= DateTime.Now && x.IzinBitisTarih >= DateTime.Now).ToList();
        }

        public List<OperatorIzin> PasifIzinleriAl()
        {
            // The exact negation of the active test: leaves that have not started yet or have
            // already ended.
            return DbContext.OperatorIzinleri.Where(x => x.IzinBaslamaTarih > DateTime.Now || x.IzinBitisTarih < DateTime.Now).ToList();

        }

        public List<OperatorIzin> OperatoreAitIzinleriAl(int operatorId)
        {
            return DbContext.OperatorIzinleri.Where(x => x.OperatorNo == operatorId).ToList();
        }

        public List<OperatorIzin> IzinIdleriIleIzinleriAl(List<int> izinIdleri)
        {
            return DbContext.OperatorIzinleri.Where(x => izinIdleri.Contains(x.Id)).ToList();
        }
        
        /// <summary>
        /// Entries are only marked Added here, and Deleted in IzinleriSil; both methods leave
        /// saving to the caller.
        /// </summary>
        public void IzinleriEkle(List<OperatorIzin> eklenecekIzinler)
        {
            if (eklenecekIzinler.Count > 0)
            {
                foreach (var item in eklenecekIzinler)
                {
                    DbContext.Entry(item).State = Microsoft.EntityFrameworkCore.EntityState.Added;
                }
            }
        }

        public void IzinleriSil(List<OperatorIzin> silinecekIzinler)
        {
            if (silinecekIzinler.Count > 0)
            {
                foreach (var item in silinecekIzinler)
                {
                    DbContext.Entry(item).State = Microsoft.EntityFrameworkCore.EntityState.Deleted;
                }
            }
        }

        /// <summary>
        /// Two ranges overlap when each starts no later than the other ends. A leave from day 10 to
        /// 20 overlaps a query from day 20 to 25 because touching ends count.
        /// </summary>
        public List<OperatorIzin> CakisanIzinleriBul(DateTime baslangicTarihi, DateTime bitisTarihi, int operatorId)
        {
            return OperatoreAitIzinleriAl(operatorId).Where(izin => baslangicTarihi <= izin.IzinBitisTarih && izin.IzinBaslamaTarih <= bitisTarihi).ToList();
        }

        public bool IlgiliTarihlerteOperatorIzniTanimliMi(DateTime baslangicTarihi, DateTime bitisTarihi, int operatorId)
        {
            return CakisanIzinleriBul(baslangicTarihi, bitisTarihi, operatorId).Count > 0;
        }

        public List<OperatorIzin> TarihAraligiIleBul(DateTime baslangic, DateTime bitis)
        {
            // The same inclusive overlap test as CakisanIzinleriBul, but run by the database
            // across all operators.
            return DbContext.OperatorIzinleri.Where(x => x.IzinBaslamaTarih <= bitis && baslangic <= x.IzinBitisTarih).ToList();
        }
    }
}
