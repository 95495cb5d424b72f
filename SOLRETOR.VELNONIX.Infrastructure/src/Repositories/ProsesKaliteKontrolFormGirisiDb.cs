/*
 * Reads process quality-control form entries. Each query goes through the Uygula method of a
 * ProsesKaliteKontrolFormGirisiFiltre, which narrows the entry set. Bul returns bare entries.
 * BulRaporIcin also loads the entry's form, its values and each value's field. The three Son
 * methods each build a filter, call Bul, and keep only the most recently touched entry, or null if
 * none match.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class ProsesKaliteKontrolFormGirisiDb : Repository<ProsesKaliteKontrolFormGirisi>
    {
        public ProsesKaliteKontrolFormGirisiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<ProsesKaliteKontrolFormGirisi> Bul(ProsesKaliteKontrolFormGirisiFiltre filtre)
        {
            return filtre.Uygula(DbContext.ProsesKaliteKontrolFormGirisleri).ToList();
        }

        public List<ProsesKaliteKontrolFormGirisi> BulRaporIcin(ProsesKaliteKontrolFormGirisiFiltre filtre)
        {
            // The filter is applied before the Includes, so the related form, the values and each
            // value's field are loaded only for the entries that match.
            return filtre.Uygula(DbContext.ProsesKaliteKontrolFormGirisleri)
                .Include(x => x.ProsesKaliteKontrolFormu)
                .Include(x => x.Degerler)
                .ThenInclude(x => x.ProsesKaliteKontrolFormAlani)
                .ToList();
        }

        public ProsesKaliteKontrolFormGirisi IdIleBul(int id)
        {
            // The entry's values are loaded with it; the result is null if no entry has this id.
            return DbContext.ProsesKaliteKontrolFormGirisleri.Include(x => x.Degerler).Where(x => x.Id == id).FirstOrDefault();
        }

        public ProsesKaliteKontrolFormGirisi SonUretimKontrolFormGiris(int uretimId)
        {
            ProsesKaliteKontrolFormGirisiFiltre filtre = new ProsesKaliteKontrolFormGirisiFiltre
            {
                UretimId = uretimId,
                UretimKontrolleri = true
            };
            // Ordering happens in memory after Bul has loaded every match. The edit date is used
            // when set, otherwise the creation date. For example, an entry created on day 1 and
            // edited on day 5 outranks one created on day 3 and never edited.
            return Bul(filtre).OrderByDescending(x => x.DuzenlenmeTarihi ?? x.OlusturmaTarihi).FirstOrDefault();
        }

        public ProsesKaliteKontrolFormGirisi SonIsEmriKontrolFormGiris(int isEmriId)
        {
            ProsesKaliteKontrolFormGirisiFiltre filtre = new ProsesKaliteKontrolFormGirisiFiltre
            {
                IsEmriId = isEmriId,
                UretimKontrolleri = false
            };
            // Same ordering rule, filtered by work order with UretimKontrolleri set to false.
            return Bul(filtre).OrderByDescending(x => x.DuzenlenmeTarihi ?? x.OlusturmaTarihi).FirstOrDefault();
        }

        public ProsesKaliteKontrolFormGirisi SonMakineEkipmanKontrolFormGiris(int makineEkipmanId, ProsesKaliteKontrolTuru tur, int fisId)
        {
            ProsesKaliteKontrolFormGirisiFiltre filtre = new ProsesKaliteKontrolFormGirisiFiltre
            {
                MakineEkipmanId = makineEkipmanId,
                Tur = tur,
                FisNo = fisId
            };
            // fisId is passed into the filter's FisNo. UretimKontrolleri is left unset here, so
            // the filter keeps its own default.
            return Bul(filtre).OrderByDescending(x => x.DuzenlenmeTarihi ?? x.OlusturmaTarihi).FirstOrDefault();
        }
    }
}
