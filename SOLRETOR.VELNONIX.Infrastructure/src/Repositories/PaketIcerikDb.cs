/*
 * Lists package content entries by their in-use flag, finds one by id, and reports whether a
 * content value can be deleted.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class PaketIcerikDb : Repository<PaketIcerik>
    {
        public PaketIcerikDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<PaketIcerik> Listele(bool kullanim)
        {
            // Returns only entries whose Kullanimda equals the argument, so passing false lists
            // the ones not in use.
            return DbContext.PaketIcerikleri.Where(x => x.Kullanimda == kullanim).ToList();
        }

        public PaketIcerik IdIleBul(int id)
        {
            return DbContext.PaketIcerikleri.Where(x => x.Id == id).FirstOrDefault();
        }

        public bool PaketIcerigiSilinebilirMi(string icerik)
        {
            // The check matches by content text rather than by id, so any defined package content
            // row with the same text blocks deletion.
            if (DbContext.TanimliPaketV2Icerik.Any(x => x.Icerik == icerik)) { return false; }

            return true;
        }
    }
}
