/*
 * Checks whether a warehouse has an entry or packing movement for a given koliId or paletId by
 * narrowing one query and asking the database whether any row matches.
 */
using System.Linq;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

/// <summary>
/// Class to access MalzemeIzlemeHareketi table in database
/// </summary>
public partial class MalzemeIzlemeHareketiDb : Repository<MalzemeIzlemeHareketi>
{
    public bool KoliPaletGirisiVarMi(string erpVeritabani, short firmaNo, short donemNo,
                                    short ambarNo, int? koliId = null, int? paletId = null)
    {

        // A null id never compares greater than zero, so null, zero and negative ids all count as
        // absent.
        if (!(koliId > 0) && !(paletId > 0))
        {
            return false;
        }

        IQueryable<MalzemeIzlemeHareketi> kpHarQ = DbContext.MalzemeIzlemeHareketi
            .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo && x.AmbarNo == ambarNo
                     && (x.Tur == MalzemeIzlemeHareketiTuru.Giris
                      || x.Tur == MalzemeIzlemeHareketiTuru.Paketleme));

        if (koliId > 0)
        {
            kpHarQ = kpHarQ.Where(x => x.KoliId == koliId);
        }
        // If both ids are positive, both filters apply, so a row must match both ids.
        if (paletId > 0)
        {
            kpHarQ = kpHarQ.Where(x => x.PaletId == paletId);
        }
        return kpHarQ.Any();
    }
}
