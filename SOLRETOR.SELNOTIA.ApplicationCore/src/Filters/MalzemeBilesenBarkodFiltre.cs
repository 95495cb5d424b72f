/*
 * Narrows a MalzemeBilesenBarkod query by each criterion that is set, chaining Where calls so that
 * all set criteria must hold at once. With nothing set, it returns the query as given.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class MalzemeBilesenBarkodFiltre
{
    public int? MalzemeBilesenId { get; set; }

    public List<int> Idler { get; set; } = [];

    public string Barkod { get; set; }

    public bool? Varsayilan { get; set; }

    public IQueryable<MalzemeBilesenBarkod> Uygula(IQueryable<MalzemeBilesenBarkod> query)
    {
        if (MalzemeBilesenId != null)
        {
            query = query.Where(x => x.MalzemeBilesenId == MalzemeBilesenId.Value);
        }

        if (Idler.Any())
        {
            query = query.Where(x => Idler.Contains(x.Id));
        }

        // Barkod must match exactly, not as a substring, and a blank or whitespace value adds no
        // condition.
        if (!string.IsNullOrWhiteSpace(Barkod))
        {
            query = query.Where(x => x.Barkod == Barkod);
        }

        if (Varsayilan != null)
        {
            query = query.Where(x => x.Varsayilan == Varsayilan.Value);
        }

        return query;
    }
}
