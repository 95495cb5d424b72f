/*
 * Narrows an ExcelAktarimAyari query. Uygula appends one Where for each criterion that is set and
 * returns the composed query without running it, so unset criteria add nothing.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class ExcelAktarimAyariFiltre
{
    public string? Ara { get; set; }
    public ExcelAktarimAyarTuru? Tur { get; set; }

    public IQueryable<ExcelAktarimAyari> Uygula(IQueryable<ExcelAktarimAyari> query)
    {
        if (Ara is not null)
        {
            query = query.Where(x => x.Aciklama.Contains(Ara));
        }
        if (Tur is not null)
        {
            query = query.Where(x => x.Tur == Tur);
        }

        return query;
    }
}
