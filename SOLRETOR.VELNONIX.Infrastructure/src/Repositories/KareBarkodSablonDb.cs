/*
 * Reads KareBarkodSablon rows and treats Aciklama as the report name. A single template is picked
 * by that name plus a short No.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class KareBarkodSablonDb : Repository<KareBarkodSablon>
    {
        public KareBarkodSablonDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<KareBarkodSablon> Listele()
        {
            return DbContext.KareBarkodSablonlar.ToList();
        }

        public List<KareBarkodSablon> RaporAdiIleListele(string raporAdi)
        {
            return DbContext.KareBarkodSablonlar.Where(x=>x.Aciklama == raporAdi).ToList();
        }

        public KareBarkodSablon RaporAdiVeNoIleBul(string raporAdi,short no)
        {
            // Returns null when no template has both that Aciklama and that No. With duplicates,
            // the first row the database yields comes back, since no order is set.
            return DbContext.KareBarkodSablonlar.Where(x => x.Aciklama == raporAdi && x.No == no).FirstOrDefault();

        }
       
    }
}
