/*
 * Narrows an IQueryable of SatinAlmaIadeFisi records using a SatinAlmaIadeFisiFiltre, then orders
 * it. Uygula adds one Where for each filter field that is set, so the conditions combine with AND.
 * It then passes the result to SiralamaUygula for ordering. Nothing is sent to the database here;
 * the caller runs the returned query.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure;

public static class SatinAlmaIadeFisiFiltreExtensions
{
    public static IQueryable<SatinAlmaIadeFisi> Uygula(
        this SatinAlmaIadeFisiFiltre filtre,
        IQueryable<SatinAlmaIadeFisi> query)
    {
        // Both date bounds are inclusive. With only FisTarihiIlk set, the range has no upper end.
        if (filtre.FisTarihiIlk.HasValue)
        {
            query = query.Where(x => x.FisTarihi >= filtre.FisTarihiIlk);
        }

        if (filtre.FisTarihiSon.HasValue)
        {
            query = query.Where(x => x.FisTarihi <= filtre.FisTarihiSon);
        }

        if (filtre.Durum.HasValue)
        {
            // Both sides are cast to int? so the enum values are compared by their numbers.
            query = query.Where(x => (int?)x.Durum == (int?)filtre.Durum);
        }

        // Keeps a document when at least one of its Satirlar has a FisId in Idler. A null or empty
        // Idler adds no condition.
        if (filtre.Idler != null && filtre.Idler.Any())
        {
            query = query.Where(x => x.Satirlar.Any(y => filtre.Idler.Contains(y.FisId)));
        }

        // '*' becomes the LIKE wildcard '%', so "AB*" turns into "AB%" and matches codes starting
        // with AB. A value without '*' is matched as a whole.
        if (!string.IsNullOrEmpty(filtre.OzelKod))
        {
            query = query.Where(x => EF.Functions.Like(
                x.OzelKod,
                filtre.OzelKod.Replace('*', '%')));
        }

        // An empty AmbarNolar adds no condition; otherwise AmbarNo must be one of its values.
        if (filtre.AmbarNolar.Any())
        {
            query = query.Where(x => filtre.AmbarNolar.Contains(x.AmbarNo));
        }

        query = SiralamaUygula(query, filtre);

        return query;
    }

    private static IQueryable<SatinAlmaIadeFisi> SiralamaUygula(
        IQueryable<SatinAlmaIadeFisi> query,
        SatinAlmaIadeFisiFiltre filtre)
    {
        // Any SiralamaTuru other than Azalan sorts ascending. A Sirala value with no case leaves
        // the query unordered, so rows come back in whatever order the database returns.
        switch (filtre.Sirala)
        {
            case SatinAlmaIadeFisiSiralamaAlani.Id:
                return filtre.SiralamaTuru != SiralamaTuru.Azalan
                    ? query.OrderBy(x => x.Id)
                    : query.OrderByDescending(x => x.Id);

            case SatinAlmaIadeFisiSiralamaAlani.FisTarihi:
                return filtre.SiralamaTuru != SiralamaTuru.Azalan
                    ? query.OrderBy(x => x.FisTarihi)
                    : query.OrderByDescending(x => x.FisTarihi);

            case SatinAlmaIadeFisiSiralamaAlani.FisNo:
                return filtre.SiralamaTuru != SiralamaTuru.Azalan
                    ? query.OrderBy(x => x.FisNo)
                    : query.OrderByDescending(x => x.FisNo);

            case SatinAlmaIadeFisiSiralamaAlani.OlusturmaTarihi:
                return filtre.SiralamaTuru != SiralamaTuru.Azalan
                    ? query.OrderBy(x => x.OlusturmaTarihi)
                    : query.OrderByDescending(x => x.OlusturmaTarihi);

            default:
                return query;
        }
    }
}
