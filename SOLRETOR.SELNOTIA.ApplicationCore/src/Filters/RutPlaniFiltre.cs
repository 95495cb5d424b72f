/*
 * Narrows a RutPlani query by a free-text term, a sales person id and a weekday, adding a Where
 * only for each value that is set.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class RutPlaniFiltre
{
    public string Ara { get; set; }

    public int? SatisElemaniId { get; set; }

    public DayOfWeek? HaftaninGunu { get; set; }

    public IQueryable<RutPlani> Uygula(IQueryable<RutPlani> query)
    {
        if (!string.IsNullOrWhiteSpace(Ara))
        {
            // The term is searched as a substring in nine text fields, including the related Il
            // and Ilce codes and descriptions, and a row matches if any one field contains it.
            query = query
                .Where(x =>
                    x.PlanKodu.Contains(Ara)
                    || x.PlanAciklamasi.Contains(Ara)
                    || x.GenelAciklama.Contains(Ara)
                    || x.SatisElemaniKod.Contains(Ara)
                    || x.SatisElemaniAciklama.Contains(Ara)
                    || x.Ilce.Aciklama.Contains(Ara)
                    || x.Ilce.Kod.Contains(Ara)
                    || x.Il.Kod.Contains(Ara)
                    || x.Il.Aciklama.Contains(Ara));
        }

        // Zero or a negative id is ignored, just like null.
        if (SatisElemaniId is > 0)
        {
            query = query.Where(x => x.SatisElemaniId == SatisElemaniId.Value);
        }

        if (HaftaninGunu != null)
        {
            query = query.Where(x => (int?)x.HaftaninGunu == (int?)HaftaninGunu);
        }

        return query;
    }
}
