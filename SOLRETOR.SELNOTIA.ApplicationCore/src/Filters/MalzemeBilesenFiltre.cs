/*
 * Narrows a MalzemeBilesen query with one chained Where per set criterion, all of which must hold.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class MalzemeBilesenFiltre
{
    public int? AnaMalzemeId { get; set; }

    public List<int> AnaMalzemeIdler { get; set; } = [];

    public List<int> Idler { get; set; } = [];

    public string BilesenMalzemeKodu { get; set; }

    public bool? Aktif { get; set; }

    public IQueryable<MalzemeBilesen> Uygula(IQueryable<MalzemeBilesen> query)
    {
        if (AnaMalzemeId != null)
        {
            query = query.Where(x => x.AnaMalzemeId == AnaMalzemeId.Value);
        }

        // When both AnaMalzemeId and AnaMalzemeIdler are set, both conditions apply. For example,
        // 5 with [5, 7] keeps rows with id 5, while 5 with [7] keeps none.
        if (AnaMalzemeIdler.Any())
        {
            query = query.Where(x => AnaMalzemeIdler.Contains(x.AnaMalzemeId));
        }

        if (Idler.Any())
        {
            query = query.Where(x => Idler.Contains(x.Id));
        }

        if (!string.IsNullOrWhiteSpace(BilesenMalzemeKodu))
        {
            query = query.Where(x => x.BilesenMalzemeKodu == BilesenMalzemeKodu);
        }

        if (Aktif != null)
        {
            query = query.Where(x => x.Aktif == Aktif.Value);
        }

        return query;
    }
}
