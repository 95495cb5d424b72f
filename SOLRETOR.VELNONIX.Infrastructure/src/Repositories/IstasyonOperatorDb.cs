/*
 * Reconciles IstasyonOperator links from either side, by operator number or by station. Each sync
 * first fills a zero key in the incoming items, then loads the stored rows for that key, passes
 * missing items to Ekle and passes surplus rows to Sil.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class IstasyonOperatorDb : Repository<IstasyonOperator>
    {
        public IstasyonOperatorDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<IstasyonOperator> Listele()
        {
            return DbContext.IstasyonOperatorler.ToList();
        }

        public List<IstasyonOperator> OperatorNoIleBul(int operatorNo)
        {
            return DbContext.IstasyonOperatorler.Where(x => x.OperatorNo == operatorNo).ToList();
        }

        public List<IstasyonOperator> IstasyonIdIleBul(int istasyonId)
        {
            return DbContext.IstasyonOperatorler.Where(x => x.IstasyonId == istasyonId).ToList();
        }

        public void OperatordenTopluEkleGuncelleSil(int operatorNo, List<IstasyonOperator> istasyonlarOperator)
        {
            // Items without an operator number are tied to the given operator before matching, so
            // the comparisons below count them as belonging to it.
            foreach (var istasyonOperator in istasyonlarOperator)
            {
                if (istasyonOperator.OperatorNo == 0)
                {
                    istasyonOperator.OperatorNo = operatorNo;
                }
            }

            var mevcutKayitlar = operatorNo > 0 ? OperatorNoIleBul(operatorNo) : new List<IstasyonOperator>();

            // Additions match on IstasyonId alone, since every stored row already has operatorNo.
            // Removals also need the incoming item to carry operatorNo. Example: operator 4 holds
            // station 7 and is given station 7 tagged operator 9; nothing is added and the stored
            // row is removed.
            var eklenecek = istasyonlarOperator.Where(m => !mevcutKayitlar.Any(x => x.IstasyonId == m.IstasyonId && x.OperatorNo == operatorNo)).ToList();
            var silinecek = mevcutKayitlar.Where(m => !istasyonlarOperator.Any(x => x.IstasyonId == m.IstasyonId && x.OperatorNo == operatorNo)).ToList();

            eklenecek.ForEach(x => Ekle(x));
            silinecek.ForEach(x => Sil(x));
        }

        public void IstasyondanTopluEkleGuncelleSil(Istasyon istasyon, List<IstasyonOperator> istasyonlarOperator)
        {
            foreach (var istasyonOperator in istasyonlarOperator)
            {
                // Items without a station id take the station's Id. For a station with Id 0 they
                // stay 0, and the stored list is empty.
                if (istasyonOperator.IstasyonId == 0)
                {
                    istasyonOperator.IstasyonId = istasyon.Id;
                }
            }

            var mevcutKayitlar = istasyon.Id > 0 ? IstasyonIdIleBul(istasyon.Id) : new List<IstasyonOperator>();

            // Matching is by OperatorNo alone here, because all stored rows share the station.
            var eklenecek = istasyonlarOperator.Where(m => !mevcutKayitlar.Any(x => x.OperatorNo == m.OperatorNo)).ToList();
            var silinecek = mevcutKayitlar.Where(m => !istasyonlarOperator.Any(x => x.OperatorNo == m.OperatorNo)).ToList();

            eklenecek.ForEach(x => Ekle(x));
            silinecek.ForEach(x => Sil(x));
        }
    }
}
