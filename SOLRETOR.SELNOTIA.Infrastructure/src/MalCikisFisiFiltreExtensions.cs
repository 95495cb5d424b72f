/*
 * Builds a filtered, sorted query over MalCikisFisi records from the fields of a
 * MalCikisFisiFiltre. Each filter field that is set adds one Where clause to the query, so all
 * active conditions must hold together. After filtering, SiralamaUygula adds the ordering. The
 * returned IQueryable is not executed here; the caller runs it.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.Linq;
using System.Linq.Expressions;

namespace SOLRETOR.SELNOTIA.Infrastructure
{
    public static class MalCikisFisiFiltreExtensions
    {
        /// <summary>
        /// Null fields and empty id lists add no condition, so an empty filter returns the incoming
        /// query with only the ordering applied.
        /// </summary>
        public static IQueryable<MalCikisFisi> Uygula(this MalCikisFisiFiltre filtre, IQueryable<MalCikisFisi> query)
        {
            if (filtre.FisTarihiIlk != null)
            {
                query = query.Where(x => x.FisTarihi >= filtre.FisTarihiIlk);
            }

            if (filtre.FisTarihiSon != null)
            {
                query = query.Where(x => x.FisTarihi <= filtre.FisTarihiSon);
            }

            if (filtre.Durum != null)
            {
                query = query.Where(x => x.Durum == filtre.Durum);
            }

            if (filtre.KaliteKontrolDurumu != null)
            {
                query = query.Where(x => x.KaliteKontrolDurumu == filtre.KaliteKontrolDurumu);
            }

            if (filtre.SevkiyatPlaniFisiIdleri != null && filtre.SevkiyatPlaniFisiIdleri.Any())
            {
                query = query.Where(x => filtre.SevkiyatPlaniFisiIdleri.Contains(x.SevkiyatPlaniFisiId.Value));
            }

            if (filtre.HazirlikFisiIdleri != null && filtre.HazirlikFisiIdleri.Any())
            {
                // A slip matches when any of its Satirlar links to a HazirlikFisSatirlari row
                // whose FisId is in the list.
                query = query.Where(x => x.Satirlar.Any(q => q.HazirlikFisSatirlari.Any(y => filtre.HazirlikFisiIdleri.Contains(y.FisId))));
            }

            if (filtre.YuklemeFisiIdleri != null && filtre.YuklemeFisiIdleri.Any())
            {
                // Same shape as the HazirlikFisiIdleri check, but through YuklemeFisSatirlari.
                query = query.Where(x => x.Satirlar.Any(q => q.YuklemeFisSatirlari.Any(y => filtre.YuklemeFisiIdleri.Contains(y.FisId))));
            }

            if (filtre.Idler != null && filtre.Idler.Any())
            {
                // Idler is compared with each line's FisId, not with the slip's own Id, so a slip
                // matches when any of its Satirlar carries a listed FisId.
                query = query.Where(x => x.Satirlar.Any(y => filtre.Idler.Contains(y.FisId)));
            }

            if (!string.IsNullOrEmpty(filtre.SiparisNumarasi))
            {
                // A '*' in the user pattern becomes the SQL LIKE wildcard '%', so "SP*" matches
                // every SiparisNo that starts with SP. Matching one order in Siparisler is enough.
                query = query.Where(x => x.Siparisler.Any(s => EF.Functions.Like(s.SiparisNo, filtre.SiparisNumarasi.Replace('*', '%'))));
            }

            if (!string.IsNullOrEmpty(filtre.OzelKod))
            {
                query = query.Where(x => EF.Functions.Like(x.OzelKod, filtre.OzelKod.Replace('*', '%')));
            }

            // This flag is a nullable bool. True keeps slips that have at least one line used in a
            // HazirlikFis, false keeps slips with none, and null adds neither condition.
            if (filtre.HazirlikFisindeKullanildi == true)
            {
                query = query.Where(x => x.Satirlar.Any(y => y.HazirlikFisSatirlari.Any()));
            }

            if (filtre.HazirlikFisindeKullanildi == false)
            {
                query = query.Where(x => !x.Satirlar.Any(y => y.HazirlikFisSatirlari.Any()));
            }

            if (filtre.YuklemeFisindeKullanildi == true)
            {
                query = query.Where(x => x.Satirlar.Any(y => y.YuklemeFisSatirlari.Any()));
            }

            if (filtre.YuklemeFisindeKullanildi == false)
            {
                query = query.Where(x => !x.Satirlar.Any(y => y.YuklemeFisSatirlari.Any()));
            }

            // When AmbarNolar is empty, no warehouse condition is added.
            if (filtre.AmbarNolar.Any())
            {
                query = query.Where(x => filtre.AmbarNolar.Contains(x.AmbarNo));
            }

            query = SiralamaUygula(query, filtre);

            return query;
        }

        private static IQueryable<MalCikisFisi> SiralamaUygula(IQueryable<MalCikisFisi> query, MalCikisFisiFiltre filtre)
        {
            // Any SiralamaTuru other than Azalan sorts ascending. A Sirala value outside these
            // four cases returns the query unordered.
            switch (filtre.Sirala)
            {
                case MalCikisFisiSiralamaAlani.Id:
                    return filtre.SiralamaTuru != SiralamaTuru.Azalan ? query.OrderBy(x => x.Id) : query.OrderByDescending(x => x.Id);
                case MalCikisFisiSiralamaAlani.FisTarihi:
                    return filtre.SiralamaTuru != SiralamaTuru.Azalan ? query.OrderBy(x => x.FisTarihi) : query.OrderByDescending(x => x.FisTarihi);
                case MalCikisFisiSiralamaAlani.FisNo:
                    return filtre.SiralamaTuru != SiralamaTuru.Azalan ? query.OrderBy(x => x.FisNo) : query.OrderByDescending(x => x.FisNo);
                case MalCikisFisiSiralamaAlani.OlusturmaTarihi:
                    return filtre.SiralamaTuru != SiralamaTuru.Azalan ? query.OrderBy(x => x.OlusturmaTarihi) : query.OrderByDescending(x => x.OlusturmaTarihi);
            }
            return query;
        }
    }
}
