/*
 * Reads and updates MalKabulFisSatiri rows through SELNOTIADbContext. It also totals
 * PlanlamaMiktari for each SiparisSatiriERPId over slips whose ERPFisiIslendi flag is false,
 * scoped to one ERP database, firm and period.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class MalKabulFisSatiriDb : Repository<MalKabulFisSatiri>
{
    public MalKabulFisSatiriDb(SELNOTIADbContext dbContext)
        : base(dbContext)
    {
    }

    public MalKabulFisSatiri? IdIleBul(int id)
    {
        // Returns null when no row has this id.
        return DbContext.MalKabulFisSatiri.FirstOrDefault(x => x.Id == id);
    }

    public List<SiparisSatiriKullanilanMiktarDto> SiparisFisSatiriKullanilanMiktarlariBul(string erpVeritabani, short firmaNo, short donemNo, List<int> siparisFisSatiriIdleri)
    {
        // Only lines with a SiparisSatiriERPId in the given list count. For example, two matching
        // lines for id 7 with 3 and 5 give one DTO {7, 8}. Ids with no matching line get no DTO,
        // and an empty id list gives an empty result.
        var gruplar = DbContext.MalKabulFisSatiri
            .Where(s =>
                s.Fis.ERPVeritabani == erpVeritabani &&
                s.Fis.FirmaNo == firmaNo &&
                s.Fis.DonemNo == donemNo &&
                !s.Fis.ERPFisiIslendi &&
                s.SiparisSatiriERPId.HasValue &&
                siparisFisSatiriIdleri.Contains(s.SiparisSatiriERPId.Value)
                )
            .GroupBy(x => x.SiparisSatiriERPId!.Value)
            .Select(g => new SiparisSatiriKullanilanMiktarDto
            {
                SiparisSatiriErpId = g.Key,
                KullanilanMiktar = g.Sum(s => s.PlanlamaMiktari)
            });

        return gruplar.ToList();
    }

    public void Guncelle(MalKabulFisSatiri malKabulFisSatiri)
    {
        DbContext.Entry(malKabulFisSatiri).State = EntityState.Modified;
    }
}
