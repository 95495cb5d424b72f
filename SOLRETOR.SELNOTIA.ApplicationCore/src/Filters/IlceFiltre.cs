/*
 * Narrows an Ilce query by text over Aciklama or Kod, by UlkeId through the Il navigation, and by
 * IlId. Blank text and null or non-positive ids add no filter.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class IlceFiltre
{
	public string? Ara { get; set; }
	public int? UlkeId { get; set; }
	public int? IlId { get; set; }

	public IQueryable<Models.Ilce> Uygula(IQueryable<Models.Ilce> query)
	{
		if (!string.IsNullOrWhiteSpace(Ara))
		{
			query = query.Where(x => x.Aciklama.Contains(Ara) || x.Kod.Contains(Ara));
		}
		if (UlkeId > 0)
		{
			query = query.Where(x => x.Il.UlkeId == UlkeId.Value);
		}
		if (IlId > 0)
		{
			query = query.Where(x => x.IlId == IlId.Value);
		}
		return query;
	}
}
