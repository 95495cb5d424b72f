/*
 * Narrows an IQueryable of SayimEmri records by the fields set on a SayimEmriFiltre, with each set
 * field adding one Where so they combine with AND. No ordering is applied.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure;

public static class SayimEmriFiltreExtensions
{
    public static IQueryable<SayimEmri> Uygula(
        this SayimEmriFiltre filtre,
        IQueryable<SayimEmri> query)
    {
        if (filtre.TarihIlk.HasValue)
        {
            query = query.Where(x => x.Tarih >= filtre.TarihIlk);
        }

        if (filtre.TarihSon.HasValue)
        {
            query = query.Where(x => x.Tarih <= filtre.TarihSon);
        }

        // An empty Durumlar adds no condition; otherwise Durum must be one of its values.
        if (filtre.Durumlar.Any())
        {
            query = query.Where(x => filtre.Durumlar.Contains(x.Durum));
        }

        if (filtre.Tur.HasValue)
        {
            // Tur is compared by its integer value.
            query = query.Where(x => (int)x.Tur == (int)filtre.Tur.Value);
        }

        // '*' becomes the LIKE wildcard '%', e.g. "S*" turns into "S%".
        if (!string.IsNullOrEmpty(filtre.EmirNo))
        {
            query = query.Where(x => EF.Functions.Like(
                x.EmirNo,
                filtre.EmirNo.Replace('*', '%')));
        }

        // AmbarNo and AmbarNolar both apply when set, so a record must equal the single number and
        // also be in the list.
        if (filtre.AmbarNo.HasValue)
        {
            query = query.Where(x => x.AmbarNo == filtre.AmbarNo.Value);
        }

        if (filtre.AmbarNolar.Any())
        {
            query = query.Where(x => filtre.AmbarNolar.Contains(x.AmbarNo));
        }

        return query;
    }
}
