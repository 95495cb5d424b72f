/*
 * Narrows a PaketlemeFisi query by an inclusive FisTarihi range and a depot list, then sorts it.
 * Uygula adds a Where clause only for each criterion that is set, and takes the sort from
 * SiralamaUygula. Because SiralamaUygula returns an ordered query on every path, Uygula can always
 * add a final ascending sort on Id.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure
{
    public static class PaketlemeFisiFiltreExtensions
    {
        /// <summary>
        /// IQueryable üzerine filtre uygular
        /// </summary>
        public static IQueryable<PaketlemeFisi> Uygula(
          this PaketlemeFisiFiltre filtre,
          IQueryable<PaketlemeFisi> query)
        {
            // Tarih filtreleri
            if (filtre.FisTarihiIlk.HasValue)
                query = query.Where(x => x.FisTarihi >= filtre.FisTarihiIlk);

            // Inclusive upper bound: a row whose FisTarihi equals FisTarihiSon is kept.
            if (filtre.FisTarihiSon.HasValue)
                query = query.Where(x => x.FisTarihi <= filtre.FisTarihiSon);

            // Depo listesi
            if (filtre.AmbarNolar.Any())
                query = query.Where(x => filtre.AmbarNolar.Contains(x.AmbarNo));

            // Sıralama
            query = SiralamaUygula(query, filtre).ThenBy(x => x.Id);

            // The ThenBy on Id is always ascending, even for descending sorts. For example,
            // sorting by FisTarihi descending, two rows on the same date with Ids 5 and 9 come
            // back as 5, then 9.
            return query;
        }

        /// <summary>
        /// Returns IOrderedQueryable so that Uygula can chain ThenBy. The default arm also orders,
        /// by Id, so every path keeps that type.
        /// </summary>
        private static IOrderedQueryable<PaketlemeFisi> SiralamaUygula(
            IQueryable<PaketlemeFisi> query,
            PaketlemeFisiFiltre filtre)
        {
            // Only SiralamaTuru.Azalan sorts descending; any other SiralamaTuru value gives an
            // ascending sort.
            return filtre.Sirala switch
            {
                PaketlemeFisiSiralamaAlani.Id =>
                    filtre.SiralamaTuru == SiralamaTuru.Azalan
                        ? query.OrderByDescending(x => x.Id)
                        : query.OrderBy(x => x.Id),
                PaketlemeFisiSiralamaAlani.FisTarihi =>
                    filtre.SiralamaTuru == SiralamaTuru.Azalan
                        ? query.OrderByDescending(x => x.FisTarihi)
                        : query.OrderBy(x => x.FisTarihi),
                PaketlemeFisiSiralamaAlani.FisNo =>
                    filtre.SiralamaTuru == SiralamaTuru.Azalan
                        ? query.OrderByDescending(x => x.FisNo)
                        : query.OrderBy(x => x.FisNo),
                PaketlemeFisiSiralamaAlani.OlusturmaTarihi =>
                    filtre.SiralamaTuru == SiralamaTuru.Azalan
                        ? query.OrderByDescending(x => x.OlusturmaTarihi)
                        : query.OrderBy(x => x.OlusturmaTarihi),
                _ => query.OrderBy(x => x.Id)  // sıra yoksa Id'ye göre sırala
            };
        }
    }
}
