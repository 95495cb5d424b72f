/*
 * Narrows a query of SevkiyatPlaniFisi records by each filter value that is set, then optionally
 * orders it, leaving execution to the caller. Uygula chains one Where clause after another, so
 * every criterion that is set must hold at once, and null or empty criteria add no condition.
 * SiralamaUygula runs last, so the ordering applies to the already-filtered query.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure
{
    public static class SevkiyatPlaniFisiFiltreExtensions
    {
        public static IQueryable<SevkiyatPlaniFisi> Uygula(this SevkiyatPlaniFisiFiltre filtre, IQueryable<SevkiyatPlaniFisi> query)
        {
            if (filtre.FisTarihiIlk.HasValue)
            {
                query = query.Where(x => x.FisTarihi >= (filtre.FisTarihiIlk));
            }

            if (filtre.FisTarihiSon.HasValue)
            {
                query = query.Where(x => x.FisTarihi <= filtre.FisTarihiSon);
            }

            if(filtre.Durum.HasValue )
            {
                query = query.Where(x => x.Durum == filtre.Durum);
            }

            if(filtre.KaliteKontrolDurumu.HasValue)
            {
                query = query.Where(x => x.KaliteKontrolDurumu == filtre.KaliteKontrolDurumu);
            }

            if(filtre.Idler != null && filtre.Idler.Any())
            {
                // A record matches when at least one of its AltGruplar entries has a FisId found
                // in Idler.
                query = query.Where(x => x.AltGruplar.Any(y => filtre.Idler.Contains(y.FisId)));
            }

            if(!string.IsNullOrEmpty(filtre.SiparisNumarasi))
            {
                // Each '*' typed by the user becomes the LIKE wildcard '%', so "AB*" matches order
                // numbers starting with "AB". Without '*' the whole value must match.
                query = query.Where(x => x.AltGruplar.Any(s => EF.Functions.Like(s.SiparisNo, filtre.SiparisNumarasi.Replace('*', '%'))));
            }

            if (!string.IsNullOrEmpty(filtre.OzelKod))
            {
                query = query.Where(x => x.AltGruplar.Any(s => EF.Functions.Like(s.OzelKod, filtre.OzelKod.Replace('*', '%'))));
            }
            #region MalCikisFisleri

            // True keeps records in which every MalCikisFisleri entry has at least one line used
            // by a HazirlikFisSatirlari row. All holds for a record with no MalCikisFisleri, so
            // such records are kept.
            if (filtre.TumMalCikisFisleriHazirlikFisindeKullanildi == true)
            {
                query = query.Where(x => x.MalCikisFisleri.All(y => y.Satirlar.Any(z => z.HazirlikFisSatirlari.Any())));
            }
            // False keeps records with at least one MalCikisFisleri entry none of whose lines is
            // used, and a null value adds no condition.
            if (filtre.TumMalCikisFisleriHazirlikFisindeKullanildi == false)
            {
                query = query.Where(x => x.MalCikisFisleri.Any(y => !y.Satirlar.Any(z => z.HazirlikFisSatirlari.Any())));
            }
            
            if (filtre.TumMalCikisFisleriYuklemeFisindeKullanildi == true)
            {
                query = query.Where(x => x.MalCikisFisleri.All(y => y.Satirlar.Any(z => z.YuklemeFisSatirlari.Any())));
            }
            if (filtre.TumMalCikisFisleriYuklemeFisindeKullanildi == false)
            {
                query = query.Where(x => x.MalCikisFisleri.Any(y => !y.Satirlar.Any(z => z.YuklemeFisSatirlari.Any())));
            }
            
            #endregion
            // An empty AmbarNolar list adds no condition; otherwise AmbarNo must be one of the
            // listed values.
            if (filtre.AmbarNolar.Any())
            {
                query = query.Where(x => filtre.AmbarNolar.Contains(x.AmbarNo));
            }

            query = SiralamaUygula(query, filtre);

            return query;
        }

        /// <summary>
        /// Returns the query unchanged and unordered when Sirala is null or matches no case.
        /// </summary>
        private static IQueryable<SevkiyatPlaniFisi> SiralamaUygula(IQueryable<SevkiyatPlaniFisi> query, SevkiyatPlaniFisiFiltre filtre)
        {
            if (filtre.Sirala.HasValue)
            {
                switch (filtre.Sirala.Value)
                {
                    case SevkiyatPlaniFisiSiralamaAlani.Id:
                        // Any SiralamaTuru other than Azalan sorts ascending.
                        return filtre.SiralamaTuru != SiralamaTuru.Azalan ? query.OrderBy(x => x.Id) : query.OrderByDescending(x => x.Id);
                    case SevkiyatPlaniFisiSiralamaAlani.FisTarihi:
                        return filtre.SiralamaTuru != SiralamaTuru.Azalan ? query.OrderBy(x => x.FisTarihi) : query.OrderByDescending(x => x.FisTarihi);
                    case SevkiyatPlaniFisiSiralamaAlani.FisNo:
                        return filtre.SiralamaTuru != SiralamaTuru.Azalan ? query.OrderBy(x => x.SevkiyatPlaniKodu) : query.OrderByDescending(x => x.SevkiyatPlaniKodu);
                    case SevkiyatPlaniFisiSiralamaAlani.OlusturmaTarihi:
                        return filtre.SiralamaTuru != SiralamaTuru.Azalan ? query.OrderBy(x => x.OlusturmaTarihi) : query.OrderByDescending(x => x.OlusturmaTarihi);
                }
            }
            return query;
        }
    }
}
