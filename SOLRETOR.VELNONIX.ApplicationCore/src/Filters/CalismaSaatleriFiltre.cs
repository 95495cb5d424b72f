/*
 * Narrows an IQueryable of CalismaSaati rows by optional bounds on the Baslangic and Bitis times
 * and by VardiyaId, and leaves the source order unchanged.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class CalismaSaatleriFiltre
    {
        public TimeSpan? BaslangicTarihiIlk { get; set; }
        public TimeSpan? BaslangicTarihiSon { get; set; }
        public TimeSpan? BitisTarihiIlk { get; set; }
        public TimeSpan? BitisTarihiSon { get; set; }
        public Int32? VardiyaId { get; set; }
        public IQueryable<CalismaSaati> Uygula(IQueryable<CalismaSaati> query)
        {
            // Each bound is inclusive, so the Ilk/Son pairs form a closed range:
            // BaslangicTarihiIlk 08:00 and BaslangicTarihiSon 09:00 keep rows starting at 08:00
            // and at 09:00.
            if (BaslangicTarihiIlk.HasValue)
            {
                query = query.Where(x => x.Baslangic >= BaslangicTarihiIlk);
            }
            if (BaslangicTarihiSon.HasValue)
            {
                query = query.Where(x => x.Baslangic <= BaslangicTarihiSon);
            }
            if (BitisTarihiIlk.HasValue)
            {
                query = query.Where(x => x.Bitis >= BitisTarihiIlk);
            }
            if (BitisTarihiSon.HasValue)
            {
                query = query.Where(x => x.Bitis <= BitisTarihiSon);
            }
            // A VardiyaId of 0 is treated like null and adds no filter.
            if(VardiyaId.HasValue && VardiyaId !=0)
            {
                query = query.Where(x => x.VardiyaId == VardiyaId);
            }

            return query;

        }
    }
}
