/*
 * Narrows an Il query by text over Aciklama or Kod, and by UlkeId.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class IlFiltre
{
	public string? Ara { get; set; }
	public int? UlkeId { get; set; }

	public IQueryable<Models.Il> Uygula(IQueryable<Models.Il> query)
	{
		if (!string.IsNullOrWhiteSpace(Ara))
		{
			query = query.Where(x => x.Aciklama.Contains(Ara) || x.Kod.Contains(Ara));
		}
		// A null or non-positive UlkeId fails this lifted comparison, so no filter is added.
		if (UlkeId > 0)
		{
			query = query.Where(x => x.UlkeId == UlkeId.Value);
		}
		return query;
	}
}
