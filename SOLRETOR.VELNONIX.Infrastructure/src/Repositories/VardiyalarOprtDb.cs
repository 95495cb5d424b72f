/*
 * Stores and queries which operators belong to which shift in the VARDIYALAROPRT set, keyed by
 * VardiyaNo. The membership check reuses the per-shift lookup, issuing one query per record. The
 * add method only marks new rows as Added, so they reach the database when the context's changes
 * are saved.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    /// <summary>
    /// Operatör Vardiyalarını DB de işlemeyi sağlar.
    /// </summary>
    public class VardiyalarOprtDb : Repository<VARDIYALAROPRT>
    {
        public VardiyalarOprtDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Vardiyaya tanımlı personel sayısını getirir.
        /// </summary>
        /// <param name="vardiyaId"></param>
        /// <returns></returns>
        public int VardiyaPersonelSayisiGetir(int vardiyaId)
        {
            // Count is turned into a database count, so the rows are not loaded.
            return DbContext.VARDIYALAROPRT.Where(x => x.VardiyaNo == vardiyaId).Count();
        }

        /// <summary>
        /// Operatör Vardiyalarınıda VardiyaNo göre döndürür.
        /// </summary>
        /// <param name="vardiyaId">vardiya numarası</param>
        /// <returns></returns>
        public List<VARDIYALAROPRT> VardiyaIdsiIleVardiyaOperatorleriniGetir(int vardiyaId)
        {
            return DbContext.VARDIYALAROPRT.Where(x => x.VardiyaNo == vardiyaId).ToList();
        }

        /// <summary>
        /// Vardiya listesinde seçili operatör var mı?
        /// </summary>
        /// <param name="vardiyalar">Vardiya listesi</param>
        /// <param name="secliliOperatorId">seçili operator</param>
        /// <returns></returns>
        public bool VardiyalardaSeciliOperatorTanimliMi(List<VardiyaKayit> vardiyalar, int secliliOperatorId)
        {
            // An empty list returns false, and the loop stops at the first record whose operators
            // include the id.
            foreach (var vardiya in vardiyalar)
            {
                // The record's Id is passed as the VardiyaNo to look up.
                var operatorIdleri = VardiyaIdsiIleVardiyaOperatorleriniGetir(vardiya.Id).Select(x => x.OperatorNo);
                if (operatorIdleri.Contains(secliliOperatorId))
                {
                    return true;
                }
            }

            return false;
        }

        public void VardiyaOperatorleriEkle(int vardiyaId, List<int> operatorIdleri)
        {
            // Nothing is added when vardiyaId is 0 or the list is empty.
            if (vardiyaId != 0 && operatorIdleri.Count > 0)
            {
                foreach (var operatorId in operatorIdleri)
                {
                    // Example: vardiyaId 5 with [3, 7] adds two rows, (5, 3) and (5, 7), both with
                    // GunNo 0. A repeated id adds a repeated row.
                    var operatorVardiya = new VARDIYALAROPRT();
                    operatorVardiya.GunNo = 0;
                    operatorVardiya.VardiyaNo = vardiyaId;
                    operatorVardiya.OperatorNo = operatorId;

                    DbContext.Entry(operatorVardiya).State = Microsoft.EntityFrameworkCore.EntityState.Added;
                }
            }
        }
    }
}
