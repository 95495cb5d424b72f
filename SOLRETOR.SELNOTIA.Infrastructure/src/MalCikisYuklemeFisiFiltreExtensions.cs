/*
 * Narrows a query of MalCikisYuklemeFisi records by whichever filter values are set, then orders
 * it. Uygula chains one Where clause per set value, so a record must meet all of them, and ends by
 * calling SiralamaUygula for the sort key and direction. Nothing runs here: the returned
 * IQueryable is translated by Entity Framework when it is enumerated.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure
{
    public static class MalCikisYuklemeFisiFiltreExtensions
    {
        /// <summary>
        /// Any SiralamaTuru other than Azalan gives ascending order.
        /// </summary>
        private static IQueryable<MalCikisYuklemeFisi> SiralamaUygula(IQueryable<MalCikisYuklemeFisi> query, MalCikisYuklemeFisiFiltre filtre)
        {
            switch (filtre.Sirala)
            {
                case MalCikisYuklemeFisiSiralamaAlani.Id:
                    if (filtre.SiralamaTuru == SiralamaTuru.Azalan)
                    {
                        return query.OrderByDescending(x => x.Id);
                    }
                    return query.OrderBy(x => x.Id);
                case MalCikisYuklemeFisiSiralamaAlani.FisTarihi:
                    if (filtre.SiralamaTuru == SiralamaTuru.Azalan)
                    {
                        return query.OrderByDescending(x => x.FisTarihi);
                    }
                    return query.OrderBy(x => x.FisTarihi);
                case MalCikisYuklemeFisiSiralamaAlani.FisNo:
                    if (filtre.SiralamaTuru == SiralamaTuru.Azalan)
                    {
                        return query.OrderByDescending(x => x.FisNo);
                    }
                    return query.OrderBy(x => x.FisNo);
                case MalCikisYuklemeFisiSiralamaAlani.OlusturmaTarihi:
                    if (filtre.SiralamaTuru == SiralamaTuru.Azalan)
                    {
                        return query.OrderByDescending(x => x.OlusturmaTarihi);
                    }
                    return query.OrderBy(x => x.OlusturmaTarihi);
            }
            // A Sirala value with no matching case leaves the query unsorted, so the row order is
            // up to the database.
            return query;
        }

        public static IQueryable<MalCikisYuklemeFisi> Uygula(this MalCikisYuklemeFisiFiltre filtre, IQueryable<MalCikisYuklemeFisi> query)
        {
            if (filtre.FisTarihiIlk.HasValue)
            {
                // Both date bounds are inclusive, so the same value in both keeps only records on
                // that FisTarihi.
                query = query.Where(x => x.FisTarihi >= filtre.FisTarihiIlk);
            }
            if (filtre.FisTarihiSon.HasValue)
            {
                query = query.Where(x => x.FisTarihi <= filtre.FisTarihiSon);
            }
            if (filtre.Durum.HasValue)
            {
                query = query.Where(x => x.Durum == filtre.Durum);
            }
            if (!string.IsNullOrEmpty(filtre.SevkiyatPlaniKodu))
            {
                // A record passes if any of its lines has this exact SevkiyatPlaniKodu.
                query = query.Where(x => x.Satirlar.Any(y => filtre.SevkiyatPlaniKodu == y.SevkiyatPlaniKodu));
            }
            if (!string.IsNullOrEmpty(filtre.SiparisNumarasi))
            {
                // Only '*' becomes the LIKE wildcard '%'. For example, "AB*" becomes "AB%" and
                // matches any order number starting with AB. Without a '*', only an exact match
                // passes.
                query = query.Where(x => x.Satirlar.Any(s => s.MalCikisFisSatiri.Fis.Siparisler.Any(sp => EF.Functions.Like(sp.SiparisNo, filtre.SiparisNumarasi.Replace('*', '%')))));
            }
            // Sorting runs after all filters, so it orders only the records that remain.
            query = SiralamaUygula(query, filtre);
            return query;
        }
    }
}
