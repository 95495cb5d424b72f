/*
 * Reads operation–operator links and brings the operators attached to one operation in line with
 * an incoming list, matching incoming and stored rows by operator number.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OperasyonOperatorDb : Repository<OperasyonOperator>
    {
        public OperasyonOperatorDb(VELNONIXDbContext dbContext
            , ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        { }


        public List<OperasyonOperator> Listele()
           => DbContext.OperasyonOperatorler.ToList();
        public List<OperasyonOperator> OperatorNoIleBul(int operatorNo)
           => DbContext.OperasyonOperatorler.Where(x => x.OperatorNo == operatorNo).ToList();
        public List<OperasyonOperator> OperasyonIdIleBul(int operasyonId)
           => DbContext.OperasyonOperatorler.Where(x => x.OperasyonId == operasyonId).ToList();

        public void TopluEkleGuncelleSil(Operasyon operasyon
            , List<OperasyonOperator> operasyonlarOperator)
        {
            // Incoming links with OperasyonId 0 take the operation's id first, so new rows are
            // tied to it before the comparison runs.
            foreach (var model in operasyonlarOperator)
                if (model.OperasyonId == 0)
                    model.OperasyonId = operasyon.Id;

            // An operation without a positive Id has no stored links, so the whole incoming list
            // is added and nothing is removed.
            var mevcutKayitlar = operasyon.Id > 0 ? OperasyonIdIleBul(operasyon.Id) : new List<OperasyonOperator>();
            var ilaveEdilecekler = operasyonlarOperator
                .Where(m => !mevcutKayitlar.Any(x => x.OperatorNo == m.OperatorNo))
                .ToList();
            // Example: stored operators 10 and 20 with incoming 20 and 30 add 30 and remove 10;
            // operator 20 keeps its stored row unchanged.
            var silinecekler = mevcutKayitlar
                .Where(m => !operasyonlarOperator.Any(x => x.OperatorNo == m.OperatorNo))
                .ToList();

            // Additions are passed to Ekle before removals are passed to Sil.
            ilaveEdilecekler.ForEach(x => Ekle(x));
            silinecekler.ForEach(x => Sil(x));
        }
    }
}
