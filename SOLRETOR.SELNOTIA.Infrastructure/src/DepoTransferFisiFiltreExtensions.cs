/*
 * Narrows a queryable set of warehouse transfer fiches by the optional criteria in a filter
 * object, then orders it, without running the query. Uygula chains one Where per filled-in
 * criterion, so conditions combine with AND and an unset criterion adds nothing. It then hands the
 * result to SiralamaUygula, which picks the sort column and direction.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure;

public static class DepoTransferFisiFiltreExtensions
{
    public static IQueryable<DepoTransferFisi> Uygula(this DepoTransferFisiFiltre filtre, IQueryable<DepoTransferFisi> query)
    {
        if (filtre.FisTarihiIlk.HasValue)
        {
            // Both date bounds are inclusive and independent, so setting only one gives an
            // open-ended range.
            query = query.Where(x => x.FisTarihi >= filtre.FisTarihiIlk);
        }

        if (filtre.FisTarihiSon.HasValue)
        {
            query = query.Where(x => x.FisTarihi <= filtre.FisTarihiSon);
        }

        if (filtre.Durum is not null)
        {
            query = query.Where(x => x.Durum == filtre.Durum);
        }

        if (filtre.KaliteKontrolDurumu is not null)
        {
            query = query.Where(x => x.KaliteKontrolDurumu == filtre.KaliteKontrolDurumu);
        }

        if (filtre.ERPStokFisiIslendi is not null)
        {
            query = query.Where(x => x.ERPStokFisiIslendi == filtre.ERPStokFisiIslendi);
        }

        if (filtre.OnayYapilsin is not null)
        {
            query = query.Where(x => x.OnayYapilsin == filtre.OnayYapilsin);
        }

        if (filtre.ListedeGoruntulenebilir is not null)
        {
            // Any non-null value applies the same rule: a fiche stays when it needs no approval or
            // its ERP stock entry has already been processed.
            query = query.Where(x => x.OnayYapilsin == false || x.ERPStokFisiIslendi == true);
        }

        // An empty list adds no warehouse restriction. A filled list becomes a membership test, so
        // {3, 5} keeps fiches entering warehouse 3 or 5.
        if (filtre.GirisAmbarNolar.Any())
        {
            query = query.Where(x => filtre.GirisAmbarNolar.Contains(x.GirisAmbarNo));
        }

        if (filtre.CikisAmbarNolar.Any())
        {
            query = query.Where(x => filtre.CikisAmbarNolar.Contains(x.CikisAmbarNo));
        }

        if (!string.IsNullOrEmpty(filtre.OzelKod))
        {
            // The filter uses * as its wildcard and LIKE uses %, so AB* becomes AB% and matches
            // every code starting with AB.
            query = query.Where(x => EF.Functions.Like(x.OzelKod, filtre.OzelKod.Replace('*', '%')));
        }

        //Sıralama
        query = SiralamaUygula(query, filtre);

        return query;
    }

    private static IQueryable<DepoTransferFisi> SiralamaUygula(IQueryable<DepoTransferFisi> query, DepoTransferFisiFiltre filtre)
    {
        // A sort field outside these four cases falls through, and the query comes back with no
        // ordering added.
        switch (filtre.Sirala)
        {
            case DepoTransferFisiSiralamaAlani.Id:
                // Only Azalan sorts descending; any other SiralamaTuru value sorts ascending.
                return filtre.SiralamaTuru == SiralamaTuru.Azalan
                    ? query.OrderByDescending(x => x.Id)
                    : query.OrderBy(x => x.Id);

            case DepoTransferFisiSiralamaAlani.FisTarihi:
                return filtre.SiralamaTuru == SiralamaTuru.Azalan
                    ? query.OrderByDescending(x => x.FisTarihi)
                    : query.OrderBy(x => x.FisTarihi);

            case DepoTransferFisiSiralamaAlani.FisNo:
                return filtre.SiralamaTuru == SiralamaTuru.Azalan
                    ? query.OrderByDescending(x => x.FisNo)
                    : query.OrderBy(x => x.FisNo);

            case DepoTransferFisiSiralamaAlani.OlusturmaTarihi:
                return filtre.SiralamaTuru == SiralamaTuru.Azalan
                    ? query.OrderByDescending(x => x.OlusturmaTarihi)
                    : query.OrderBy(x => x.OlusturmaTarihi);
        }

        return query;
    }
}
