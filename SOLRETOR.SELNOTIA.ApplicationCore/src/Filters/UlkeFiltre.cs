/*
 * Narrows a country query to rows whose description or code contains the search text; null or
 * blank text leaves the query unchanged.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class UlkeFiltre
{
    public string? Ara { get; set; }

    public IQueryable<Models.Ulke> Uygula(IQueryable<Models.Ulke> query)
    {
        if (!string.IsNullOrWhiteSpace(Ara))
        {
            query = query.Where(x => x.Aciklama.Contains(Ara) || x.Kod.Contains(Ara));
        }

        return query;
    }
}
