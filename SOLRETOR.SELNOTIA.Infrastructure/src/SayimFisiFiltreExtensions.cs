/*
 * Narrows an EF Core query of SayimFisi rows by whichever criteria a SayimFisiFiltre sets, then
 * orders the result by a chosen field and direction. Uygula adds one Where clause for each
 * criterion that is present, so the conditions combine with AND and nothing runs until the caller
 * enumerates the query. SiralamaUygula then adds the ordering as the last step.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure;

public static class SayimFisiFiltreExtensions
{
    public static IQueryable<SayimFisi> Uygula(this SayimFisiFiltre filtre, IQueryable<SayimFisi> query)
    {
        if (filtre.FisTarihiIlk is not null)
            query = query.Where(x => x.FisTarihi >= filtre.FisTarihiIlk);

        if (filtre.FisTarihiSon is not null)
            query = query.Where(x => x.FisTarihi <= filtre.FisTarihiSon);

        if (filtre.EmirDurumu is not null)
            query = query.Where(x => (int)x.SayimEmri.Durum == (int)filtre.EmirDurumu.Value);

        // An empty list adds no condition, so it does not filter everything out. A non-empty list
        // becomes a membership test.
        if (filtre.Idler.Any())
            query = query.Where(x => filtre.Idler.Contains(x.Id));

        if (filtre.SayimEmriIdleri.Any())
            query = query.Where(x => filtre.SayimEmriIdleri.Contains(x.SayimEmriId));

        if (!string.IsNullOrEmpty(filtre.OzelKod))
            query = query.Where(x => EF.Functions.Like(x.OzelKod!,
                filtre.OzelKod.Replace('*', '%')));

        if (!string.IsNullOrEmpty(filtre.FisNo))
            query = query.Where(x => EF.Functions.Like(x.FisNo,
                filtre.FisNo.Replace('*', '%')));

        if (filtre.AmbarNo is not null)
            query = query.Where(x => x.AmbarNo == filtre.AmbarNo.Value);

        if (filtre.AmbarNolar.Any())
            query = query.Where(x => filtre.AmbarNolar.Contains(x.AmbarNo));

        if (filtre.OlusturanId is not null)
            query = query.Where(x => x.OlusturanId == filtre.OlusturanId.Value);

        query = SiralamaUygula(query, filtre);

        return query;
    }

    private static IQueryable<SayimFisi> SiralamaUygula(
        IQueryable<SayimFisi> query,
        SayimFisiFiltre filtre)
    {
        // Any direction other than Azalan sorts ascending. A field not listed here falls back to
        // Id descending.
        return filtre.Sirala switch
        {
            SayimFisiSiralamaAlani.Id =>
                filtre.SiralamaTuru != SiralamaTuru.Azalan
                    ? query.OrderBy(x => x.Id)
                    : query.OrderByDescending(x => x.Id),

            SayimFisiSiralamaAlani.FisTarihi =>
                filtre.SiralamaTuru != SiralamaTuru.Azalan
                    ? query.OrderBy(x => x.FisTarihi)
                    : query.OrderByDescending(x => x.FisTarihi),

            SayimFisiSiralamaAlani.FisNo =>
                filtre.SiralamaTuru != SiralamaTuru.Azalan
                    ? query.OrderBy(x => x.FisNo)
                    : query.OrderByDescending(x => x.FisNo),

            SayimFisiSiralamaAlani.OlusturmaTarihi =>
                filtre.SiralamaTuru != SiralamaTuru.Azalan
                    ? query.OrderBy(x => x.OlusturmaTarihi)
                    : query.OrderByDescending(x => x.OlusturmaTarihi),

            _ =>
                query.OrderByDescending(x => x.Id)
        };
    }
}
