/*
 * Repository queries and updates for MalCikisFisSatiri rows through the inherited DbContext,
 * including a per-order-line total of planned quantities.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class MalCikisFisSatiriDb : Repository<MalCikisFisSatiri>
    {
        public MalCikisFisSatiriDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Returns null when no row has this id.
        /// </summary>
        public MalCikisFisSatiri IdIleBul(int id)
        {
            return DbContext.MalCikisFisSatiri.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Counts only lines whose fiş matches the ERP database, firm and period and is not yet
        /// processed. Lines without a SiparisSatiriERPId are skipped, and ids with no matching line
        /// get no entry. An empty id list gives an empty result. For example, two lines for id 5
        /// with PlanlamaMiktari 3 and 4 give one entry {5, 7}.
        /// </summary>
        public List<SiparisSatiriKullanilanMiktarDto> SiparisFisSatiriKullanilanMiktarlariBul(string erpVeritabani, short firmaNo, short donemNo, List<int> siparisFisSatiriIdleri)
        {
            return DbContext.MalCikisFisSatiri
                .Where(s => s.Fis.ERPVeritabani == erpVeritabani
                    && s.Fis.FirmaNo == firmaNo
                    && s.Fis.DonemNo == donemNo
                    && !s.Fis.ERPFisiIslendi
                    && s.SiparisSatiriERPId.HasValue
                    && siparisFisSatiriIdleri.Contains(s.SiparisSatiriERPId.Value))
                .GroupBy(s => s.SiparisSatiriERPId.Value)
                .Select(g => new SiparisSatiriKullanilanMiktarDto
                {
                    SiparisSatiriErpId = g.Key,
                    KullanilanMiktar = g.Sum(s => s.PlanlamaMiktari)
                })
                .ToList();
        }

        /// <summary>
        /// Setting the state to Modified marks every property as changed, but nothing is written
        /// until the context saves.
        /// </summary>
        public void Guncelle(MalCikisFisSatiri malCikisFisSatiri)
        {
            DbContext.Entry(malCikisFisSatiri).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
        }
    }
}
