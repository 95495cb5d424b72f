/*
 * Builds a filtered and ordered query over SatisIadeFisi from a SatisIadeFisiFiltre. Uygula stacks
 * one Where per populated filter field, so all active conditions must hold together, and finishes
 * by calling SiralamaUygula. The result is still a deferred query that the caller enumerates.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure;

public static class SatisIadeFisiFiltreExtensions
{
    public static IQueryable<SatisIadeFisi> Uygula(
        this SatisIadeFisiFiltre filtre,
        IQueryable<SatisIadeFisi> query)
    {
        // FisTarihiIlk and FisTarihiSon are inclusive bounds, and each can be set on its own.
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
            // The int? casts make the enum comparison by underlying number.
            query = query.Where(x => (int?)x.Durum == (int?)filtre.Durum);
        }

        // Matches a document if any of its Satirlar carries a FisId listed in Idler. A null or
        // empty Idler skips this condition.
        if (filtre.Idler != null && filtre.Idler.Any())
        {
            query = query.Where(x => x.Satirlar.Any(y => filtre.Idler.Contains(y.FisId)));
        }

        // Each '*' is replaced by '%', e.g. "*X" becomes "%X" and matches codes ending in X.
        if (!string.IsNullOrEmpty(filtre.OzelKod))
        {
            query = query.Where(x => EF.Functions.Like(
                x.OzelKod,
                filtre.OzelKod.Replace('*', '%')));
        }

        // An empty AmbarNolar skips this condition; otherwise AmbarNo must appear in it.
        if (filtre.AmbarNolar.Any())
        {
            query = query.Where(x => filtre.AmbarNolar.Contains(x.AmbarNo));
        }

        query = SiralamaUygula(query, filtre);

        return query;
    }

    private static IQueryable<SatisIadeFisi> SiralamaUygula(
        IQueryable<SatisIadeFisi> query,
        SatisIadeFisiFiltre filtre)
    {
        // Descending order is used only when SiralamaTuru is Azalan. The default case returns the
        // query without any ordering.
        switch (filtre.Sirala)
        {
            case SatisIadeFisiSiralamaAlani.Id:
                return filtre.SiralamaTuru != SiralamaTuru.Azalan
                    ? query.OrderBy(x => x.Id)
                    : query.OrderByDescending(x => x.Id);

            case SatisIadeFisiSiralamaAlani.FisTarihi:
                return filtre.SiralamaTuru != SiralamaTuru.Azalan
                    ? query.OrderBy(x => x.FisTarihi)
                    : query.OrderByDescending(x => x.FisTarihi);

            case SatisIadeFisiSiralamaAlani.FisNo:
                return filtre.SiralamaTuru != SiralamaTuru.Azalan
                    ? query.OrderBy(x => x.FisNo)
                    : query.OrderByDescending(x => x.FisNo);

            case SatisIadeFisiSiralamaAlani.OlusturmaTarihi:
                return filtre.SiralamaTuru != SiralamaTuru.Azalan
                    ? query.OrderBy(x => x.OlusturmaTarihi)
                    : query.OrderByDescending(x => x.OlusturmaTarihi);

            default:
                return query;
        }
    }
}
