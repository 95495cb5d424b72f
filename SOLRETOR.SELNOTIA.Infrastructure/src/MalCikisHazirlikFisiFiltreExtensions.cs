/*
 * Narrows a query of MalCikisHazirlikFisi records by the optional criteria on a
 * MalCikisHazirlikFisiFiltre, then orders it by the chosen field. Uygula adds one Where clause for
 * each criterion that has a value, so criteria combine with AND and unset ones are skipped, then
 * passes the query to SiralamaUygula. Nothing runs here: Entity Framework Core translates the
 * returned IQueryable when it is enumerated.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure
{
    public static class MalCikisHazirlikFisiFiltreExtensions
    {
        public static IQueryable<MalCikisHazirlikFisi> Uygula(
            this MalCikisHazirlikFisiFiltre filtre,
            IQueryable<MalCikisHazirlikFisi> query)
        {
            // Both date bounds are inclusive, and setting only one gives an open-ended range.
            if (filtre.FisTarihiIlk != null)
                query = query.Where(x => x.FisTarihi >= filtre.FisTarihiIlk);
            if (filtre.FisTarihiSon != null)
                query = query.Where(x => x.FisTarihi <= filtre.FisTarihiSon);
            if (filtre.Durum != null)
                query = query.Where(x => x.Durum == filtre.Durum);
            // A '*' is turned into the SQL LIKE wildcard '%', so "AB*" matches line codes that
            // start with AB.
            if (!string.IsNullOrEmpty(filtre.SevkiyatPlaniKodu))
                query = query.Where(x => x.Satirlar.Any(y => EF.Functions.Like(y.SevkiyatPlaniKodu, filtre.SevkiyatPlaniKodu.Replace('*', '%'))));

            // Compares the lines' FisId and keeps a record if any of its lines carries a listed
            // id; an empty list applies no filter.
            if (filtre.Idler != null && filtre.Idler.Any())
            {
                query = query.Where(x => x.Satirlar.Any(y => filtre.Idler.Contains(y.FisId)));
            }

            // All is true for a record with no lines, so such records also pass when this flag is
            // true.
            if (filtre.TumMalCikisFisleriYuklemeFisindeKullanildi == true)
            {
                query = query.Where(
                    x => x.Satirlar.All(
                        y => y.MalCikisFisSatiri.YuklemeFisSatirlari.Any()
                    )
                );
            }
            // Keeps records that have at least one line whose linked row has no loading rows; a
            // null flag skips both branches.
            if (filtre.TumMalCikisFisleriYuklemeFisindeKullanildi == false)
            {
                query = query.Where(x => x.Satirlar.Any(y => !y.MalCikisFisSatiri.YuklemeFisSatirlari.Any()));
            }
            if (!string.IsNullOrEmpty(filtre.SiparisNumarasi))
                query = query.Where(x => x.Satirlar.Any(s => s.MalCikisFisSatiri.Fis.Siparisler.Any(sp => EF.Functions.Like(sp.SiparisNo, filtre.SiparisNumarasi.Replace('*', '%')))));
            query = SiralamaUygula(query, filtre);
            return query;
        }
        private static IQueryable<MalCikisHazirlikFisi> SiralamaUygula(IQueryable<MalCikisHazirlikFisi> query, MalCikisHazirlikFisiFiltre filtre)
        {
            switch (filtre.Sirala)
            {
                case MalCikisHazirlikFisiSiralamaAlani.Id:
                    // Any SiralamaTuru other than Azalan sorts ascending.
                    return filtre.SiralamaTuru == SiralamaTuru.Azalan
                        ? query.OrderByDescending(x => x.Id)
                        : query.OrderBy(x => x.Id);
                case MalCikisHazirlikFisiSiralamaAlani.FisTarihi:
                    return filtre.SiralamaTuru == SiralamaTuru.Azalan
                        ? query.OrderByDescending(x => x.FisTarihi)
                        : query.OrderBy(x => x.FisTarihi);
                case MalCikisHazirlikFisiSiralamaAlani.FisNo:
                    return filtre.SiralamaTuru == SiralamaTuru.Azalan
                        ? query.OrderByDescending(x => x.FisNo)
                        : query.OrderBy(x => x.FisNo);
                case MalCikisHazirlikFisiSiralamaAlani.OlusturmaTarihi:
                    return filtre.SiralamaTuru == SiralamaTuru.Azalan
                        ? query.OrderByDescending(x => x.OlusturmaTarihi)
                        : query.OrderBy(x => x.OlusturmaTarihi);
            }

            // A Sirala value with no matching case leaves the query in its existing order.
            return query;
        }
    }
}
