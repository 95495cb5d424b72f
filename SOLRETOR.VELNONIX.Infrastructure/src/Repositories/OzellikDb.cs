/*
 * Reads feature definitions ordered by Id and answers whether a description is already taken and
 * whether a feature can be deleted.
 */
using System.Collections.Generic;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OzellikDb : Repository<Ozellik>
    {
        public OzellikDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<Ozellik> Listele()
        {
            return DbContext.Ozellikler.OrderBy(x => x.Id).ToList();
        }

        public Ozellik IdIleBul(int id)
        {
            return DbContext.Ozellikler.Where(x => x.Id == id).FirstOrDefault();
        }

        public bool OzellikKullanimdaMi(int sira, string aciklama)
        {
            // True when another feature with a different Siralama already has this description, so
            // the feature at sira itself is not counted.
            return DbContext.Ozellikler.Any(x => x.Siralama != sira && x.Aciklama == aciklama);
        }

        public bool OzellikSilinebilirMi(int id)
        {
            // Deletion is refused while any OzellikDegerKayitlari row still refers to the feature.
            if (DbContext.OzellikDegerKayitlari.Any(x => x.OzellikId == id))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
