/*
 * Holds each user's chosen operators and syncs a user's saved selection to a given list.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OperatorSecimDb : Repository<OperatorSecim>
    {
        public OperatorSecimDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<OperatorSecim> Listele()
        {
            return DbContext.OperatorlerSecim.ToList();
        }

        public List<OperatorSecim> KullaniciIdileBul(int kullaniciId)
        {
            return DbContext.OperatorlerSecim.Where(x => x.KullaniciId == kullaniciId).ToList();
        }

        /// <summary>
        /// Rows match on the KullaniciId and OperatorNo pair. Pairs in liste that are not stored
        /// are added, stored rows absent from liste are removed, and matches are left as they are.
        /// For example, stored operator numbers 1 and 2 with liste holding 2 and 3 add 3 and remove
        /// 1. Nothing is written until the context's changes are saved.
        /// </summary>
        public void EkleSil(int kullaniciId, List<OperatorSecim> liste)
        {
            var mevcutListe = KullaniciIdileBul(kullaniciId);
            var eklenecekler = liste.Where(x => !mevcutListe.Any(y => y.KullaniciId == x.KullaniciId && y.OperatorNo == x.OperatorNo)).ToList();
            var silinecekler = mevcutListe.Where(x => !liste.Any(y => y.KullaniciId == x.KullaniciId && y.OperatorNo == x.OperatorNo)).ToList();

            eklenecekler.ForEach(x =>
            {
                DbContext.Add(x);
            });

            silinecekler.ForEach(x =>
            {
                DbContext.Remove(x);
            });
        }
    }
}
