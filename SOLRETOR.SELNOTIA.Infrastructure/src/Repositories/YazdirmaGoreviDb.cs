/*
 * Repository for print jobs, read by a printer machine to find its pending work and updated after
 * printing. Ekle and Guncelle only set tracked state for the next save.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class YazdirmaGoreviDb : Repository<YazdirmaGorevi>
    {
        public YazdirmaGoreviDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Returns unprinted jobs for this printer machine created in the last ten minutes by the
        /// local clock; a job created eleven minutes ago is never returned, even if still
        /// unprinted.
        /// </summary>
        public List<YazdirmaGorevi> YazdirilacakGorevleriBul(string yaziciPC)
        {
            return DbContext.YazdirmaGorevi.Where(x => !x.Yazdirildi &&
                x.OlusturmaTarihi >= DateTime.Now.AddMinutes(-10) &&
                x.YaziciPC == yaziciPC)
                .ToList();
        }

        public void Ekle(YazdirmaGorevi yazdirmaGorevi)
        {
            DbContext.Entry(yazdirmaGorevi).State = EntityState.Added;
        }

        public void Guncelle(YazdirmaGorevi yazdirmaGorevi)
        {
            DbContext.Entry(yazdirmaGorevi).State = EntityState.Modified;
        }
    }
}
