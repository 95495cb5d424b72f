/*
 * Loads MalCikisHazirlikFisi rows together with a YuklemeFisindeKullanildi flag in one database
 * query, then copies each flag onto its loaded fiş in memory.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    internal static class EfExtensions
    {
        public static List<MalCikisHazirlikFisi> EkAlanlarlaListele(this IQueryable<MalCikisHazirlikFisi> query)
        {
            return query.Select(x => new
            {
                Fis = x,
                YuklemeFisindeKullanildi = x.Satirlar.Any(y => y.MalCikisFisSatiri.YuklemeFisSatirlari.Any())
            })
            .ToList()
            .Select(x =>
            {
                // The flag is set only after ToList, so it is assigned on the loaded objects and
                // not in the database query.
                x.Fis.YuklemeFisindeKullanildi = x.YuklemeFisindeKullanildi;
                return x.Fis;
            }).ToList();
        }
    }
}
