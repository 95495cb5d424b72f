/*
 * Queries packages and answers yes/no checks about them, covering deletion, duplicate descriptions
 * and lookup by barcode. BarkoduIleBul goes through the same filter path as Bul.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class PaketDb : Repository<Paket>
    {
        public PaketDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<Paket> Bul(PaketFiltre filtre)
        {
            // The filter receives the Paketler set and returns the narrowed query, which is run
            // here.
            return filtre.Uygula(DbContext.Paketler).ToList();
        }

        public Paket IdIleBul(int paketId)
        {
            return DbContext.Paketler.Where(x => x.Id == paketId).FirstOrDefault();
        }

        public bool PaketSilinebilirMi(int paketId)
        {
            // A package referenced by any defined package entry cannot be deleted.
            if (DbContext.TanimliPaketV2.Any(x => x.PaketId == paketId)) { return false; }

            return true;
        }

        public bool PaketAciklamasiVarMi(string aciklama)
        {
            return DbContext.Paketler.Any(x => x.Aciklama == aciklama);
        }

        public Paket BarkoduIleBul(string barkod)
        {
            // Only active packages match; returns null when no active package has this barcode.
            return Bul(new PaketFiltre { Aktif = true, Barkod = barkod }).FirstOrDefault();
        }
    }
}
