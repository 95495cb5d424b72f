/*
 * Reads shift records (VARDIYALAR) from the VELNONIX database context through a repository
 * subclass. The simple lookups return all shifts, one shift by id, or shifts matching a list of
 * ids or station ids. The date-range query loads every shift through Listele and filters by
 * station and dates in memory.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Collections.Generic;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Data;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class VardiyalarDb : Repository<VARDIYALAR>
    {
        public VardiyalarDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<VARDIYALAR> Listele()
        {
            return DbContext.VARDIYALAR.ToList();
        }

        public VARDIYALAR IdIleBul(int id)
        {
            // Returns null when no shift has the given id.
            return DbContext.VARDIYALAR.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Vardiya id lerine göre vardiyaları listeler
        /// </summary>
        /// <param name="vardiyaIdleri"></param>
        /// <returns></returns>
        public List<VARDIYALAR> VardiyaIdleriIleBul(List<int> vardiyaIdleri)
        {
            // EF Core translates Contains on the list into an IN condition, so an empty list
            // returns an empty result.
            return DbContext.VARDIYALAR.Where(x => vardiyaIdleri.Contains(x.Id)).ToList();
        }

        /// <summary>
        /// İstasyonlardaki vardiyaları listeler
        /// </summary>
        /// <param name="istasyonIdleri"></param>
        /// <returns></returns>
        public List<VARDIYALAR> IstasyonlardakiVardiyalariListele(List<int> istasyonIdleri)
        {
            return DbContext.VARDIYALAR.Where(x => istasyonIdleri.Contains(x.IstasyonId)).ToList();
        }

        /// <summary>
        /// İstenilen tarihlerde çalışma yapmış olan vardiyaları alır
        /// </summary>
        /// <param name="istasyonId">İstasyon Id si gönderilirse o istasyona göre vardiyaları buluyoruz.</param>
        /// <param name="baslangicTarihi"></param>
        /// <param name="bitisTarihi"></param>
        /// <param name="tumIstasyonlardakiniAl">Tüm istasyonları alır</param>
        /// <returns></returns>
        public List<VARDIYALAR> SeciliIstasyondakiIstenenTarihlerAraligindakiVardiyalariAl(int istasyonId, DateTime baslangicTarihi, DateTime bitisTarihi, bool tumIstasyonlardakiniAl = false)
        {
            List<VARDIYALAR> vardiyalar;
            // Both branches call Listele, so the whole table is loaded and the station filter runs
            // in memory, not in the database.
            if (tumIstasyonlardakiniAl)
                vardiyalar = Listele().ToList();
            else
                vardiyalar = Listele().Where(x => x.IstasyonId == istasyonId).ToList();

            var baslamaTarihi = baslangicTarihi.Add(new TimeSpan(00, 00, 00));
            // A day D passed at 00:00 becomes D 23:59:59, so the whole end day is covered; the
            // start keeps its own time.
            var bitmeTarihi = bitisTarihi.Add(new TimeSpan(23, 59, 59));

            // Only shifts lying wholly inside the range are kept: a shift starting before
            // baslamaTarihi or ending after bitmeTarihi is dropped, even if it overlaps.
            return vardiyalar.Where(x => baslamaTarihi <= x.VardiyaBaslamaTarih && bitmeTarihi >= x.VardiyaBitisTarih).ToList();
        }

    }
}
