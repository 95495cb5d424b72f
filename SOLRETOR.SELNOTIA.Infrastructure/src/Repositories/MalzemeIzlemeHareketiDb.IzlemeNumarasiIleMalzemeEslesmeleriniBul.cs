/*
 * Finds which material, warehouse, serial/lot and stock-location combinations appear in Giris or
 * Cikis tracking movements for one tracking number within an ERP database, firm and period.
 * Filtering and de-duplication run in the database, and the resulting rows are then mapped in
 * memory into MalzemeAramaEslesmesi objects.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public partial class MalzemeIzlemeHareketiDb : Repository<MalzemeIzlemeHareketi>
    {
        public List<MalzemeAramaEslesmesi> IzlemeNumarasiIleMalzemeEslesmeleriniBul(string erpVeritabani, short firmaNo, short donemNo, string izlemeNumarasi)
        {
            // All four scope values must match exactly, and movements of any other type are left
            // out.
            IQueryable<MalzemeIzlemeHareketi> query = DbContext.MalzemeIzlemeHareketi
                .Where(x => (x.Tur == MalzemeIzlemeHareketiTuru.Giris || x.Tur == MalzemeIzlemeHareketiTuru.Cikis)
                    && x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo
                    && x.IzlemeNumarasi == izlemeNumarasi);

            // Distinct applies only to the projected columns, so movements that differ just in
            // other fields collapse into one match. A missing SELNOTIAStokYeri gives an empty code
            // instead of null. After ToList, a SeriLotId or ERPStokYeriId of zero or below becomes
            // null, so a movement stored with SeriLotId 0 reports no serial/lot.
            return query
                .Select(x => new
                {
                    x.MalzemeId,
                    x.AmbarNo,
                    x.SeriLotId,
                    x.SeriLotKodu,
                    x.ERPStokYeriId,
                    x.ERPStokYeriKodu,
                    x.SELNOTIAStokYeriId,
                    SELNOTIAStokYeriKodu = x.SELNOTIAStokYeri != null ? x.SELNOTIAStokYeri.Kod : string.Empty
                })
                .Distinct()
                .ToList()
                .Select(x => new MalzemeAramaEslesmesi
                {
                    MalzemeId = x.MalzemeId,
                    AmbarNo = x.AmbarNo,
                    SeriLotId = x.SeriLotId > 0 ? x.SeriLotId : (int?)null,
                    SeriLotKodu = x.SeriLotKodu,
                    ERPStokYeriId = x.ERPStokYeriId > 0 ? x.ERPStokYeriId : (int?)null,
                    ERPStokYeriKodu = x.ERPStokYeriKodu,
                    SELNOTIAStokYeriId = x.SELNOTIAStokYeriId,
                    SELNOTIAStokYeriKodu = x.SELNOTIAStokYeriKodu
                }).ToList();
        }
    }
}
