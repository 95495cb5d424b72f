/*
 * Loads measures by active flag or by id and, for option-type measures, fills their Secenekler
 * list from the options table in memory. It also checks whether a type and description pair
 * exists, and whether a measure is referenced by TanimliPaketV2Olcu before deletion.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OlcuDb : Repository<Olcu>
    {
        public OlcuDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<Olcu> Listele(bool kullanim)
        {
            // kullanim is matched against Aktif, so true lists active measures and false lists
            // inactive ones, never both.
            List<Olcu> olculer = DbContext.Olculer.Where(x => x.Aktif == kullanim).OrderBy(x => x.Id).ToList();
            // All options are read in one query and matched in memory rather than queried once per
            // measure.
            List<OlcuSecenek> olcuSecenekler = DbContext.OlcuSecenekler.ToList();
            foreach (Olcu item in olculer)
            {
                // Only option-type measures get options appended; other types keep their
                // Secenekler list as it is.
                if(item.Tur == OlcuTuru.Secenek)
                {
                    item.Secenekler.AddRange(olcuSecenekler.Where(x => x.OlcuId == item.Id));
                }
            }
            return olculer;
        }

        public Olcu IdIleBul(int id)
        {
            Olcu olcu = DbContext.Olculer.Where(x => x.Id == id).FirstOrDefault();
            if (olcu != null && olcu.Tur == OlcuTuru.Secenek)
            {
                // Every option row is read and then filtered in memory down to this measure's id.
                List<OlcuSecenek> olcuSecenekler = DbContext.OlcuSecenekler.ToList();
                olcu.Secenekler.AddRange(olcuSecenekler.Where(x => x.OlcuId == olcu.Id));
            }
            return olcu;
        }

        public bool OlcuKullanimdaMi(OlcuTuru tur, string aciklama)
        {
            // Both type and description must match exactly for the check to be true.
            return DbContext.Olculer.Where(x => x.Tur == tur && x.Aciklama == aciklama).Any();
        }

        public bool OlcuSilinebilirMi(int id)
        {
            // Only this one table is checked for references to the measure.
            if (DbContext.TanimliPaketV2Olcu.Where(x => x.OlcuId == id).Any())
                return false;
            return true;
        }
    }
}
