/*
 * Narrows a MalKabulFisi query to the criteria set in a MalKabulFisiFiltre, then orders it by the
 * chosen field. Uygula adds one Where clause per filled-in criterion, so unset criteria add
 * nothing and the clauses combine as AND. Order-number and OzelKod criteria turn '*' into the LIKE
 * wildcard '%' through EF.Functions.Like, which needs an EF Core provider to run. SiralamaUygula
 * applies the sort last, and the result stays deferred until the caller enumerates it.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure
{
    public static class MalKabulFisiFiltreExtensions
    {
        /// <summary>
        /// IQueryable üzerine filtre uygular
        /// </summary>
        public static IQueryable<MalKabulFisi> Uygula(
            this MalKabulFisiFiltre filtre,
            IQueryable<MalKabulFisi> query)
        {
            // Tarih filtreleri
            if (filtre.FisTarihiIlk.HasValue)
                query = query.Where(x => x.FisTarihi >= filtre.FisTarihiIlk);

            // Both date bounds are inclusive, so setting FisTarihiIlk and FisTarihiSon to the same
            // value keeps only rows whose FisTarihi equals that exact value.
            if (filtre.FisTarihiSon.HasValue)
                query = query.Where(x => x.FisTarihi <= filtre.FisTarihiSon);

            // Durum filtresi
            if (filtre.Durum.HasValue)
                query = query.Where(x => x.Durum == filtre.Durum);

            // Kalite kontrol durumu
            if (filtre.KaliteKontrolDurumu.HasValue)
                query = query.Where(x => x.KaliteKontrolDurumu == filtre.KaliteKontrolDurumu);

            // Sipariş numarası — wildcard (*) ile
            if (!string.IsNullOrEmpty(filtre.SiparisNumarasi))
                query = query.Where(x => x.Siparisler.Any(s => EF.Functions.Like(s.SiparisNo, filtre.SiparisNumarasi.Replace('*', '%'))));
            // Özel kod — wildcard (*) ile
            if (!string.IsNullOrEmpty(filtre.OzelKod))
                query = query.Where(x => EF.Functions.Like(x.OzelKod, filtre.OzelKod.Replace('*', '%')));

            // Depo listesi
            if (filtre.AmbarNolar.Any())
                query = query.Where(x => filtre.AmbarNolar.Contains(x.AmbarNo));


            // Sıralama
            query = SiralamaUygula(query, filtre);

            // A fis matches the order-number criterion if at least one linked order matches; for
            // example "ABC*" becomes "ABC%" and keeps any fis with an order starting with ABC.
            return query;
        }

        /// <summary>
        /// Returns a plain IQueryable, not IOrderedQueryable, because the default arm hands back
        /// the input unsorted, so callers cannot chain ThenBy onto the result.
        /// </summary>
        private static IQueryable<MalKabulFisi> SiralamaUygula(
            IQueryable<MalKabulFisi> query,
            MalKabulFisiFiltre filtre)
        {
            // Only SiralamaTuru.Azalan sorts descending; any other value sorts ascending. There is
            // no tie-breaker, so rows sharing a FisTarihi or FisNo may come back in any order.
            return filtre.Sirala switch
            {
                MalKabulFisiSiralamaAlani.Id =>
                    filtre.SiralamaTuru == SiralamaTuru.Azalan
                        ? query.OrderByDescending(x => x.Id)
                        : query.OrderBy(x => x.Id),
                MalKabulFisiSiralamaAlani.FisTarihi =>
                    filtre.SiralamaTuru == SiralamaTuru.Azalan
                        ? query.OrderByDescending(x => x.FisTarihi)
                        : query.OrderBy(x => x.FisTarihi),
                MalKabulFisiSiralamaAlani.FisNo =>
                    filtre.SiralamaTuru == SiralamaTuru.Azalan
                        ? query.OrderByDescending(x => x.FisNo)
                        : query.OrderBy(x => x.FisNo),
                MalKabulFisiSiralamaAlani.OlusturmaTarihi =>
                    filtre.SiralamaTuru == SiralamaTuru.Azalan
                        ? query.OrderByDescending(x => x.OlusturmaTarihi)
                        : query.OrderBy(x => x.OlusturmaTarihi),
                _ => query // sıra yoksa mevcut sırayı koru
            };
        }
    }
}
