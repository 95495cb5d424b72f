/*
 * Serves rejection reasons; the per-operation lookup returns active reasons that list no
 * operations or list the given id, each filled with its options.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OperasyonRetGerekceDb : Repository<OperasyonRetGerekce>
    {
        public OperasyonRetGerekceDb(VELNONIXDbContext dbContext
            , ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        { }

        public List<OperasyonRetGerekce> Listele()
           => DbContext.OperasyonRetGerekceler.OrderBy(x => x.Id).ToList();
        public OperasyonRetGerekce IdIleBul(int id)
           => DbContext.OperasyonRetGerekceler.Where(x => x.Id == id).FirstOrDefault();
        public List<OperasyonRetGerekce> OperasyonIdIleBul(int operasyonId)
        {
            // Operasyonlar holds comma-separated ids; spaces are removed and commas added at both
            // ends so only whole ids match. Example: "3, 7,12" becomes ",3,7,12,", which contains
            // ",7," but not ",1,".
            var operasyonRetGerekceleri = DbContext.OperasyonRetGerekceler
                .Where(o => o.Aktif == true && (string.IsNullOrEmpty(o.Operasyonlar)
                    || $",{o.Operasyonlar.Replace(" ","")},".Contains($",{operasyonId},"))).OrderBy(o => o.Aciklama).ToList();
            // All options are loaded once and assigned in memory, sorted by Deger, rather than
            // queried per reason.
            var operasyonSebepSecenekleri = DbContext.OperasyonRetGerekceSecenekler.OrderBy(x => x.Id).ToList();
            foreach (var sebep in operasyonRetGerekceleri)
            {
                sebep.Secenekler = operasyonSebepSecenekleri.Where(x => x.OperasyonRetGerekceId == sebep.Id).OrderBy(x => x.Deger).ToList();
            }
            return operasyonRetGerekceleri;
        }

        /// <summary>
        /// A reason counts as taken only when both its type and its exact description match.
        /// </summary>
        public bool SebepKullanimdaMi(OperasyonRetGerekceTuru tur, string aciklama)
           => DbContext.OperasyonRetGerekceler.Any(x=>x.Tur==tur && x.Aciklama==aciklama);
    }
}
