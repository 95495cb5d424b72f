/*
 * Turns a query into one page plus a total count, replacing page numbers below one with one and
 * limits below one with 50.
 */
using SOLRETOR.Logo.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Extensions
{
    public static class PaginationExtensions
    {
        public static SayfaListe<T> ToPaginatedList<T>(this IQueryable<T> query, int sayfaNo, int satirLimiti)
        {
            sayfaNo = sayfaNo <= 0 ? 1 : sayfaNo;
            satirLimiti = satirLimiti <= 0 ? 50 : satirLimiti;

            // Counts before paging so the total covers every row, which means the query runs once
            // for Count and once for ToList.
            var toplamAdet = query.Count();

            // Page 3 with a limit of 20 skips 40 rows and takes up to 20.
            var liste = query
                .Skip((sayfaNo - 1) * satirLimiti)
                .Take(satirLimiti)
                .ToList();

            var paginatedResult = new SayfaListe<T>
            {
                ToplamAdet = toplamAdet,
                SayfaNo = sayfaNo,
                SatirLimiti = satirLimiti,
                Liste = liste
            };

            return paginatedResult;
        }
    }
}
