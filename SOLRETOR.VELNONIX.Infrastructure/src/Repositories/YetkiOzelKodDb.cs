/*
 * Reads special authorization codes. It checks that a code is unique and collects the codes linked
 * to a user through three separate link tables: feature, offer and quality control.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;


namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class YetkiOzelKodDb : Repository<YetkiOzelKod>
    {

        public YetkiOzelKodDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {


        }


        public List<YetkiOzelKod> Listele()
        {
            return DbContext.YetkiOzelKodlar.ToList();

        }


        public YetkiOzelKod IdIleBul(int id)
        {
            return DbContext.YetkiOzelKodlar.Where(x => x.Id == id).FirstOrDefault();

        }

        /// <summary>
        /// Returns true when another row, with a different id, already uses this code. This lets an
        /// edited record keep its own code. An id that matches no row checks the code against all
        /// rows.
        /// </summary>
        public bool YetkiKoduVarMi(int id, string kod)
        {
            return DbContext.YetkiOzelKodlar.Any(x => x.Id != id && x.Kod == kod);


        }

        public List<YetkiOzelKod> KullaniciOzellikYetkiOzelKodlariniAl(int kullaniciId)
        {
            // Returns one code per feature link row of the user, so a code linked twice appears
            // twice.
            return DbContext.KullaniciYetkiOzellik.Include(x => x.YetkiOzelKod).Where(x => x.KullaniciId == kullaniciId).Select(x => x.YetkiOzelKod).ToList();


        }

        public List<YetkiOzelKod> KullaniciTeklifYetkiOzelKodlariniAl(int kullaniciId)
        {
            // Same projection as the feature method, but through the offer link table.
            return DbContext.KullaniciYetkiTeklif.Include(x => x.YetkiOzelKod).Where(x => x.KullaniciId == kullaniciId).Select(x => x.YetkiOzelKod).ToList();


        }


        public List<YetkiOzelKod> KullaniciKontrolYetkiOzelKodlariniAl(int kullaniciId)
        {
            // Same projection again, through the quality-control link table.
            return DbContext.KullaniciYetkiKaliteKontrol.Include(x => x.YetkiOzelKod).Where(x => x.KullaniciId == kullaniciId).Select(x => x.YetkiOzelKod).ToList();


        }




    }
}
