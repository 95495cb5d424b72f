/*
 * Queries property sets by filter, Id or set number, and decides whether a set may be deleted by
 * checking two other tables for references to it.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OzellikSetDb : Repository<OzellikSet>
    {
        public OzellikSetDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
        public List<OzellikSet> Bul(OzellikSetFiltre filtre)
        {
            return filtre.Uygula(DbContext.OzellikSetleri).ToList();
        }
        public List<OzellikSet> Listele()
        {
            return DbContext.OzellikSetleri
                .OrderBy(x => x.Id)
                .ToList();
        }
        public OzellikSet IdIleBul(int id)
        {
            return DbContext.OzellikSetleri
                .Where(x => x.Id == id)
                .FirstOrDefault();
        }
        public OzellikSet SetNoIleBul(short setNo)
        {
            // With no ordering, if several sets share a set number the one returned is whichever
            // the database yields first, and null is returned when none match.
            return DbContext.OzellikSetleri
                .Where(x => x.SetNo == setNo)
                .FirstOrDefault();
        }
        public bool SetNumarasiVarMi(short setNo)
        {
            // Existence check only, so no set is loaded.
            return DbContext.OzellikSetleri.Any(x => x.SetNo == setNo);
        }
        /// <summary>
        /// Parametre Atama alanında kullanılmayan silinebilir parametre setleri
        /// </summary>
        public bool OzellikSetSilinebilirMi(int id)
        {
            // A set is deletable only when no set record and no stored property value points to
            // it, and the first reference found returns false without running the second query.
            if (DbContext.OzellikSetiKayitlari.Any(x => x.OzellikSetiId == id))
            {
                return false;
            }
            if (DbContext.OzellikDegerKayitlari.Any(x => x.OzellikSetId == id))
            {
                return false;
            }
            return true;
        }
    }
}
