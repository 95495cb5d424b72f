/*
 * Narrows a queryable set of quality-control form entries by the optional criteria in a filter and
 * sorts it, leaving execution to the caller. Uygula adds one Where per filled-in value, so
 * conditions combine with AND. SiralamaUygula then applies the requested order, or a fallback when
 * none matches.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure;

public static class KaliteKontrolFormGirisiFiltreExtensions
{
    public static IQueryable<KaliteKontrolFormGirisi> Uygula(
        this KaliteKontrolFormGirisiFiltre filtre,
        IQueryable<KaliteKontrolFormGirisi> query)
    {
        if (filtre.KaliteKontrolFormuId.HasValue)
        {
            // Value is read only after HasValue has been checked, so the comparison is against a
            // plain non-null value.
            query = query.Where(x => x.KaliteKontrolFormuId == filtre.KaliteKontrolFormuId.Value);
        }

        if (filtre.TarihIlk.HasValue)
        {
            // TarihIlk and TarihSon can be set separately for an open-ended range. With both set,
            // entries dated exactly on either bound are kept.
            query = query.Where(x => x.Tarih >= filtre.TarihIlk.Value);
        }

        if (filtre.TarihSon.HasValue)
        {
            query = query.Where(x => x.Tarih <= filtre.TarihSon.Value);
        }

        if (filtre.MalzemeId.HasValue)
        {
            query = query.Where(x => x.MalzemeId == filtre.MalzemeId.Value);
        }

        if (filtre.OlusturanId.HasValue)
        {
            query = query.Where(x => x.OlusturanId == filtre.OlusturanId.Value);
        }

        if (filtre.Sonuc.HasValue)
        {
            query = query.Where(x => x.Sonuc == filtre.Sonuc.Value);
        }

        return SiralamaUygula(query, filtre);
    }

    private static IQueryable<KaliteKontrolFormGirisi> SiralamaUygula(
        IQueryable<KaliteKontrolFormGirisi> query,
        KaliteKontrolFormGirisiFiltre filtre)
    {
        // Unlike the transfer fiche sorting, an unmatched sort field still gets an order below, so
        // these results always come back ordered.
        switch (filtre.Sirala)
        {
            case KaliteKontrolFormGirisiSiralamaAlani.Id:
                // Only Azalan sorts descending; any other SiralamaTuru value sorts ascending.
                return filtre.SiralamaTuru == SiralamaTuru.Azalan
                    ? query.OrderByDescending(x => x.Id)
                    : query.OrderBy(x => x.Id);

            case KaliteKontrolFormGirisiSiralamaAlani.Tarih:
                return filtre.SiralamaTuru == SiralamaTuru.Azalan
                    ? query.OrderByDescending(x => x.Tarih)
                    : query.OrderBy(x => x.Tarih);

            case KaliteKontrolFormGirisiSiralamaAlani.OlusturmaTarihi:
                return filtre.SiralamaTuru == SiralamaTuru.Azalan
                    ? query.OrderByDescending(x => x.OlusturmaTarihi)
                    : query.OrderBy(x => x.OlusturmaTarihi);
        }

        // Varsayılan sıralama: En yeni kaydı en önde göstermek için ID'ye göre Azalan
        return query.OrderByDescending(x => x.Id);
    }
}
