/*
 * Builds one page from an IQueryable: the constructor normalises page number and size, counts the
 * whole query, then reads only the requested slice; ToPagedList is shorthand for that constructor.
 * Paging follows whatever ordering the caller has put on the query.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class SayfaListe<T>
    {
        public int SayfaNo { get; set; }
        public int SatirLimiti { get; set; }
        public int ToplamAdet { get; set; }
        public List<T> Liste { get; set; }

        public SayfaListe()
        {
            Liste = new List<T>();
        }

        public SayfaListe(IQueryable<T> query, int sayfaNo, int satirLimiti)
        {
            // Page numbers of 0 or below become 1, and sizes of 0 or below become 50.
            this.SayfaNo = sayfaNo <= 0 ? 1 : sayfaNo;
            this.SatirLimiti = satirLimiti <= 0 ? 50 : satirLimiti;
            this.ToplamAdet = query.Count();
            // Count and this slice are two separate evaluations of the query. Example: page 3 with
            // 20 rows skips 40 and takes rows 41 to 60; a page past the end gives an empty Liste
            // while ToplamAdet still holds the full count.
            this.Liste = query.Skip(this.SatirLimiti * (this.SayfaNo - 1)).Take(this.SatirLimiti).ToList();
        }
    }

    public static class IQueryableExtensions
    {
        public static SayfaListe<T> ToPagedList<T>(this IQueryable<T> query, int sayfaNo, int satirLimiti)
        {
            return new SayfaListe<T>(query, sayfaNo, satirLimiti);
        }
    }
}
