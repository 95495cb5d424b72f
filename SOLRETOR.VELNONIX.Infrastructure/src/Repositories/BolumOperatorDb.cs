/*
 * Reads BolumOperator link rows and brings a Bolum's set of operators in line with a new list by
 * comparing OperatorNo values.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class BolumOperatorDb : Repository<BolumOperator>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dbContext"></param>
        /// <param name="loggerFactory"></param>
        public BolumOperatorDb(VELNONIXDbContext dbContext, Microsoft.Extensions.Logging.ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }

        public List<BolumOperator> ToList()
        {
            return DbContext.BolumOperatorler.ToList();
        }

        public List<BolumOperator> BolumIdIleBul(int bolumId)
        {
            return DbContext.BolumOperatorler.Where(x => x.BolumId == bolumId).ToList();
        }

        public List<BolumOperator> OperatorNoIleBul(int operatorNo)
        {
            return DbContext.BolumOperatorler.Where(x => x.OperatorNo == operatorNo).ToList();
        }

        public void TopluEkleGuncelleSil(Bolum bolum, List<BolumOperator> operatorler)
        {
            // A Bolum without a positive Id has no stored links yet, so everything in operatorler
            // counts as new.
            List<BolumOperator> mevcutKayitlar = bolum.Id > 0 ? BolumIdIleBul(bolum.Id) : new List<BolumOperator>();
            // Ekleme
            var eklenecekler = operatorler.Where(m => !mevcutKayitlar.Any(x => x.OperatorNo == m.OperatorNo)).ToList();
            // Silme
            var silinecekler = mevcutKayitlar.Where(m => !operatorler.Any(x => x.OperatorNo == m.OperatorNo)).ToList();
            // Rows present in both lists are left alone, and only the OperatorNo difference is
            // applied. For example, stored {1,2} and incoming {2,3} add 3 and remove 1. Added rows
            // go to Ekle as given; their BolumId is not set here.
            eklenecekler.ForEach(x => Ekle(x));
            silinecekler.ForEach(x => Sil(x));
        }
    }
}
